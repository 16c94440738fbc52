using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DashSett
{
    partial class EditorForm
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Collections.Generic.List<System.Windows.Forms.Label> TagGroupLabelList = new System.Collections.Generic.List<System.Windows.Forms.Label>();
        private System.Collections.Generic.List<Tag> TagListBuffer = new System.Collections.Generic.List<Tag>();
        private System.Windows.Forms.TextBox TagGroupTextBox = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.Label AllTagLabel = new System.Windows.Forms.Label();
        private int AllTagID = 0;
        private int TagGroupIndex = 0;
        private int TagGroupSelectedInd = 0;
        private System.Drawing.Image TagGroupImage = System.Drawing.Image.FromFile("Images/Icons/taggrouppng.png");



        private System.Collections.Generic.List<System.Windows.Forms.Label> DeviceLabelList = new System.Collections.Generic.List<System.Windows.Forms.Label>();
        private System.Collections.Generic.List<IODevice> DeviceList = new System.Collections.Generic.List<IODevice>();
        private int DeviceIndex = 0;
        private int DeviceSelectedInd = 0;
        private int DeviceVarSelectedInd = 0;
        private System.Drawing.Image DeviceImage = System.Drawing.Image.FromFile("Images/Icons/device_icon.png");
        private int ProcessPercent = 0;



        private System.Collections.Generic.List<System.Windows.Forms.PictureBox> ComponentPBList = new System.Collections.Generic.List<System.Windows.Forms.PictureBox>();
        private System.Collections.Generic.List<System.Windows.Forms.Label> SelectorLabelList = new System.Collections.Generic.List<System.Windows.Forms.Label>();
        private System.Collections.Generic.List<System.Windows.Forms.PictureBox> SelectorPictureBoxList = new System.Collections.Generic.List<System.Windows.Forms.PictureBox>();
        private System.Collections.Generic.List<string> TypeNames = new System.Collections.Generic.List<string>();
        private System.Collections.Generic.List<System.Drawing.Image> TypeImage = new System.Collections.Generic.List<System.Drawing.Image>();
        private System.Collections.Generic.List<int> TypeDynamics = new System.Collections.Generic.List<int>();
        private System.Collections.Generic.List<int> TypeStatics = new System.Collections.Generic.List<int>();
        private System.Collections.Generic.List<int> TypeComponents = new System.Collections.Generic.List<int>();
        private System.Windows.Forms.PictureBox DashObjAddPictureBox = new System.Windows.Forms.PictureBox();
        private int TypeObjSelector = 0;
        private System.Drawing.Color MainBackColor = System.Drawing.Color.Gainsboro;
        private System.Drawing.Color MainBackColor2 = System.Drawing.Color.AliceBlue;
        private System.Drawing.Color MainForeColor = System.Drawing.Color.Black;
        private BufferSerialization ProjectBuffer = new BufferSerialization();
        private System.Collections.Generic.List<DashObj> DashObjList = new System.Collections.Generic.List<DashObj>();
        private System.Collections.Generic.List<Screen> ScreenList = new System.Collections.Generic.List<Screen>();
        private System.Collections.Generic.List<TagGroup> TagGroupList = new System.Collections.Generic.List<TagGroup>();
        private System.Collections.Generic.List<DashObj> SelectedDashObjList = new System.Collections.Generic.List<DashObj>();
        private System.Collections.Generic.List<System.Drawing.Point> SelectedDashObjStartPointList = new System.Collections.Generic.List<System.Drawing.Point>();
        private System.Collections.Generic.List<Faceplate> FaceplateList = new System.Collections.Generic.List<Faceplate>();
        private System.Collections.Generic.List<DashObj> DashObjBufferList = new System.Collections.Generic.List<DashObj>();
        private System.Collections.Generic.List<DashObj> ComponentList = new System.Collections.Generic.List<DashObj>();
        public System.Collections.Generic.List<string> ComponentExtraParametrName = new System.Collections.Generic.List<string>();
        public System.Collections.Generic.List<TypeParametrEn> ComponentTypeExtraParametr = new System.Collections.Generic.List<TypeParametrEn>();
        private System.Windows.Forms.PictureBox ReSizer = new System.Windows.Forms.PictureBox();
        private System.Windows.Forms.ToolStripMenuItem copyMenuItem = new System.Windows.Forms.ToolStripMenuItem("Copy");
        private System.Windows.Forms.ToolStripMenuItem pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem("Paste");
        private System.Windows.Forms.ToolStripMenuItem deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem("Delete");
        private System.Windows.Forms.ToolStripMenuItem toUpMenuItem = new System.Windows.Forms.ToolStripMenuItem("Move up one layer");
        private System.Windows.Forms.ToolStripMenuItem toDownMenuItem = new System.Windows.Forms.ToolStripMenuItem("Move down one layer");
        private System.Windows.Forms.ToolStripMenuItem toFrontMenuItem = new System.Windows.Forms.ToolStripMenuItem("Bring to front layer");
        private System.Windows.Forms.ToolStripMenuItem toBackMenuItem = new System.Windows.Forms.ToolStripMenuItem("Send to back layer");
        private System.Windows.Forms.ToolStripMenuItem toCropImageMenuItem = new System.Windows.Forms.ToolStripMenuItem("Get crop image background");
        private System.Windows.Forms.ToolStripMenuItem asTemplateScreenMenuItem = new System.Windows.Forms.ToolStripMenuItem("Use as Template");
        private System.Windows.Forms.ToolStripMenuItem noTemplateScreenMenuItem = new System.Windows.Forms.ToolStripMenuItem("Not use as Template");
        private System.Windows.Forms.ToolStripMenuItem ChangeSoundMenuItem = new System.Windows.Forms.ToolStripMenuItem("Change Alarm-sound File (.wav)");
        private System.Windows.Forms.ToolStripMenuItem ChangeFolderCSVMenuItem = new System.Windows.Forms.ToolStripMenuItem("Change Folder for CSV-file");
        private System.Windows.Forms.ToolStripMenuItem OpenSettingsPropertyChangerMenuItem = new System.Windows.Forms.ToolStripMenuItem("Open Settings");
        private System.Windows.Forms.ToolStripMenuItem editMenuItem = new System.Windows.Forms.ToolStripMenuItem("Edit");
        public string fileNameLocal = "";
        private int ActionN = 0;
        private bool GridActive = false;
        private int TagLimit = 50;
        public bool StartFullscreen = false;
        public bool AutoConnect = false;
        public bool CreateStartIcon = false;
        public int StartScreenN = 0;
        public string SelectedCom = "";
        public string SelectedBaudrate = "9600";
        public string StartIconFolder = "";
        public string StartIconName = "Default";

        private ScaleEn ScreenScale = ScaleEn.Scale_75;
        private HorizontalBar LoadBar = new HorizontalBar(System.Drawing.Color.AliceBlue);
        private System.Collections.Generic.List<System.Windows.Forms.Label> FaceplateLabelList = new System.Collections.Generic.List<System.Windows.Forms.Label>();
        private System.Collections.Generic.List<System.Windows.Forms.PictureBox> FaceplatePictureBoxList = new System.Collections.Generic.List<System.Windows.Forms.PictureBox>();
        public System.Collections.Generic.List<object> FaceplateParametrValueBuffer = new System.Collections.Generic.List<object>();
        private int FaceplateIndex = 0;
        private int FaceplateSelectedInd = 0;
        private bool FaceplateEditing = false;
        public int FaceplatePropertyN = 5;
        private System.Windows.Forms.PictureBox FaceplateAdd_ = new System.Windows.Forms.PictureBox();


        private int DashObjIndex = 0;
        private int DashObjSelectedInd = 0;
        private int NumOfParametrs = 8;

        private System.Collections.Generic.List<System.Windows.Forms.Label> ScreenLabelList = new System.Collections.Generic.List<System.Windows.Forms.Label>();
        public System.Collections.Generic.List<object> ScreenParametrValueBuffer = new System.Collections.Generic.List<object>();
        private System.Windows.Forms.TextBox ScreenTextBox = new System.Windows.Forms.TextBox();
        public int ScreenIndex = 0;
        private int ScreenSelectedInd = 0;
        public int ScreenPropertyN = 8;
        public float ScreenScaleK = 1.0f;

        #region Код, автоматически созданный конструктором форм Windows

        public EditorForm(string fileName)
        {
            DoubleBuffered = true;
            InitializeComponent();
            KeyPreview = false;
            if(fileName!="")
            {
                fileNameLocal = fileName;
            }
        }

        private void panelDash_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.W)
            {
                dashObjLocal_KeyDownMove("Up");
            }
            if (e.KeyCode == Keys.S)
            {
                dashObjLocal_KeyDownMove("Down");
            }
            if (e.KeyCode == Keys.A)
            {
                dashObjLocal_KeyDownMove("Left");
            }
            if (e.KeyCode == Keys.D)
            {
                dashObjLocal_KeyDownMove("Right");
            }
        }
        private void OpenStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenStripMenuClick();
        }
        private void SaveStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveStripMenuClick();
        }
        private void SaveAsStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveAsStripMenuClick();
        }
        private void UndoStripMenuItem_Click(object sender, EventArgs e)
        {
            UndoStripMenuClick();
        }
        private void RedoStripMenuItem_Click(object sender, EventArgs e)
        {
            RedoStripMenuClick();
        }
        private void CopyStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyStripMenuClick();
        }

        private void PasteStripMenuItem_Click(object sender, EventArgs e)
        {
            PasteStripMenuClick(true);
        }
        private void DeleteStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteStripMenuClick();
        }
        private void CutStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyStripMenuClick();
            DeleteStripMenuClick();
        }
         private void GridVisibleStripMenuItem_Click(object sender, EventArgs e)
        {
            GridChange();
        }

        public void EditorForm_MainLoading()
        {
            OpenToolStripMenuItem.Click += new System.EventHandler(this.OpenStripMenuItem_Click);
            SaveToolStripMenuItem.Click += new System.EventHandler(this.SaveStripMenuItem_Click);
            SaveAsToolStripMenuItem.Click += new System.EventHandler(this.SaveAsStripMenuItem_Click);
            UndoToolStripMenuItem.Click += new System.EventHandler(this.UndoStripMenuItem_Click);
            RedoToolStripMenuItem.Click += new System.EventHandler(this.RedoStripMenuItem_Click);
            CopyToolStripMenuItem.Click += new System.EventHandler(this.CopyStripMenuItem_Click);
            PasteToolStripMenuItem.Click += new System.EventHandler(this.PasteStripMenuItem_Click);
            DeleteToolStripMenuItem.Click += new System.EventHandler(this.DeleteStripMenuItem_Click);
            CutToolStripMenuItem.Click += new System.EventHandler(this.CutStripMenuItem_Click);
            GridVisibleStripMenuItem.Click += new System.EventHandler(this.GridVisibleStripMenuItem_Click);
            panelDash.PreviewKeyDown += new PreviewKeyDownEventHandler(panelDash_PreviewKeyDown);


            ProcessPercentInit();

            ReSizer_Init();

            textBoxProjectName.Text = "<Default Project>";
            if (fileNameLocal != "")
            {
                LoadSerializator(fileNameLocal,false,0);
            }
            ScreenLabelUpdate();
            comboBoxScreenScale.SelectedIndex = (int)ScreenScale;
            panelDash.MouseDown += new MouseEventHandler(panelDash_MouseDown);
            
            panelDash.Paint += new PaintEventHandler(panelDash_Paint);
            panelProjectPage.Paint += new PaintEventHandler(panelProjectPage_Paint);
            DrawPanelDashPageBackground();
            panelTagGroup.Controls.Add(TagGroupTextBox);
            panelScreenSelector.Controls.Add(ScreenTextBox);
            TagGroupTextBox.Visible = false;
            ScreenTextBox.Visible = false;
            buttonPasteTag.Visible = false;
            buttonCopyTag.Visible = false;
            panelSelectTag.Visible = false;
            panelFaceplateProperty.Visible = false;
            Type.Items.Add(TypeTagEn.Bool.ToString());
            Type.Items.Add(TypeTagEn.Int.ToString());
            Type.Items.Add(TypeTagEn.Float.ToString());
            Type.Items.Add(TypeTagEn.String.ToString());
            SelectorDataInit();
            SelectorLabelUpdate();
            
            timerSysTick.Enabled = true;
            timerSysTick.Start();

            string localPath = Application.StartupPath;
            SaveSerializator(localPath + "\\Temp\\tmp.bat", true);
            ActionN++;
            HideLoadBanner();
        }

        private void EditorForm_Load(object sender, EventArgs e)
        {
            loadBannerForm = new EditorLoading(this);
            ShowLoadBanner();
        }
        
        
        private void panelDash_MouseDown(object sender, MouseEventArgs e)
        {
            if (ScreenIndex > 0 || FaceplateEditing)
            {
                DisposeSelectBorder();
                SelectedDashObjList.Clear();
                SelectedDashObjStartPointList.Clear();
                SelectCursorBorder = panelDash.CreateGraphics();
                CursorBorderStartBorder = panelDash.PointToClient(Control.MousePosition);
                panelDash.MouseMove += new MouseEventHandler(panelDash_MouseMove);
                panelDash.MouseUp += new MouseEventHandler(panelDash_MouseUp);
            }
            ReSizerHide();
        }
        private void panelDash_MouseMove(object sender, MouseEventArgs e)
        {
            DrawSelectDashObjBorder();
        }

        private void DrawSelectDashObjBorder()
        {
           
            if (FaceplateEditing)
            {
                SelectCursorBorder.Clear(FaceplateList[FaceplateSelectedInd].BackgroundColor);
            }
            else
            {
                SelectCursorBorder.Clear(ScreenList[ScreenSelectedInd].BackgroundColor);
            }
            
            Point localPoint = panelDash.PointToClient(Control.MousePosition);
            int x1 = 0;
            int y1 = 0;
            int x2 = 0;
            int y2 = 0;
            if(localPoint.X> CursorBorderStartBorder.X)
            {
                x1 = CursorBorderStartBorder.X;
                x2 = localPoint.X;
            }
            else
            {
                x1 = localPoint.X;
                x2 = CursorBorderStartBorder.X;
            }
            if(localPoint.Y>CursorBorderStartBorder.Y)
            {
                y1 = CursorBorderStartBorder.Y;
                y2 = localPoint.Y;
            }
            else
            {
                y1 = localPoint.Y;
                y2 = CursorBorderStartBorder.Y;
            }

            Rectangle localRectangle = new Rectangle(x1, y1, x2 - x1, y2 - y1);
            SolidBrush localBrush = new SolidBrush(InverseColor(panelDash.BackColor, 255));
            Pen localPen = new Pen(localBrush, 1.0f);
            SelectCursorBorder.DrawRectangle(localPen, localRectangle);

            DashObjSelectIntoBorder(new Point(x1,y1),new Point(x2,y2));
        }
        private Color InverseColor(Color PrevColor,int Alpha)
        {
            Color Even = Color.Black;
            byte R = PrevColor.R;
            byte G = PrevColor.G;
            byte B = PrevColor.B;
            Even = Color.FromArgb(Alpha, 255 - R, 255 - G, 255 - B);
            return Even;
        }
        private void panelDash_MouseUp(object sender, MouseEventArgs e)
        {
            if (FaceplateEditing)
            {
                SelectCursorBorder.Clear(FaceplateList[FaceplateSelectedInd].BackgroundColor);
            }
            else
            {
                SelectCursorBorder.Clear(ScreenList[ScreenSelectedInd].BackgroundColor);
            }
            panelDash.MouseMove -= new MouseEventHandler(panelDash_MouseMove);
            panelDash.MouseUp -= new MouseEventHandler(panelDash_MouseUp);
            SelectedDashObjList.Clear();
            SelectedDashObjStartPointList.Clear();
            dataGridViewSettings.Rows.Clear();
            List<int> LocalIndexList = new List<int>();
            foreach(DashObj LocalDO in DashObjList)
            {
                if(LocalDO.ScreenIndex==ScreenSelectedInd)
                {
                     if(LocalDO.ObjectSelected==true)
                     {
                        LocalIndexList.Add(panelDash.Controls.IndexOf(LocalDO));
                     }
                }
                
            }
            LocalIndexList.Sort(
             (x, y) => y.CompareTo(x)   //descending sort
             );
            foreach(int index in LocalIndexList)
            {
                SelectedDashObjList.Add((DashObj)panelDash.Controls[index]);
                SelectedDashObjStartPointList.Add(panelDash.Controls[index].Location);
            }
            if(SelectedDashObjList.Count>0)
            {
                buttonCopy.Enabled = true;
            }
            else
            {
                buttonCopy.Enabled = false;
            }
            panelSelectTag.Visible = false;
            panelDash.Invalidate();
        }
        private void buttonSave_Click(object sender, EventArgs e)
        {            
            SaveProject();
        }
        private void SaveProject()
        {
            if (fileNameLocal == "")
            {
                SaveFileDialog localDialog = new SaveFileDialog();
                localDialog.Filter = "Project File *.ascproj|*.ascproj";
                localDialog.Title = "Save project an ASCProj File";
                localDialog.ShowDialog();

                if (localDialog.FileName != "")
                {
                    SaveSerializator(localDialog.FileName, false);
                    fileNameLocal = localDialog.FileName;
                    buttonSave.Enabled = false;
                    ActionBufferClear();
                }
            }
            else
            {
                SaveSerializator(fileNameLocal, false);
                buttonSave.Enabled = false;
                ActionBufferClear();
            }
        }
        #endregion
    }
}
