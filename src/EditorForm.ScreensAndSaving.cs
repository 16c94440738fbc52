/*
 * Manages the editor's dashboard screens and saves the project. It builds the screen list of
 * thumbnails and labels, and handles selecting, renaming, deleting and marking a template screen.
 * It shows a screen's properties in a grid and rolls bad edits back from a buffer, and it sizes
 * and centres the edit panel at the chosen zoom. It also runs the new-screen panel and copies the
 * whole project into serializable objects. The shared state is ScreenList, with ScreenIndex as its
 * count, ScreenSelectedInd as the current position, ScreenLabelList kept parallel to ScreenList,
 * and DashObjList. ScreenLabelUpdate must rebuild ScreenLabelList before any code indexes it with
 * ScreenSelectedInd.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Runtime.Serialization.Formatters.Binary;

namespace DashSett
{
    public partial class EditorForm : Form
    {
        /// <summary>
        /// Captures the screen pixels under the selected object (DashObjList[DashObjSelectedInd])
        /// into a new bitmap, which the caller owns. At a 125, 150 or 175 percent scaling factor,
        /// the size and the screen origin are both multiplied before copying. At 125%, a 100×40
        /// object at (200, 300) becomes a 125×50 capture taken from (250, 375). With any other
        /// factor, the logical-size bitmap is returned without having been drawn on. The factor is
        /// queried again for each case.
        /// </summary>
        private Bitmap ScreenShotOutDashObj()
        {
            Graphics backgraundPicture;
            int Width = DashObjList[DashObjSelectedInd].Size.Width;
            int Height = DashObjList[DashObjSelectedInd].Size.Height;
            Bitmap bmpLine = new Bitmap(Width, Height);
            Point TopLeftScreenPoint = DashObjList[DashObjSelectedInd].PointToScreen(new Point(0, 0));
            if (GetWindowsScreenScalingFactor(true) == 100)
            {
                backgraundPicture = Graphics.FromImage(bmpLine);
                backgraundPicture.CopyFromScreen(TopLeftScreenPoint.X, TopLeftScreenPoint.Y, 0, 0, bmpLine.Size);
                backgraundPicture.Dispose();
            }
            if (GetWindowsScreenScalingFactor(true) == 125)
            {
                Width = (int)(Width * 1.25);
                Height = (int)(Height * 1.25);
                bmpLine.Dispose();
                bmpLine = new Bitmap(Width, Height);
                backgraundPicture = Graphics.FromImage(bmpLine);
                backgraundPicture.CopyFromScreen((int)(TopLeftScreenPoint.X * 1.25), (int)(TopLeftScreenPoint.Y * 1.25), 0, 0, bmpLine.Size);
                backgraundPicture.Dispose();
            }
            if (GetWindowsScreenScalingFactor(true) == 150)
            {
                Width = (int)(Width * 1.5);
                Height = (int)(Height * 1.5);
                bmpLine.Dispose();
                bmpLine = new Bitmap(Width, Height);
                backgraundPicture = Graphics.FromImage(bmpLine);
                backgraundPicture.CopyFromScreen((int)(TopLeftScreenPoint.X * 1.5), (int)(TopLeftScreenPoint.Y * 1.5), 0, 0, bmpLine.Size);
                backgraundPicture.Dispose();
            }
            if (GetWindowsScreenScalingFactor(true) == 175)
            {
                Width = (int)(Width * 1.75);
                Height = (int)(Height * 1.75);
                bmpLine.Dispose();
                bmpLine = new Bitmap(Width, Height);
                backgraundPicture = Graphics.FromImage(bmpLine);
                backgraundPicture.CopyFromScreen((int)(TopLeftScreenPoint.X * 1.75), (int)(TopLeftScreenPoint.Y * 1.75), 0, 0, bmpLine.Size);
                backgraundPicture.Dispose();
            }
            return bmpLine;

        }


        //Lable Screen_____________________________________________________________________________            
        public void ScreenLabelUpdate()
        {
            // The old labels and pictures are released; a label's font may still be the rename
            // box's font, so the fonts are left to the collector.
            while (tableLayoutPanelScreens.Controls.Count > 0) tableLayoutPanelScreens.Controls[0].Dispose();
            // Control.Dispose removes each control from its parent, so the loop above ends with
            // the panel empty; the labels list is then emptied so that its positions can again
            // match ScreenList.
            tableLayoutPanelScreens.Controls.Clear();
            ScreenLabelList.Clear();

            // Only the first ScreenIndex screens are listed, so ScreenIndex must not exceed
            // ScreenList.Count; row i always holds screen i.
            for (int i = 0; i < ScreenIndex; i++)
            {
                //Screen name
                Label lable = new Label();
                lable.Dock = DockStyle.Fill;
                // The label starts as the stored name in parameter 0; the template suffix added
                // below is display only, and renaming reads parameter 0, not the label text.
                lable.Text = ScreenList[i].ScreenParametrValue[0].ToString();
                lable.Font = new Font("Century Gothic", 10, FontStyle.Bold);
                lable.Cursor = Cursors.Hand;
                lable.Dock = DockStyle.Fill;

                //Screen Img
                PictureBox Img = new PictureBox();
                // The preview is shared with the screen object, not copied, so a later
                // ScreenPriviewUpdate shows up only after this list is rebuilt.
                Img.Image = ScreenList[i].PreviewImage;
                Img.Size = new Size(86, 57);
                Img.SizeMode = PictureBoxSizeMode.StretchImage;
                Img.Cursor = Cursors.Hand;
                Img.BorderStyle = BorderStyle.FixedSingle;

                // Column 0 holds the thumbnail and column 1 the name; only the label takes clicks,
                // and its position in ScreenLabelList gives the screen index.
                tableLayoutPanelScreens.Controls.Add(Img, 0, i);
                tableLayoutPanelScreens.Controls.Add(lable, 1, i);
                ScreenLabelList.Add(lable);

                // Handlers are attached to the newly made labels each time, so a rebuild never
                // stacks subscriptions on a label.
                lable.MouseClick += new MouseEventHandler(ScreenLabel__MouseClick);
                lable.DoubleClick += new EventHandler(ScreenLabel__DoubleClick);
                // The highlight comes from ScreenSelectedInd, so it survives each rebuild; a
                // selection index past the end highlights nothing.
                if (ScreenSelectedInd == i) { lable.BackColor = Color.LightSkyBlue; }//Selected
                // The template flag is compared as the text "true", so any other stored value
                // counts as not a template.
                if (ScreenList[i].ScreenParametrValue[5].ToString() == "true")
                {
                    lable.ForeColor = Color.LimeGreen;
                    lable.Text = lable.Text + " (Template)";
                }
            }
        }




        private void ContextMenuStripScreenLabel_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            //Delete           
            if (e.ClickedItem == deleteMenuItem)
            {
                // Rebuilds the object list. Objects on the deleted screen are dropped. Objects on
                // later screens move down one index. Components (ScreenIndex -1, on no screen) and
                // objects of existing screens are copied, and they end up grouped in screen order.
                List<DashObj> dashObjListBuffer = new List<DashObj>();
                // Starting at -1 takes in the components first, so the rebuilt list keeps
                // components ahead of screen objects. Deleting screen 1 of 4 keeps the components
                // and screen 0, drops screen 1, and moves the objects of screens 2 and 3 to
                // indexes 1 and 2.
                for (int i = -1; i < ScreenIndex; i++)
                {
                    //Delete all Object at selected Screen 
                    if (i == ScreenSelectedInd)
                    {
                        // ToArray scans a snapshot of DashObjList, which is only replaced after
                        // the loop; each pass of the outer loop scans the whole list for one
                        // screen index.
                        foreach (DashObj dObjInList in DashObjList.ToArray())
                        {
                            if (dObjInList.ScreenIndex == i && !dObjInList.OnFaceplate)
                            {
                                // Objects on the deleted screen are taken off panelDash and never
                                // added to the buffer, so they leave DashObjList when it is
                                // replaced.
                                panelDash.Controls.Remove(dObjInList);
                            }
                            // A faceplate's objects only carry the screen selected when they were
                            // made; they stay with their faceplate.
                            else if (dObjInList.ScreenIndex == i) { dashObjListBuffer.Add(dObjInList); }
                        }
                    }

                    //Sorted Below Screen Objects
                    if (i > ScreenSelectedInd)
                    {
                        // The stored screen number in parameter 1 is shifted along with its
                        // objects, so it keeps matching the screen's new list position after
                        // RemoveAt below.
                        ScreenList[i].ScreenParametrValue[1] = int.Parse(ScreenList[i].ScreenParametrValue[1].ToString()) - 1;
                        foreach (DashObj dObjInList in DashObjList.ToArray())
                        {
                            if (dObjInList.ScreenIndex == i)
                            {
                                dObjInList.ScreenIndex -= 1;
                                dashObjListBuffer.Add(dObjInList);
                            }
                        }
                    }

                    //Upper Screen
                    if (i < ScreenSelectedInd)
                    {
                        // Screens before the deleted one keep their index and objects unchanged.
                        foreach (DashObj dObjInList in DashObjList.ToArray())
                        {
                            if (dObjInList.ScreenIndex == i) { dashObjListBuffer.Add(dObjInList); }
                        }
                    }
                }
                // DashObjIndex is kept equal to the list count, since saving walks DashObjList up
                // to DashObjIndex.
                DashObjIndex = dashObjListBuffer.Count;
                DashObjList = dashObjListBuffer;
                // Objects are numbered again by list position, as after an object delete.
                DashObjIndexUpdate();
                ComponentLabelUpdate();
                selectedObjectComboBoxUpdate();


                // The screen is removed only after the loop, because the loop indexes ScreenList
                // by the old positions.
                ScreenList.RemoveAt(ScreenSelectedInd);
                ScreenIndex -= 1;
                ScreenSelectedInd = 0;

                ScreenLabelUpdate();
                // The first screen's properties replace the deleted one's in the grid; with no
                // screen left the grid is emptied, as at start.
                if (ScreenIndex > 0) { ShowSelectedScreen(); }
                else { panelDashUpdate(); dataGridViewScreenSettings.Rows.Clear(); }
                // Runs after every screen change in this file, once the lists and grid are
                // consistent again.
                ActionNew();
                labelReady.Text = "Screen delete";
            }
            // Marking a screen as template clears the flag on every other screen, so at most one
            // screen carries "true".
            if (e.ClickedItem == asTemplateScreenMenuItem)
            {
                foreach (Screen mainScreen in ScreenList)
                {
                    if (ScreenList.IndexOf(mainScreen) == ScreenSelectedInd)
                    {
                        mainScreen.ScreenParametrValue[5] = "true";
                    }
                    else
                    {
                        mainScreen.ScreenParametrValue[5] = "false";
                    }
                }
                ScreenLabelUpdate();
                ActionNew();
            }
            if (e.ClickedItem == noTemplateScreenMenuItem)
            {
                // Unmarking touches only the selected screen; the other screens are already
                // "false" after a mark.
                ScreenList[ScreenSelectedInd].ScreenParametrValue[5] = "false";
                ScreenLabelUpdate();
                ActionNew();
            }
        }

        //Screen Actions_____________________________________________________________________________
        private void ScreenLabel__MouseClick(object sender, MouseEventArgs e)
        {
            Label lab = (Label)sender;
            panelFaceplate.Visible = true;
            // A rename box still open is hidden without being committed, because only Return
            // writes the name.
            ScreenTextBox.Visible = false;
            DisposeSelectBorder();
            SelectedDashObjList.Clear();//Dispose Selected DashObj List
            SelectedDashObjStartPointList.Clear();
            // The clicked label's position in ScreenLabelList is taken as the screen index, which
            // holds because ScreenLabelUpdate adds labels in ScreenList order.
            ScreenSelectedInd = ScreenLabelList.IndexOf(lab);

            // All screen and faceplate highlights are cleared first, so only the clicked label
            // stays coloured.
            ScreensSelectOff();
            FaceplatesSelectOff();
            lab.BackColor = Color.LightSkyBlue;//Selected
            FaceplateEditing = false;
            //Update screen info in propertys form
            ScreenPropertyShow(ScreenSelectedInd);
            // The buffer is filled only after the grid shows this screen, so a later bad edit is
            // rolled back to the values the screen had when it was selected.
            ScreenPropertyToBuffer();
            //Show screen object
            DashObjShowOnPanelDash();

            //_____________________ModuleGroup Update _________________________________________           
            FaceplateDashObjListUpdate();

            //ContextMenuScreens
            ContextMenuStrip conMenu;
            // The menu offers unmarking for the template screen and marking for any other, always
            // together with delete.
            if (ScreenList[ScreenSelectedInd].ScreenParametrValue[5].ToString() == "true")
            {
                conMenu = ContextMenuWith(new ToolStripMenuItem[]
                {
                noTemplateScreenMenuItem,deleteMenuItem
                     });
            }
            else
            {
                conMenu = ContextMenuWith(new ToolStripMenuItem[]
                {
                asTemplateScreenMenuItem,deleteMenuItem
                     });
            }
            lab.ContextMenuStrip = conMenu;//Context menu attach to lable
            // The item handler is attached to the strip just attached to this label, and it acts
            // on ScreenSelectedInd, which was set above.
            lab.ContextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(ContextMenuStripScreenLabel_ItemClicked);
        }
        /// <summary>
        /// Does the selection steps of a label click without the click itself and without the
        /// context menu. It needs ScreenSelectedInd set and ScreenLabelList rebuilt beforehand, as
        /// after adding or deleting a screen.
        /// </summary>
        private void ShowSelectedScreen()
        {
            DisposeSelectBorder();
            SelectedDashObjList.Clear();//Dispose Selected DashObj List
            SelectedDashObjStartPointList.Clear();

            ScreensSelectOff();
            FaceplatesSelectOff();
            ScreenLabelList[ScreenSelectedInd].BackColor = Color.LightSkyBlue;//Selected
            FaceplateEditing = false;
            //Update screen info in propertys form
            ScreenPropertyShow(ScreenSelectedInd);
            ScreenPropertyToBuffer();
            //Show screen object
            DashObjShowOnPanelDash();
            FaceplateDashObjListUpdate();
        }
        private void ScreenLabel__DoubleClick(object sender, EventArgs e)
        {

            // A double click raises the label's click first, so ScreenSelectedInd already points
            // at this label's screen.
            Label ThisLab = (Label)sender;

            // The label's location is relative to the table, so the table's own location is added
            // to place the box over the label in the table parent's coordinates.
            ScreenTextBox.Location = new System.Drawing.Point(ThisLab.Location.X + tableLayoutPanelScreens.Location.X, ThisLab.Location.Y + tableLayoutPanelScreens.Location.Y);
            ScreenTextBox.Size = ThisLab.Size;
            // The box starts from the stored name, without the template suffix shown on the label.
            ScreenTextBox.Text = ScreenList[ScreenSelectedInd].ScreenParametrValue[0].ToString();
            ScreenTextBox.BackColor = MainBackColor;
            ScreenTextBox.ForeColor = Color.Black;
            ScreenTextBox.Font = ThisLab.Font;
            ScreenTextBox.Visible = true;
            splitContainer19.Panel2.Controls.Add(ScreenTextBox);
            ScreenTextBox.BringToFront();
            // Subscribed on every double click and removed when Return is pressed, and first here
            // for a rename left without Return, so only one subscription stays.
            ScreenTextBox.KeyDown -= new KeyEventHandler(ScreenTextBox_KeyDown);
            // A second double click before Return keeps a single handler, because the subscription
            // was removed just before.
            ScreenTextBox.KeyDown += new KeyEventHandler(ScreenTextBox_KeyDown);
        }

        private void ScreenTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return commits the text; any other key leaves the name unchanged, and an empty
            // text is stored as it is.
            if (e.KeyCode == Keys.Return)
            {
                TextBox txt = (TextBox)sender;
                ScreenList[ScreenSelectedInd].ScreenParametrValue[0] = txt.Text;
                txt.Visible = false;
                txt.KeyDown -= new KeyEventHandler(ScreenTextBox_KeyDown);
                // The labels are rebuilt from the new name, and the grid is reloaded so its name
                // row matches.
                ScreenLabelUpdate();
                ScreenPropertyShow(ScreenSelectedInd);
                ActionNew();
            }
        }
        /// <summary>
        /// Resets every screen label to the form background; callers colour the selected one
        /// afterwards.
        /// </summary>
        public void ScreensSelectOff() { foreach (Label m in ScreenLabelList) { m.BackColor = MainBackColor; } }

        //View Screen_________________________________________________________________________________
        private void ScreenPropertyToBuffer()
        {
            //Screen Property in Buffer
            ScreenParametrValueBuffer.Clear();
            // Keeps a snapshot of the selected screen's first ScreenPropertyN values;
            // ScreenPropertyFromBuffer writes them back when a grid edit fails.
            for (int i = 0; i < ScreenPropertyN; i++) { ScreenParametrValueBuffer.Add(ScreenList[ScreenSelectedInd].ScreenParametrValue[i]); }
        }
        /// <summary>
        /// Restores the snapshot to the selected screen and redraws the grid, so the cells show the
        /// restored values again.
        /// </summary>
        private void ScreenPropertyFromBuffer()
        {
            //Screen Property from Buffer
            for (int i = 0; i < ScreenPropertyN; i++) { ScreenList[ScreenSelectedInd].ScreenParametrValue[i] = ScreenParametrValueBuffer[i]; }
            ScreenPropertyShow(ScreenSelectedInd);
        }

        /// <summary>
        /// Fills the grid from screen ScreenN_: one row per parameter for the first ScreenPropertyN
        /// - 3, then a true/false row and an image row. It ends by resizing the edit panel from the
        /// screen's stored size.
        /// </summary>
        private void ScreenPropertyShow(int ScreenN_)
        {
            panelFaceplateProperty.Visible = false;
            panelScreenProperty.Visible = true;

            dataGridViewScreenSettings.Rows.Clear();

            //Edit Cell
            for (int i = 0; i < ScreenPropertyN - 3; i++)//Name Posotion Size
            {
                dataGridViewScreenSettings.Rows.Add(new object[] { ScreenList[ScreenN_].ScreenParametrName[i], ScreenList[ScreenN_].ScreenParametrValue[i] });
            }

            // Row 1 holds the stored screen number, which the code keeps equal to the list
            // position, so it is not editable.
            dataGridViewScreenSettings[1, 1].ReadOnly = true;// Posotion
            // The colour row shows the colour as the cell background with empty text; the colour
            // itself is kept in BackgroundColor.
            dataGridViewScreenSettings[1, ScreenPropertyN - 4].Style.BackColor = ScreenList[ScreenN_].BackgroundColor;//Color
            dataGridViewScreenSettings[1, ScreenPropertyN - 4].Value = "";

            // The two added rows are later addressed as rows 5 and 6. These match the rows added
            // here only while the loop above adds exactly five rows.
            dataGridViewScreenSettings.Rows.Add(new object[] { ScreenList[ScreenN_].ScreenParametrName[6] });
            DataGridViewComboBoxCell useImageCell = new DataGridViewComboBoxCell();
            useImageCell.FlatStyle = FlatStyle.Flat;
            useImageCell.Items.Add("true");
            useImageCell.Items.Add("false");
            // A stored value other than "true" or "false" leaves the combo empty, and a later
            // CellEndEdit then fails on its null value and rolls back.
            if (ScreenList[ScreenN_].ScreenParametrValue[6].ToString() == "true") { useImageCell.Value = "true"; }
            if (ScreenList[ScreenN_].ScreenParametrValue[6].ToString() == "false") { useImageCell.Value = "false"; }
            dataGridViewScreenSettings[1, 5] = useImageCell;//Thumbnail for Dynamic Screen Navigation

            dataGridViewScreenSettings.Rows.Add(new object[] { ScreenList[ScreenN_].ScreenParametrName[7] });
            DataGridViewImageCell ImgCell = new DataGridViewImageCell();
            // Without a stored image, the row keeps the column's default cell.
            if (ScreenList[ScreenN_].ScreenParametrValue[7] != null)
            {
                ImgCell.Value = ScreenList[ScreenN_].ScreenParametrValue[7];
                dataGridViewScreenSettings[1, 6] = ImgCell;
            }
            panelDashUpdate();
        }

        private void dataGridViewScreenSettings_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Raw cell values are written back to the screen unparsed, so width and height may
                // become text here; panelDashUpdate parses them next.
                for (int i = 0; i < ScreenPropertyN - 3; i++) { ScreenList[ScreenSelectedInd].ScreenParametrValue[i] = dataGridViewScreenSettings[1, i].Value; }
                // The combo row is stored as text, matching the "true"/"false" compare in
                // ScreenPropertyShow.
                ScreenList[ScreenSelectedInd].ScreenParametrValue[6] = dataGridViewScreenSettings[1, 5].Value.ToString();
               
                // int.Parse inside panelDashUpdate is where a bad size fails. A width of "12a"
                // throws there, before the labels are rebuilt, and the catch restores the buffered
                // values.
                panelDashUpdate();
                ScreenLabelUpdate();              
                ScreenPropertyToBuffer();
                // The preview is shot from panelDash, so it is taken only while a screen, not a
                // faceplate, is being edited.
                if (!FaceplateEditing) { ScreenPriviewUpdate(); }
                ActionNew();
                labelReady.Text = "Screen property changed";
            }
            catch
            {
                // The screen's parameters may already hold the bad values at this point; the
                // buffer puts back all of its ScreenPropertyN entries and redraws.
                MessageBox.Show("Enter value is not corrected!");
                //Screen Property from Buffer
                ScreenPropertyFromBuffer();
            }
        }

        private void dataGridViewScreenSettings_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //Color
            if (e.ColumnIndex == 1 && e.RowIndex == ScreenPropertyN - 4)
            {
                // Double-clicking the colour row opens a picker seeded with the panel's current
                // colour; cancelling changes nothing.
                ColorDialog ColorSelected = new ColorDialog();
                ColorSelected.Color = panelDash.BackColor;
                if (ColorSelected.ShowDialog() == DialogResult.OK)
                {
                    panelDash.BackColor = ColorSelected.Color;
                    ScreenList[ScreenSelectedInd].ScreenParametrValue[ScreenPropertyN - 4] = ColorSelected.Color;
                    dataGridViewScreenSettings[1, ScreenPropertyN - 4].Style.BackColor = panelDash.BackColor;

                    // The colour is stored both in the parameter and in BackgroundColor, which is
                    // what panelDashUpdate and saving read.
                    ScreenList[ScreenSelectedInd].BackgroundColor = panelDash.BackColor;
                    panelDashUpdate();
                    if (!FaceplateEditing) { ScreenPriviewUpdate(); }
                    ActionNew();
                }
            }

            //Cell Navigation Screen Image
            if (e.ColumnIndex == 1 && e.RowIndex == ScreenPropertyN - 2)
            {
                // The dialog's result is not checked; a cancelled new dialog leaves FileName
                // empty, which the test below catches.
                OpenFileDialog open = new OpenFileDialog();
                open.Filter = "Image Files(*.BMP;*.JPG;*.GIF;*.PNG)|*.BMP;*.JPG;*.GIF;*.PNG|All files (*.*)|*.*";
                open.Title = "Load image an PNG File";
                open.ShowDialog();

                if (open.FileName != "")
                {
                    Bitmap bmp;
                    // A file that is not an image is refused, and the screen keeps its image; a copy
                    // is kept, so the file is not held open.
                    try { using (Bitmap file = new Bitmap(open.FileName)) { bmp = new Bitmap(file); } }
                    catch { MessageBox.Show("Enter value is not corrected!"); return; }

                    // The loaded copy becomes parameter 7, which ScreenPropertyShow puts into the
                    // grid's image row.
                    ScreenList[ScreenSelectedInd].ScreenParametrValue[7] = bmp;
                    panelDashUpdate();
                    panelDash.Invalidate();

                    if (!FaceplateEditing) { ScreenPriviewUpdate(); }
                    ActionNew();
                }
            }
        }

        //Screens Edit________________________________________________________________________________
        private void panelDashUpdate()
        {
            // With no screens, the edit panel is hidden instead of indexing an empty ScreenList.
            if (ScreenIndex > 0)
            {
                panelDash.Visible = true;
                // Width and height are parsed from the stored parameters on each call; non-numeric
                // values throw to the caller, which CellEndEdit relies on.
                int Width = int.Parse(ScreenList[ScreenSelectedInd].ScreenParametrValue[2].ToString());
                int Height = int.Parse(ScreenList[ScreenSelectedInd].ScreenParametrValue[3].ToString());
                // The panel is shown scaled by ScreenScaleK: a 1280×720 screen at 0.5 is a 640×360
                // panel, centred before it is resized.
                panelDashLocationCentre(new Size((int)(Width * ScreenScaleK), (int)(Height * ScreenScaleK)));
                panelDash.Size = new Size((int)(Width * ScreenScaleK), (int)(Height * ScreenScaleK));
                panelDash.BackColor = ScreenList[ScreenSelectedInd].BackgroundColor;
                ScreenEditPage.Text = "<" + ScreenList[ScreenSelectedInd].ScreenParametrValue[0] + "> Edit";

                ReSizerHide();
                FaceplateDashObjListUpdate();
            }
            else
            {
                panelDash.Visible = false;
                ScreenEditPage.Text = "Screen Edit";
            }
        }

        private void panelDashLocationCentre(Size NewPanelDashSize)
        {
            // Centres the panel in the project page. When the panel is larger, the offset is
            // negative and clamped to 0. A page 800 wide and a panel 1280 wide give (800 - 1280) /
            // 2 = -240, so the panel sits at x = 0.
            int PosX = (panelProjectPage.Size.Width - NewPanelDashSize.Width) / 2;
            int PosY = (panelProjectPage.Size.Height - NewPanelDashSize.Height) / 2;

            if (PosX < 0) { PosX = 0; }
            if (PosY < 0) { PosY = 0; }
            panelDash.Location = new Point(PosX, PosY);
        }

        private void comboBoxScreenScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Combo positions 0 to 7 map to zoom factors from 0.25 up to 3; any other position
            // keeps the previous factor.
            if (comboBoxScreenScale.SelectedIndex == 0) { ScreenScaleK = 0.25f; }
            if (comboBoxScreenScale.SelectedIndex == 1) { ScreenScaleK = 0.5f; }
            if (comboBoxScreenScale.SelectedIndex == 2) { ScreenScaleK = 0.75f; }
            if (comboBoxScreenScale.SelectedIndex == 3) { ScreenScaleK = 1f; }
            if (comboBoxScreenScale.SelectedIndex == 4) { ScreenScaleK = 1.25f; }
            if (comboBoxScreenScale.SelectedIndex == 5) { ScreenScaleK = 1.50f; }
            if (comboBoxScreenScale.SelectedIndex == 6) { ScreenScaleK = 2f; }
            if (comboBoxScreenScale.SelectedIndex == 7) { ScreenScaleK = 3f; }
            // The panel for whatever is being edited, a faceplate or a screen, is resized first,
            // then the objects are rescaled to the new factor.
            if (FaceplateEditing) { FaceplatePanelDashUpdate(); } else { panelDashUpdate(); }

            DashObjScaleChange();
            FaceplateDashObjListUpdate();
        }

        private void ScreenPriviewUpdate()
        {
            // Replaces the selected screen's thumbnail with a capture of panelDash and rebuilds
            // the list so it shows up.
            ScreenList[ScreenSelectedInd].PreviewImage = GetControlScreenshot(panelDash);
            ScreenLabelUpdate();
        }


        //Screens Add_________________________________________________________________________________
        private void ShowNewScreenPanel()
        {
            // Centres the panel in the project page from the current sizes of both.
            panelNewScreen.Location = new Point(panelProjectPage.Size.Width / 2 - panelNewScreen.Size.Width / 2, panelProjectPage.Size.Height / 2 - panelNewScreen.Size.Height / 2);

            textBoxNewScreenName.Text = "Default Screen";

            // Item positions must match the cases in
            // comboBoxScreenResolutions_SelectedIndexChanged: 0 to 9 are presets and 10 is Custom.
            comboBoxScreenResolutions.Items.Clear();
            comboBoxScreenResolutions.Items.Add("  320×240 [4:3]");
            comboBoxScreenResolutions.Items.Add("  640×480 [4:3]");
            comboBoxScreenResolutions.Items.Add("  800×600 [4:3]");
            comboBoxScreenResolutions.Items.Add(" 1024×768 [4:3]");
            comboBoxScreenResolutions.Items.Add(" 1280×720 [16:9]");
            comboBoxScreenResolutions.Items.Add(" 1280×768 [5:3]");
            comboBoxScreenResolutions.Items.Add(" 1600×900 [16:9]");
            comboBoxScreenResolutions.Items.Add("1920×1080 [16:9]");
            comboBoxScreenResolutions.Items.Add("1920×1200 [8:5]");
            comboBoxScreenResolutions.Items.Add("2048×1152 [16:9]");
            comboBoxScreenResolutions.Items.Add("Custom");
            // Position 4 is 1280×720, matching the text boxes set next. The value is set before
            // the handler is attached, so a newly opened panel does not run it.
            comboBoxScreenResolutions.SelectedIndex = 4;

            textBoxScreenWidth.Text = "1280";
            textBoxScreenHeight.Text = "720";
            textBoxScreenWidth.ReadOnly = true;
            textBoxScreenHeight.ReadOnly = true;

            // Subscribed each time the panel opens and removed again in
            // buttonCancelNewScreen_Click; a panel left open by an added screen is still
            // subscribed, so the handlers are removed first to be subscribed once.
            comboBoxScreenResolutions.SelectedIndexChanged -= new EventHandler(comboBoxScreenResolutions_SelectedIndexChanged);
            comboBoxScreenResolutions.SelectedIndexChanged += new EventHandler(comboBoxScreenResolutions_SelectedIndexChanged);
            pictureBoxScreenBackColor.BackColor = Color.Black;

            // The colour box is handled the same way as the combo, so one click opens one dialog.
            pictureBoxScreenBackColor.MouseClick -= new MouseEventHandler(pictureBoxScreenBackColor_MouseClick);
            pictureBoxScreenBackColor.MouseClick += new MouseEventHandler(pictureBoxScreenBackColor_MouseClick);
            panelNewScreen.Visible = true;
            panelNewFaceplate.Visible = false;
        }
        private void comboBoxScreenResolutions_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each preset writes its size and locks both boxes; Custom keeps the last numbers and
            // unlocks them for typing.
            switch (comboBoxScreenResolutions.SelectedIndex)
            {
                case 0: textBoxScreenWidth.Text = "320"; textBoxScreenHeight.Text = "240"; textBoxScreenWidth.ReadOnly = true; textBoxScreenHeight.ReadOnly = true; break;
                case 1: textBoxScreenWidth.Text = "640"; textBoxScreenHeight.Text = "480"; textBoxScreenWidth.ReadOnly = true; textBoxScreenHeight.ReadOnly = true; break;
                case 2: textBoxScreenWidth.Text = "800"; textBoxScreenHeight.Text = "600"; textBoxScreenWidth.ReadOnly = true; textBoxScreenHeight.ReadOnly = true; break;
                case 3: textBoxScreenWidth.Text = "1024"; textBoxScreenHeight.Text = "768"; textBoxScreenWidth.ReadOnly = true; textBoxScreenHeight.ReadOnly = true; break;
                case 4: textBoxScreenWidth.Text = "1280"; textBoxScreenHeight.Text = "720"; textBoxScreenWidth.ReadOnly = true; textBoxScreenHeight.ReadOnly = true; break;
                case 5: textBoxScreenWidth.Text = "1280"; textBoxScreenHeight.Text = "768"; textBoxScreenWidth.ReadOnly = true; textBoxScreenHeight.ReadOnly = true; break;
                case 6: textBoxScreenWidth.Text = "1600"; textBoxScreenHeight.Text = "900"; textBoxScreenWidth.ReadOnly = true; textBoxScreenHeight.ReadOnly = true; break;
                case 7: textBoxScreenWidth.Text = "1920"; textBoxScreenHeight.Text = "1080"; textBoxScreenWidth.ReadOnly = true; textBoxScreenHeight.ReadOnly = true; break;
                case 8: textBoxScreenWidth.Text = "1920"; textBoxScreenHeight.Text = "1200"; textBoxScreenWidth.ReadOnly = true; textBoxScreenHeight.ReadOnly = true; break;
                case 9: textBoxScreenWidth.Text = "2048"; textBoxScreenHeight.Text = "1152"; textBoxScreenWidth.ReadOnly = true; textBoxScreenHeight.ReadOnly = true; break;
                case 10: textBoxScreenWidth.ReadOnly = false; textBoxScreenHeight.ReadOnly = false; break;

                default:
                    {
                        break;
                    }
            }
        }
        /// <summary>
        /// Only the preview box colour changes here; the colour reaches a screen when
        /// ScreenAddWithParametrs reads it.
        /// </summary>
        private void pictureBoxScreenBackColor_MouseClick(object sender, MouseEventArgs e)
        {
            ColorDialog ColorSelected = new ColorDialog();
            ColorSelected.Color = pictureBoxScreenBackColor.BackColor;
            if (ColorSelected.ShowDialog() == DialogResult.OK)
            {
                pictureBoxScreenBackColor.BackColor = ColorSelected.Color;
            }
        }
        /// <summary>
        /// Detaches both handlers attached by ShowNewScreenPanel and hides the panel.
        /// </summary>
        private void buttonCancelNewScreen_Click(object sender, EventArgs e)
        {
            comboBoxScreenResolutions.SelectedIndexChanged -= new EventHandler(comboBoxScreenResolutions_SelectedIndexChanged);
            pictureBoxScreenBackColor.MouseClick -= new MouseEventHandler(pictureBoxScreenBackColor_MouseClick);
            panelNewScreen.Visible = false;
        }
        private void buttonAddNewScreen_Click(object sender, EventArgs e) { ScreenAddWithParametrs(); }
        /// <summary>
        /// Builds a screen from the new-screen panel, appends it, and selects it. Sizes are parsed
        /// before anything is added, so "12a" in a box shows the message and leaves ScreenList
        /// unchanged.
        /// </summary>
        public void ScreenAddWithParametrs()
        {
            try
            {
                Screen NewScreen = new Screen();
                NewScreen.ScreenParametrValue[0] = textBoxNewScreenName.Text;
                // The stored screen number is the count before adding, which is the new screen's
                // list position.
                NewScreen.ScreenParametrValue[1] = ScreenIndex;
                NewScreen.ScreenParametrValue[2] = int.Parse(textBoxScreenWidth.Text);
                NewScreen.ScreenParametrValue[3] = int.Parse(textBoxScreenHeight.Text);
                NewScreen.BackgroundColor = pictureBoxScreenBackColor.BackColor;

                ScreenList.Add(NewScreen);
                ScreenIndex += 1;

                ScreenLabelUpdate();

                // The new screen has the last label, so the rebuilt list is already in place when
                // ShowSelectedScreen indexes it.
                ScreenSelectedInd = ScreenLabelList.Count - 1;
                ShowSelectedScreen();
                ActionNew();
                labelReady.Text = "Created new screen";
            }
            catch { MessageBox.Show("The entered values are not correct"); }
        }

        /// <summary>
        /// Copies the project into ProjectSerialized objects. With InBuffer, it appends the copy to
        /// ProjectBuffer.ProjectSerializedList; otherwise it writes the copy to fileNameLocal with
        /// BinaryFormatter.
        /// </summary>
        private void SaveSerializator(string fileNameLocal, bool InBuffer)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            ProjectSerialized projectSerializedLocal = new ProjectSerialized();
            projectSerializedLocal.DashObjIndex = DashObjIndex;
            projectSerializedLocal.ProjectName = textBoxProjectName.Text;
            // The counters are saved along with the lists, and the loops below use them as their
            // bounds, so each counter must not exceed its list's length.
            projectSerializedLocal.ScreenIndex = ScreenIndex;
            projectSerializedLocal.AllTagID = AllTagID;
            projectSerializedLocal.TagGroupIndex = TagGroupIndex;
            projectSerializedLocal.FaceplateIndex = FaceplateIndex;
            projectSerializedLocal.StartFullscreen = StartFullscreen;
            projectSerializedLocal.AutoConnect = AutoConnect;
            projectSerializedLocal.CreateStartIcon = CreateStartIcon;
            projectSerializedLocal.SelectedCom = SelectedCom;
            projectSerializedLocal.SelectedBaudrate = SelectedBaudrate;
            projectSerializedLocal.StartIconFolder = StartIconFolder;
            projectSerializedLocal.StartIconName = StartIconName;
            projectSerializedLocal.StartScreenN = StartScreenN;

            // Devices are the only list walked by Count; each variable keeps its first
            // NumOfParamtrs values.
            for (int i = 0; i < DeviceList.Count; i++)
            {
                IODeviceSerialized ioDevice = new IODeviceSerialized();
                ioDevice.DeviceName = DeviceList[i].DeviceName;
                ioDevice.DeviceComPort = DeviceList[i].DeviceComPort;
                ioDevice.Baudrate = DeviceList[i].Baudrate;
                ioDevice.ProtocolType = DeviceList[i].ProtocolType;
                ioDevice.DeviceAddress = DeviceList[i].DeviceAddress;
                ioDevice.StartAddress = DeviceList[i].StartAddress;
                ioDevice.PullInterval = DeviceList[i].PullInterval;
                ioDevice.PullOnePack = DeviceList[i].PullOnePack;
                ioDevice.NumOfRegisters = DeviceList[i].NumOfRegisters;
                ioDevice.Command = DeviceList[i].Command;
                for (int j = 0; j < DeviceList[i].DeviceVarList.Count; j++)
                {
                    DeviceVarSerialized deviceVarLocal = new DeviceVarSerialized();
                    for (int n = 0; n < DeviceList[i].DeviceVarList[j].NumOfParamtrs; n++)
                    {
                        deviceVarLocal.ParametrValue.Add(DeviceList[i].DeviceVarList[j].ParametrValue[n]);
                    }
                    ioDevice.DeviceVarList.Add(deviceVarLocal);
                }
                projectSerializedLocal.IODeviceSerialized.Add(ioDevice);
            }
            // Each screen saves its first ScreenPropertyN parameters plus colour and thumbnail.
            for (int i = 0; i < ScreenIndex; i++)
            {
                ScreenSerialized ScreenLocal = new ScreenSerialized();
                for (int n = 0; n < ScreenPropertyN; n++)
                {
                    ScreenLocal.ParametrValue.Add(ScreenList[i].ScreenParametrValue[n]);
                }
                ScreenLocal.BackgroundColor = ScreenList[i].BackgroundColor;
                ScreenLocal.PreviewImage = ScreenList[i].PreviewImage;
                projectSerializedLocal.ScreenSerialized.Add(ScreenLocal);
            }
            for (int i = 0; i < FaceplateIndex; i++)
            {
                FaceplateSerialized FaceplateLocal = new FaceplateSerialized();
                for (int n = 0; n < FaceplatePropertyN; n++)
                {
                    FaceplateLocal.FaceplateParametrValue.Add(FaceplateList[i].FaceplateParametrValue[n]);
                }
                FaceplateLocal.BackgroundColor = FaceplateList[i].BackgroundColor;
                FaceplateLocal.PreviewImage = FaceplateList[i].PreviewImage;
                projectSerializedLocal.FaceplateSerialized.Add(FaceplateLocal);
            }
            // Each group is saved with its TagIndex count, and only that many of its tags are
            // written.
            for (int i = 0; i < TagGroupIndex; i++)
            {
                TagGroupSerialized tagGroupLocal = new TagGroupSerialized();
                tagGroupLocal.TagGroupName = TagGroupList[i].TagGroupName;
                tagGroupLocal.TagIndex = TagGroupList[i].TagIndex;
                for (int j = 0; j < TagGroupList[i].TagIndex; j++)
                {
                    TagSerialized tagLocal = new TagSerialized();
                    tagLocal.TypeTag = (int)TagGroupList[i].TagList[j].TypeTag;
                    tagLocal.NumOfTagParamtrs = TagGroupList[i].TagList[j].NumOfTagParamtrs;
                    for (int n = 0; n < TagGroupList[i].TagList[j].NumOfTagParamtrs; n++)
                    {
                        tagLocal.TagParametrValue.Add(TagGroupList[i].TagList[j].TagParametrValue[n]);
                    }
                    tagGroupLocal.TagList.Add(tagLocal);
                }
                projectSerializedLocal.TagGroupSerialized.Add(tagGroupLocal);
            }

            // Objects are written in list order, so after a screen delete they come out grouped by
            // screen.
            for (int i = 0; i < DashObjIndex; i++)
            {
                DashObjSerialized DashObjLocal = new DashObjSerialized();
                for (int n = 0; n < NumOfParametrs; n++)
                {
                    DashObjLocal.ParametrValue.Add(DashObjList[i].ParametrValue[n]);
                }
                for (int n = 0; n < DashObjList[i].NumOfExtraParamtrs; n++)
                {
                    DashObjLocal.ExtraParametrValue.Add(DashObjList[i].ExtraParametrValue[n]);
                }
                for (int n = 0; n < DashObjList[i].NumOfColorParamtrs; n++)
                {
                    DashObjLocal.ColorParametrValue.Add(DashObjList[i].ColorParametrValue[n]);
                }
                DashObjLocal.TypeObject = (int)DashObjList[i].TypeObject;
                DashObjLocal.TagUses = DashObjList[i].TagUses;
                DashObjLocal.TagID = DashObjList[i].TagID;
                DashObjLocal.ObjectIndex = DashObjList[i].ObjectIndex;
                DashObjLocal.TagSelected = DashObjList[i].TagSelected;

                DashObjLocal.FaceplateIndex = DashObjList[i].FaceplateIndex;
                DashObjLocal.ScreenIndex = DashObjList[i].ScreenIndex;
                DashObjLocal.OnFaceplate = DashObjList[i].OnFaceplate;                
                projectSerializedLocal.DashObjSerialized.Add(DashObjLocal);
            }

            // A buffered copy goes only to ProjectBuffer; no file is written and the window title
            // is left as it was.
            if (InBuffer)
            {
                ProjectBuffer.ProjectSerializedList.Add(projectSerializedLocal);
            }
            else
            {
                // FileMode.Create makes a new file or replaces an existing one; the stream is
                // closed even if Serialize throws.
                using (FileStream fs = new FileStream(fileNameLocal, FileMode.Create))
                {
                    formatter.Serialize(fs, projectSerializedLocal);
                }
                // Shows the part after the last backslash: "projects\\panel.bin" gives
                // "panel.bin", and a name with no backslash is shown whole.
                this.Text = "ASCADA - Editor (" + fileNameLocal.Substring(fileNameLocal.LastIndexOf('\\') + 1) + ")";
            }
        }
    }
}
