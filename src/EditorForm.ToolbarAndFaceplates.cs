/*
 * Connects the editor's toolbar buttons, menus and grids to the editing operations, and paints the
 * working panel (clear, then the screen's background image, then the grid). Most of the file
 * manages faceplates: FaceplateLabelUpdate rebuilds the picture-and-label list from FaceplateList,
 * and a mouse drag from a picture drops a new faceplate instance on the panel. Deleting a
 * faceplate renumbers the surviving objects. Property edits go through a grid and are rolled back
 * from FaceplateParametrValueBuffer when parsing fails. Faceplate indices must match positions in
 * FaceplateList, and FaceplateIndex holds their count. The file ends with the resize handle that
 * sits on the panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using IWshRuntimeLibrary;
using System.IO.Ports;
using System.Xml.Serialization;

namespace DashSett
{
    public partial class EditorForm : Form
    {
        //File toolstrip
        private void buttonOpen_Click(object sender, EventArgs e)
        {
            // The dialog result is not checked; a cancelled dialog leaves FileName empty, and the
            // test below skips the load.
            OpenFileDialog loadFileDialog = new OpenFileDialog();
            loadFileDialog.Filter = "Project File *.ascproj|*.ascproj";
            loadFileDialog.Title = "Load project an ASCProj File";
            loadFileDialog.ShowDialog();
            // method for load entered file
            if (loadFileDialog.FileName != "") {
                // The project is loaded first, then its path is remembered and the action buffer
                // is cleared, so undo cannot return to the project that was open before.
                LoadSerializator(loadFileDialog.FileName, false, 0);

                fileNameLocal = loadFileDialog.FileName;
                ActionBufferClear();
            }
        }
        private void buttonSaveAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Project File *.ascproj|*.ascproj";
            saveFileDialog.Title = "Save project an ASCProj File";
            saveFileDialog.ShowDialog();
            if (saveFileDialog.FileName != "") {
                // After saving, the path becomes the current file, the Save button is disabled
                // until the next change, and the action buffer is cleared.
                SaveSerializator(saveFileDialog.FileName, false);

                fileNameLocal = saveFileDialog.FileName;
                buttonSave.Enabled = false;
                ActionBufferClear();
            }
        }
        //Work sread
        private void buttonNewScreen_Click(object sender, EventArgs e)
        {
            ShowNewScreenPanel();
        }

        //Dash work spead
        private void buttonCopy_Click(object sender, EventArgs e)
        {
            CopyStripMenuClick();
        }
        private void buttonPaste_Click(object sender, EventArgs e)
        {
            PasteStripMenuClick(true);
        }
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            DeleteStripMenuClick();
        }
        //Tag Blasting spead
        private void buttonNewTag_Click(object sender, EventArgs e)
        {
            NewTag();
        }
        private void buttonDeleteTag_Click(object sender, EventArgs e)
        {
            DeleteTags();
        }
        private void buttonCopyTag_Click(object sender, EventArgs e)
        {
            CopyTags();
        }
        private void buttonPasteTag_Click(object sender, EventArgs e)
        {
             PasteTags();
        }
        private void dataGridViewTagTable_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            buttonCopyTag.Visible = true;
        }
        private void buttonNewTagGroup_Click(object sender, EventArgs e)
        {
            NewTagGroup();
           
        }
        private void buttonDeleteTagGroup_Click(object sender, EventArgs e)
        {
            DeleteTagGroup();
        }
        private void buttonAcceptSelectTag_Click(object sender, EventArgs e)
        {
            SelectTagEvent();
        }
        private void buttonResetTag_Click(object sender, EventArgs e)
        {
            ResetTagEvent();
        }
        private void treeViewTagSelector_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            SelectTagEvent();
        }
        private void buttonCursor_Click(object sender, EventArgs e)
        {
            TypeObjSelector = (int)TypeObjectEn.Cursor;
        }

        //Method dash project
        public Bitmap GetControlScreenshot(Control control)
        {
            // The bitmap has the control's full size, and the caller owns it.
            Bitmap screenshot = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(screenshot, control.ClientRectangle);
            return screenshot;
        }
        private void UpdateMousePositionLabels()
        {
            // Only a cursor strictly inside the panel updates the labels; on or beyond an edge
            // they keep their last values.
            if (panelDash.PointToClient(Control.MousePosition).X > 0 && panelDash.PointToClient(Control.MousePosition).X < panelDash.Size.Width &&
                panelDash.PointToClient(Control.MousePosition).Y > 0 && panelDash.PointToClient(Control.MousePosition).Y < panelDash.Size.Height)
            {
                Point Position = panelDash.PointToClient(Control.MousePosition);
                // Panel pixels are divided by ScreenScaleK to give unscaled project coordinates:
                // at scale 1.5, X = 300 shows 200.
                labelMouseX_Amount.Text = ((int)(Position.X / ScreenScaleK)).ToString();
                labelMouseY_Amount.Text = ((int)(Position.Y / ScreenScaleK)).ToString();
            }
        }
        private void buttonUndo_Click(object sender, EventArgs e)
        {
            ActionUndo();
        }

        private void buttonRedo_Click(object sender, EventArgs e)
        {
            ActionRedo();
        }

        private void tabControl_MouseHover(object sender, EventArgs e)
        {
        }
        //Relocate <TabControl>
        private void tabControl_MouseDown(object sender, MouseEventArgs e)
        {
            // The width is changed only when the cursor's form X equals the tab control's right
            // edge exactly; the new width is the cursor X measured inside the tab control.
            if (this.PointToClient(Control.MousePosition).X == tabControl.Right)
            {
                tabControl.Size = new Size(tabControl.PointToClient(Control.MousePosition).X, tabControl.Size.Height);
            }
        }
        private void tabControl_MouseEnter(object sender, EventArgs e)
        {
            if (this.PointToClient(Control.MousePosition).X == tabControl.Right)
            {
                tabControl.Cursor = Cursors.SizeWE;
            }
            else
            {
                tabControl.Cursor = Cursors.Default;
            }
        }

        private void buttonSettings_Click(object sender, EventArgs e)
        {
            openProjectSettings();
        }
        
        //DashPoint Grid Border
        private void panelDash_Paint(object sender, PaintEventArgs e)
        {
            // Painting draws through CreateGraphics rather than e.Graphics. The order clear, then
            // background image, then grid keeps the grid above the image.
            Graphics g = panelDash.CreateGraphics();
            g.Clear(panelDash.BackColor);
            g.Dispose();
            DrawPanelBackImage();
            DrawPanelDashGrid();
        }
        private void DrawPanelDashGrid()
        {
            if (GridActive)
            {
                Graphics g = panelDash.CreateGraphics();
                int k = 20;
                // The grid cell is 20 project pixels times the scale: a panel 800 wide at scale 1
                // gives nX = 40 lines spaced 800 / 40 = 20 apart. No line is drawn at the far
                // edge, and a panel narrower than one cell gets no lines.
                int nX = (int)((float)panelDash.Size.Width / (k * ScreenScaleK));
                int nY = (int)((float)panelDash.Size.Height / (k * ScreenScaleK));
                SolidBrush brush = new SolidBrush(InverseColor(panelDash.BackColor, 50));
                Pen pen = new Pen(brush, 0.1f);
                for (int i = 0; i < nX; i++) 
                {
                    // The spacing is recomputed from the real panel size, so the cells stretch
                    // slightly to fill the panel when the size is not an exact multiple of the
                    // cell.
                    int x = (int)(i * ((float)panelDash.Size.Width / nX));
                    Point p1 = new Point(x, 0);
                    Point p2 = new Point(x, panelDash.Size.Height);
                    g.DrawLine(pen, p1, p2);
                }
                for (int i = 0; i < nY; i++)
                {
                    int y = (int)(i * ((float)panelDash.Size.Height / nY));
                    Point p1 = new Point(0, y);
                    Point p2 = new Point(panelDash.Size.Width, y);
                    g.DrawLine(pen, p1, p2);
                }
                pen.Dispose(); brush.Dispose(); g.Dispose();
            }
        }
        private void GridChange()
        {
            // Both the menu item and the toolbar button show the action the next click performs,
            // not the current state.
            GridActive = !GridActive;
            if (GridActive)
            {
                GridVisibleStripMenuItem.Text = "Hide Grid";
                buttonGrid.Text = "Hide Grid";
            }
            else
            {
                GridVisibleStripMenuItem.Text = "Show Grid";
                buttonGrid.Text = "Show Grid";
            }
            // Invalidating raises panelDash_Paint, which redraws with or without the grid.
            panelDash.Invalidate();
        }
        private void buttonGrid_Click(object sender, EventArgs e)
        {
            GridChange();
        }
        private void DrawPanelBackImage()
        {
            Graphics g = panelDash.CreateGraphics();
            try
            {
                // The image is drawn only when parameter 6 reads exactly "true"; parameter 7 is
                // cast to an Image and stretched over the whole panel.
                if (ScreenList[ScreenSelectedInd].ScreenParametrValue[6].ToString() == "true")
                {
                    g.DrawImage((Image)ScreenList[ScreenSelectedInd].ScreenParametrValue[7], 0, 0, panelDash.Size.Width, panelDash.Size.Height);
                }
            }
            catch { }
            g.Dispose();
        }

        private void CloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A Yes/No box has no Cancel, so the editor always closes; Yes saves first.
            DialogResult dialogResult = MessageBox.Show("Save changes?", "Close ASCADA Editor", MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.Yes)
            {
                SaveProject();
                this.Close();
            }
            else if (dialogResult == DialogResult.No)
            {
                this.Close();
            }
        }

        private void panelProjectPage_Paint(object sender, PaintEventArgs e)
        {
            DrawPanelDashPageBackground();
        }
        private void DrawPanelDashPageBackground()
        {
            Graphics g = panelProjectPage.CreateGraphics();
            Rectangle cell = new Rectangle(new Point(0,0), panelProjectPage.Size);
            // The gradient runs over twice the form's height, so the page shows about the first
            // half of the blend from MainBackColor toward MidnightBlue.
            Brush brush = new LinearGradientBrush(new Point(0, 0), new Point(0, Height * 2) , MainBackColor, Color.MidnightBlue);
            g.FillRectangle(brush, cell);
            brush.Dispose(); g.Dispose();
        }

        private void ShowLoadBanner()
        {
            // The banner is placed at the editor's top-left corner before it is shown.
            loadBannerForm.Left = this.Left;
            loadBannerForm.Top = this.Top;
            loadBannerForm.Show();
        }
        private void HideLoadBanner()
        {
            loadBannerForm.Close();
        }

        private void aboutASCADAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form aboutForm = new AboutASCADA();
            // The About form uses a manual start position, so these coordinates put it at the
            // editor's top-left corner; it opens non-modal.
            aboutForm.Left = this.Left;
            aboutForm.Top = this.Top;
            aboutForm.Show();
        }

        private void labelReady_Click(object sender, EventArgs e)
        {

        }

        private void labelProcess_Click(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void scaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Scale_UP();
        }

        private void screenScaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Scale_DOWN();
        }

        private void toolStripMenuSettings_Click(object sender, EventArgs e)
        {
            openProjectSettings();
        }

        private void comboBoxSelectedObject_MouseClick(object sender, MouseEventArgs e)
        {
            
        }

        private void comboBoxSelectedObject_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DashObjList.Count > 0)
            {
                // Combo item i selects DashObjList[i], so the combo must list the objects in
                // DashObjList order.
                DashObj_Select(DashObjList[comboBoxSelectedObject.SelectedIndex]);
            }
        }
        private void textBoxProjectName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The name change is recorded as an undoable action only when Enter is pressed.
                ActionNew();
                labelReady.Text = "Project description was chanched";
            }
        }
        //Device Connected
        private void buttonNewDevice_Click(object sender, EventArgs e)
        {
            NewDevice();
        }
        private void buttonDeleteDevice_Click(object sender, EventArgs e)
        {
            DeleteDevice();
        }
        private void buttonAcceptDeviceProp_Click(object sender, EventArgs e)
        {
            AcceptDeviceProperties();
        }
        private void buttonAddChainedTag_Click(object sender, EventArgs e)
        {
            // ShowDeviceUnitProperty takes "New" for an empty form or a row index as text for an
            // existing chained tag.
            ShowDeviceUnitProperty("New");
            panelAddChainedTag.Visible = true;
        }
        private void buttonAddChainedT_Click(object sender, EventArgs e)
        {
            AddChainedTag();
        }
        private void buttonCancelChainedTag_Click(object sender, EventArgs e)
        {
            panelAddChainedTag.Visible = false;
        }
        private void buttonDeleteChainTag_Click(object sender, EventArgs e)
        {
            DeleteChainedTag();
        }
        private void buttonEquals_Click(object sender, EventArgs e)
        {
            LimitsUnitEqualLimitTag();
        }
        private void buttonEditChainedTag_Click(object sender, EventArgs e)
        {
            string chainedTagRow = dataGridViewChainedTags.CurrentCell.RowIndex.ToString();
            // The selected row is kept in DeviceVarSelectedInd and also passed as text to open
            // that tag for editing.
            DeviceVarSelectedInd = dataGridViewChainedTags.CurrentCell.RowIndex;
            ShowDeviceUnitProperty(chainedTagRow);
            panelAddChainedTag.Visible = true;
        }
        private void comboBoxComPortRTU_MouseClick(object sender, MouseEventArgs e)
        {
            // The port list is rescanned on every click, so it shows the ports present at that
            // moment.
            SerialScanRTU();
        }

        private void comboBoxProtocolType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Protocol 0 uses the serial port and baud rate fields. Any other protocol hides them
            // and fills the address box with a default IP address, replacing what was typed.
            if (comboBoxProtocolType.SelectedIndex == 0)
            {
                comboBoxComPortRTU.Visible = true;
                labelComPortRTU.Visible = true;
                labelBaudrateRTU.Visible = true;
                textBoxBaudrateRTU.Visible = true;
            }
            else
            {
                comboBoxComPortRTU.Visible = false;
                labelComPortRTU.Visible = false;
                labelBaudrateRTU.Visible = false;
                textBoxBaudrateRTU.Visible = false;
                textBoxDeviceAddress.Text = "192.168.1.1";
            }
        }
        private void comboBoxPullOnePack_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With option 0 the IO type is chosen freely; with any other option the register count
            // and Modbus command are shown, and the command fixes the IO type.
            if (comboBoxPullOnePack.SelectedIndex == 0)
            {
                textBoxRegisters.Visible = false;
                labelRegistersN.Visible = false ;
                comboBoxModbusCommand.Visible = false;
                labelCommand.Visible = false ;
                comboBoxIOType.Enabled = true;
            }
            else
            {
                textBoxRegisters.Visible = true ;
                labelRegistersN.Visible = true ;
                comboBoxModbusCommand.Visible = true ;
                labelCommand.Visible = true ;
                comboBoxIOType.Enabled = false;
            }
        }

        private void comboBoxModbusCommand_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Read functions 0x01 to 0x04 give IO type 0, and write functions 0x05, 0x06, 0x0F and
            // 0x10 give IO type 1. The item text must match exactly, or the IO type is left as it
            // was.
            switch (comboBoxModbusCommand.SelectedItem.ToString())
            {
                case "(0x01) Read Coil Status":
                    comboBoxIOType.SelectedIndex = 0;
                    break;
                case "(0x02) Read Input Status":
                    comboBoxIOType.SelectedIndex = 0;
                    break;
                
                case "(0x03) Read Holding Registers":
                    comboBoxIOType.SelectedIndex = 0;
                    break;
                case "(0x04) Read Input Registers":      
                    comboBoxIOType.SelectedIndex = 0;
                    break;
                
                case "(0x05) Write Single Coil":
                    comboBoxIOType.SelectedIndex = 1;
                    break;
                case "(0x06) Write Single Register":
                    comboBoxIOType.SelectedIndex = 1;
                    break;
                case "(0x0F) Write Multiple Coils":
                    comboBoxIOType.SelectedIndex = 1;
                    break;
                case "(0x10) Write Multiple Registers":
                    comboBoxIOType.SelectedIndex = 1;
                    break;
            }
        }

        //Faceplate management
        public void FaceplateLabelUpdate()
        {
            // The old labels and pictures are released, then the labels' fonts.
            while (tableLayoutPanelFaceplate.Controls.Count > 0) tableLayoutPanelFaceplate.Controls[0].Dispose();
            // Disposing a control also removes it from the panel, so the loop ends when the panel
            // is empty; the fonts were made per label here and are released separately.
            foreach (Label old in FaceplateLabelList) old.Font.Dispose();
            tableLayoutPanelFaceplate.Controls.Clear();
            FaceplateLabelList.Clear();
            FaceplatePictureBoxList.Clear();
            for (int i = 0; i < FaceplateIndex; i++)
            {
                PictureBox pictureBox = new PictureBox();
                pictureBox.Image = FaceplateList[i].PreviewImage;
                pictureBox.Size = new Size(60, 60);
                pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                pictureBox.Cursor = Cursors.SizeAll;
                pictureBox.BorderStyle = BorderStyle.FixedSingle;
                Label label = new Label();
                label.Dock = DockStyle.Fill;
                label.Text = FaceplateList[i].FaceplateParametrValue[0].ToString();
                label.Font = new Font("Century Gothic", 10, FontStyle.Bold);
                label.Cursor = Cursors.Hand;
                // Each faceplate takes table row i, with its preview in column 0 and its name in
                // column 1; the picture and label lists keep the same order, so IndexOf on either
                // gives the faceplate position.
                tableLayoutPanelFaceplate.Controls.Add(pictureBox, 0, i);
                tableLayoutPanelFaceplate.Controls.Add(label, 1, i);
                FaceplatePictureBoxList.Add(pictureBox);
                FaceplateLabelList.Add(label);
                //Control events
                label.MouseClick += FaceplateLabel__MouseClick;
                label.MouseDoubleClick += FaceplateLabel__MouseDoubleClick;
                pictureBox.MouseDown += Faceplate__MouseDown;
                // Parameter 1 is rewritten with the row position, so after a deletion the
                // remaining faceplates are renumbered from 0.
                FaceplateList[i].FaceplateParametrValue[1] = i;
                if (FaceplateSelectedInd == i)
                {
                    label.BackColor = Color.LightSkyBlue;
                }
            }
        }

        //Faceplate image mouse down
        private void Faceplate__MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox buf = (PictureBox)sender;
            // The pressed picture's list position becomes the selected faceplate.
            FaceplateSelectedInd = FaceplatePictureBoxList.IndexOf(buf);
            FaceplatesSelectOff();
            // Dragging starts only when a screen exists; the 50x50 ghost image is centred on the
            // cursor in form coordinates.
            if (ScreenIndex > 0)
            {
                FaceplateAddPictureBox.Image = FaceplateList[FaceplateSelectedInd].PreviewImage;
                FaceplateAddPictureBox.Size = new Size(50, 50);
                Point location = this.PointToClient(Control.MousePosition);
                FaceplateAddPictureBox.Location = new Point(location.X - FaceplateAddPictureBox.Size.Width / 2, location.Y - FaceplateAddPictureBox.Size.Height / 2);
                FaceplateAddPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                FaceplateAddPictureBox.Cursor = Cursors.SizeAll;
                this.Controls.Add(FaceplateAddPictureBox);
                FaceplateAddPictureBox.BringToFront();
                // Move and up handlers go on the pressed picture, which keeps receiving mouse
                // events while the button is held, even over the panel.
                buf.MouseMove += new MouseEventHandler(FaceplateLocal__MouseMove);
                buf.MouseUp += new MouseEventHandler(FaceplateLocal__MouseUp);
            }
        }
        private void FaceplateLocal__MouseMove(object sender, MouseEventArgs e)
        {
            Point location = this.PointToClient(Control.MousePosition);
            // During the move the ghost's top-left corner follows the cursor instead of staying
            // centred.
            FaceplateAddPictureBox.Location = location;
        }
        private void FaceplateLocal__MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox buf = (PictureBox)sender;
            this.Controls.Remove(FaceplateAddPictureBox);
            // A drop strictly inside panelDash creates a faceplate instance at the drop point; a
            // drop elsewhere only removes the ghost.
            if (panelDash.PointToClient(Control.MousePosition).X > 0 && panelDash.PointToClient(Control.MousePosition).X < panelDash.Size.Width &&
                panelDash.PointToClient(Control.MousePosition).Y > 0 && panelDash.PointToClient(Control.MousePosition).Y < panelDash.Size.Height)
            {
                TypeObjSelector = (int)TypeObjectEn.Faceplate;
                DashObjConveer("New", panelDash.PointToClient(Control.MousePosition), null);
                ReSizerHide();
            }
            // The handlers are detached so that the next press adds them exactly once.
            buf.MouseMove -= FaceplateLocal__MouseMove;
            buf.MouseUp -= FaceplateLocal__MouseUp;
        }
        private void FaceplateLabel__MouseClick(object sender, MouseEventArgs e)
        {
            Label buf = (Label)sender;
            FaceplateSelectedInd = FaceplateLabelList.IndexOf(buf);
            FaceplatesSelectOff();
            buf.BackColor = Color.LightSkyBlue;
            // A label click selects the faceplate, highlights it and gives the label an
            // edit/delete menu.
            ContextMenuStrip contextMenuStrip = ContextMenuWith(new ToolStripMenuItem[] { editMenuItem, deleteMenuItem });
            buf.ContextMenuStrip = contextMenuStrip;
            buf.ContextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(ContextMenuStripFaceplate_ItemClicked);
        }
        private void FaceplateLabel__MouseDoubleClick(object sender, MouseEventArgs e)
        {
            FaceplatesStartEditSelected();
        }
        private void ContextMenuStripFaceplate_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == editMenuItem)
            {
                FaceplatesStartEditSelected();
            }
            if (e.ClickedItem == deleteMenuItem)
            {
                FaceplatesDeleteSelected();
            }
        }
        public void FaceplatesStartEditSelected()
        {
            // The selection is cleared and FaceplateEditing is set before the panel is redrawn and
            // the properties are shown, so both run in faceplate-editing state. The properties are
            // then copied to the rollback buffer.
            panelFaceplate.Visible = false;
            DisposeSelectBorder();
            SelectedDashObjList.Clear();
            SelectedDashObjStartPointList.Clear();
            ScreensSelectOff();
            FaceplateEditing = true;
            DashObjShowOnPanelDash();
            FaceplatePropertyShow(FaceplateSelectedInd);
            FaceplatePropertyToBuffer();
            panelSelectTag.Visible = false;
        }
        public void FaceplatesDeleteSelected() 
        {
            List<DashObj> KeptDashObjList = new List<DashObj>();
            foreach (DashObj buf in DashObjList)
            {
                // Member widgets and instances of the deleted faceplate are taken off the panel
                // and left out of the kept list.
                if (buf.FaceplateIndex == FaceplateSelectedInd && (buf.OnFaceplate ==true || buf.TypeObject == TypeObjectEn.Faceplate))
                {
                     panelDash.Controls.Remove(buf);
                }
                else 
                {
                    // Later faceplates move down one place, so their widgets' indices drop by one:
                    // deleting faceplate 1 of 0, 1, 2 turns widgets of faceplate 2 into 1.
                    if(buf.FaceplateIndex>FaceplateSelectedInd)
                    {
                        buf.FaceplateIndex = buf.FaceplateIndex - 1;
                        KeptDashObjList.Add(buf);
                    }
                    else
                    {
                        KeptDashObjList.Add(buf);
                    }
                }
            }
            foreach (DashObj buf in KeptDashObjList)
            {
                if (buf.TypeObject == TypeObjectEn.Faceplate)
                {
                    FaceplateObj faceplateObj = (FaceplateObj)buf;
                    // Instances pick up the shifted index as their FaceplateVersion, so they still
                    // point at the same faceplate after RemoveAt.
                    faceplateObj.FaceplateVersion = faceplateObj.FaceplateIndex;
                }
            }
            // DashObjIndex is set from the kept list's size before the list is replaced and
            // reindexed.
            DashObjIndex = KeptDashObjList.Count;
            DashObjList = KeptDashObjList;
            DashObjIndexUpdate();
            ComponentLabelUpdate();
            FaceplateList.RemoveAt(FaceplateSelectedInd);
            FaceplateIndex--;
            // The selection resets to 0, and the label rebuild renumbers parameter 1 for every
            // remaining faceplate.
            FaceplateSelectedInd = 0;
            FaceplateLabelUpdate();
            ActionNew();
            labelReady.Text = "Faceplate delete";
        }
        public void FaceplatesSelectOff()
        {
            foreach (Label label in FaceplateLabelList)
            {
                label.BackColor = MainBackColor;
            }
        }
        public void FaceplateAdd(string Name, int Width, int Height,Color BackColor)
        {
            // A faceplate is created only once a screen exists. Its parameters are 0 name, 1
            // index, 2 width, 3 height and 4 back colour, and the index equals FaceplateIndex
            // before the increment, which is its list position.
            if (ScreenIndex > 0)
            {
                Faceplate faceplate = new Faceplate();
                faceplate.FaceplateParametrValue[0] = Name;
                faceplate.FaceplateParametrValue[1] = FaceplateIndex;
                faceplate.FaceplateParametrValue[2] = Width;
                faceplate.FaceplateParametrValue[3] = Height;
                faceplate.FaceplateParametrValue[4] = BackColor;
                faceplate.BackgroundColor = BackColor;
                FaceplateList.Add(faceplate);
                FaceplateIndex++;
                FaceplateLabelUpdate();
                ActionNew();
                labelReady.Text = "Created new faceplate";
            }
        }
        private void FaceplatePropertyShow(int FaceplateN_)
        {
            panelFaceplateProperty.Visible = true;
            panelScreenProperty.Visible = false;
            dataGridViewFaceplateSettings.Rows.Clear();
            for (int i = 0; i < FaceplatePropertyN; i++)
            {
                // One grid row per parameter, name in column 0 and value in column 1.
                dataGridViewFaceplateSettings.Rows.Add(FaceplateList[FaceplateN_].FaceplateParametrName[i], FaceplateList[FaceplateN_].FaceplateParametrValue[i]);
            }
            // The last row is the colour row: it shows the colour as the cell background with
            // empty text.
            dataGridViewFaceplateSettings[1, FaceplatePropertyN - 1].Style.BackColor = FaceplateList[FaceplateN_].BackgroundColor;
            dataGridViewFaceplateSettings[1, FaceplatePropertyN - 1].Value = "";
            FaceplatePanelDashUpdate();
        }

        private void FaceplatePropertyToBuffer()
        {
            // The buffer holds the last values that were accepted, for FaceplatePropertyFromBuffer
            // to restore.
            FaceplateParametrValueBuffer.Clear();
            for (int i = 0; i < FaceplatePropertyN; i++)
            {
                FaceplateParametrValueBuffer.Add(FaceplateList[FaceplateSelectedInd].FaceplateParametrValue[i]);
            }
        }
        private void FaceplatePropertyFromBuffer()
        {
            for (int i = 0; i < FaceplatePropertyN; i++)
            {
                FaceplateList[FaceplateSelectedInd].FaceplateParametrValue[i] = FaceplateParametrValueBuffer[i];
            }
            // The restored values are shown again, which also resizes the panel to the restored
            // width and height.
            FaceplatePropertyShow(FaceplateSelectedInd);
        }
        private void dataGridViewFaceplateSettings_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                for (int i = 0; i < FaceplatePropertyN; i++)
                {
                    // Every value is read back from the grid, then the panel update parses width
                    // and height. A non-integer such as "abc" throws, and the catch restores the
                    // buffered values.
                    FaceplateList[FaceplateSelectedInd].FaceplateParametrValue[i] = dataGridViewFaceplateSettings[1, i].Value;
                }
                FaceplatePanelDashUpdate();
                FaceplateLabelUpdate();
                // The buffer is refreshed only after the update has succeeded.
                FaceplatePropertyToBuffer();
                // The preview is taken from panelDash, so it is refreshed only while the panel is
                // showing the faceplate.
                if (FaceplateEditing)
                {
                    FaceplatePriviewUpdate();
                }
                ActionNew();
                labelReady.Text = "Faceplate property changed";
            }
            catch
            {
                MessageBox.Show("Enter value is not corrected!");
                FaceplatePropertyFromBuffer();
            }
        }
        private void dataGridViewFaceplateSettings_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only a double click on the colour row's value cell opens the colour dialog, which
            // starts from the panel's current colour.
            if (e.ColumnIndex == 1 && e.RowIndex == FaceplatePropertyN - 1)
            {
                ColorDialog colorDialog = new ColorDialog();
                colorDialog.Color = panelDash.BackColor;
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    // The chosen colour is written to the panel, the last parameter, the grid cell
                    // and BackgroundColor, so all four agree.
                    panelDash.BackColor = colorDialog.Color;
                    FaceplateList[FaceplateSelectedInd].FaceplateParametrValue[FaceplatePropertyN - 1] = colorDialog.Color;
                    dataGridViewFaceplateSettings[1, FaceplatePropertyN - 1].Style.BackColor = panelDash.BackColor;
                    FaceplateList[FaceplateSelectedInd].BackgroundColor = panelDash.BackColor;
                    FaceplatePanelDashUpdate();
                    if (FaceplateEditing)
                    {
                        FaceplatePriviewUpdate();
                    }
                }
            }
        }
        private void FaceplatePanelDashUpdate()
        {
            // With no faceplates this does nothing. Otherwise the panel is centred and sized to
            // the faceplate times the scale: 100x100 at scale 1.5 gives 150x150.
            if (FaceplateIndex > 0)
            {
                int faceplateWidth = int.Parse(FaceplateList[FaceplateSelectedInd].FaceplateParametrValue[2].ToString());
                int faceplateHeight = int.Parse(FaceplateList[FaceplateSelectedInd].FaceplateParametrValue[3].ToString());
                panelDashLocationCentre(new Size((int)(faceplateWidth * ScreenScaleK), (int)(faceplateHeight * ScreenScaleK)));
                panelDash.Size = new Size((int)(faceplateWidth * ScreenScaleK), (int)(faceplateHeight * ScreenScaleK));
                panelDash.BackColor = FaceplateList[FaceplateSelectedInd].BackgroundColor;
                ScreenEditPage.Text = "<" + FaceplateList[FaceplateSelectedInd].FaceplateParametrValue[0] + "> Edit";
                ReSizerHide();
            }
        }
        private void FaceplateDashObjListUpdate()
        {
            foreach (DashObj dashObj in DashObjList)
            {
                if (dashObj.TypeObject == TypeObjectEn.Faceplate)
                {
                    FaceplateObj buf = (FaceplateObj)dashObj;
                    List<int> listIndex = new List<int>();
                    // The faceplate's member list is reordered by each member's current index in
                    // the panel's control collection, and index 0 is the frontmost control.
                    foreach (DashObj dashObj1 in FaceplateList[buf.FaceplateVersion].DashObjList)
                    {
                        listIndex.Add(panelDash.Controls.IndexOf(dashObj1));
                    }
                    listIndex.Sort();
                    FaceplateList[buf.FaceplateVersion].DashObjList.Clear();
                    foreach (int ind in listIndex)
                    {
                        FaceplateList[buf.FaceplateVersion].DashObjList.Add((DashObj)panelDash.Controls[ind]);
                    }
                    // The instance shares the faceplate's list object rather than a copy, and
                    // takes its colour and its size times the scale.
                    buf.DashObjList = FaceplateList[buf.FaceplateVersion].DashObjList;
                    buf.BackColor = FaceplateList[buf.FaceplateVersion].BackgroundColor;
                    int faceplateWidth = int.Parse(FaceplateList[buf.FaceplateVersion].FaceplateParametrValue[2].ToString());
                    int faceplateHeight = int.Parse(FaceplateList[buf.FaceplateVersion].FaceplateParametrValue[3].ToString());
                    buf.Size = new Size((int)(faceplateWidth * ScreenScaleK), (int)(faceplateHeight * ScreenScaleK));
                }
            }
        }
        private void FaceplatePriviewUpdate()
        {
            // The panel's current image becomes the faceplate preview, and the labels are rebuilt
            // to show it.
            FaceplateList[FaceplateSelectedInd].PreviewImage = GetControlScreenshot(panelDash);
            FaceplateLabelUpdate();
        }

        private void buttonNewFaceplate_Click(object sender, EventArgs e)
        {
            panelNewFaceplate.Visible = true;
            panelNewScreen.Visible = false;
            // The new-faceplate panel is centred on the project page and filled with defaults:
            // 100x100 with a black background.
            panelNewFaceplate.Location = new Point(panelProjectPage.Size.Width / 2 - panelNewFaceplate.Size.Width / 2, panelProjectPage.Size.Height / 2 - panelNewFaceplate.Size.Height / 2);
            textBoxNewFaceplateName.Text = "Default Faceplate";
            textBoxNewFaceplateWidth.Text = "100";
            textBoxNewFaceplateHeight.Text = "100";
            pictureBoxNewFaceplateBackcolor.BackColor = Color.Black;
            // Removing the handler before adding it keeps exactly one subscription however often
            // the panel is opened.
            pictureBoxNewFaceplateBackcolor.MouseClick -= pictureBoxNewFaceplateBackcolor_MouseClick;
            pictureBoxNewFaceplateBackcolor.MouseClick += new MouseEventHandler(pictureBoxNewFaceplateBackcolor_MouseClick);
        }
        private void pictureBoxNewFaceplateBackcolor_MouseClick(object sender, MouseEventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = pictureBoxNewFaceplateBackcolor.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                pictureBoxNewFaceplateBackcolor.BackColor = colorDialog.Color;
            }
        }
        private void buttonAddNewFaceplate_Click(object sender, EventArgs e)
        {
            try
            {
                int width = int.Parse(textBoxNewFaceplateWidth.Text);
                int height = int.Parse(textBoxNewFaceplateHeight.Text);
                // Width and height must both be at least 10; a value that does not parse gets the
                // same message from the catch.
                if (width >= 10 && height >= 10)
                {
                    FaceplateAdd(textBoxNewFaceplateName.Text, width, height, pictureBoxNewFaceplateBackcolor.BackColor);
                }
                else
                {
                    MessageBox.Show("Enter properties is not corrected!");
                }
            }
            catch
            {
                MessageBox.Show("Enter properties is not corrected!");
            }
        }
        private void buttonCancelNewFaceplate_Click(object sender, EventArgs e)
        {
            panelNewFaceplate.Visible = false;
        }

        public void ReSizer_Init()
        {
            ReSizer.SizeMode = PictureBoxSizeMode.StretchImage;
            ReSizer.Size = new Size(10, 10);
            ReSizerHide();
            ReSizer.Cursor = Cursors.SizeNWSE;
            // A relative path is resolved against the process's current directory.
            ReSizer.Image = Image.FromFile("Images/Icons/ReSizer.png"); 
            // The handle is a child of panelDash, so it moves with the panel and is brought in
            // front of the widgets.
            panelDash.Controls.Add(ReSizer);
            ReSizer.BringToFront();
            ReSizer.MouseDown += new MouseEventHandler(ReSizer_MouseDown);
        }
        private void ReSizerHide()
        {
            // At (-20, -20) the 10x10 handle lies wholly outside the panel, which hides it without
            // changing Visible.
            ReSizer.Location = new Point(-20, -20);
        }

        private void ReSizer_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox buf = (PictureBox)sender;
            // The selected object's size is saved before the drag begins.
            ReSizerBuffer=DashObjList[DashObjSelectedInd].Size;
            // The drag handlers go on the handle itself, which keeps receiving mouse events while
            // the button is held.
            buf.MouseMove +=new MouseEventHandler(ReSizerLocal_MouseMove);
            buf.MouseUp += new MouseEventHandler(ReSizerLocal_MouseUp);
        }
    }
}
