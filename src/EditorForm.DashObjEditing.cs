/*
 * Edits the dashboard objects held in DashObjList and shown on panelDash. It fills the settings
 * grid from the selected object, DashObjList[DashObjSelectedInd], and writes edited cells back. It
 * also drags one or several objects with the mouse, changes their z-order, deletes, copies and
 * pastes them, and captures the panel behind an object as its background image. Grid rows follow a
 * fixed layout: common values from row 0, extra values from row NumOfParametrs - 1, then colour
 * rows, then Tag and ID rows. Positions and sizes are stored unscaled in ParametrValue[0..3] and
 * multiplied by ScreenScaleK to place the controls, and most edits end with a call to ActionNew.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

namespace DashSett
{
    public partial class EditorForm : Form
    {
        void ShowDashObjParametrs()
        {
            // Alarm sounds, CSV loggers and property changers use a shorter grid drawn by
            // ShowComponentParametrs; dataGridViewSettings_CellEndEdit uses the same type test to
            // read that layout back.
            if ((DashObjList[DashObjSelectedInd].TypeObject == TypeObjectEn.AlarmSound) || 
                (DashObjList[DashObjSelectedInd].TypeObject == TypeObjectEn.DataLoggerCSV)|| 
                (DashObjList[DashObjSelectedInd].TypeObject == TypeObjectEn.PropertyChanger))
            {
                ShowComponentParametrs();
                return;
            }
            // The grid is rebuilt from scratch, so row numbers below are fixed positions: common
            // values fill rows 0 to NumOfParametrs - 2, and the last common value gets no row.
            dataGridViewSettings.Rows.Clear();
            for (int i = 0; i < NumOfParametrs - 1; i++)
            {
                // Bool values are shown as a two-item combo box; a stored value that is neither
                // "true" nor "false" leaves the cell empty.
                if (DashObjList[DashObjSelectedInd].TypeParametr[i] == TypeParametrEn.Bool)
                {
                    dataGridViewSettings.Rows.Add(DashObjList[DashObjSelectedInd].ParametrName[i]);
                    DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                    cell.FlatStyle = FlatStyle.Flat;
                    cell.Items.Add("true");
                    cell.Items.Add("false");
                    if (DashObjList[DashObjSelectedInd].ParametrValue[i].ToString() == "true") cell.Value = "true";
                    if (DashObjList[DashObjSelectedInd].ParametrValue[i].ToString() == "false") cell.Value = "false";
                    // Column 1 of row i can be replaced here because rows are added in step with
                    // i, so the row just added has index i.
                    dataGridViewSettings[1, i] = cell;
                }
                else dataGridViewSettings.Rows.Add(new object[]{
                DashObjList[DashObjSelectedInd].ParametrName[i],
                DashObjList[DashObjSelectedInd].ParametrValue[i]});
            }
            // Row 5 shows the layer, which equals the control's child index on panelDash; only the
            // layer menu commands change it, and their int casts rely on it staying the int stored
            // by DashObjSetLayerParametr.
            dataGridViewSettings[1, 5].ReadOnly = true;
            // Extra value i lands on row NumOfParametrs - 1 + i; CellEndEdit, the double-click
            // handler and the buffer methods all use this same offset.
            for (int i = 0; i < DashObjList[DashObjSelectedInd].NumOfExtraParamtrs; i++)
            {
                if (DashObjList[DashObjSelectedInd].TypeExtraParametr[i] == TypeParametrEn.Bool)
                {
                    dataGridViewSettings.Rows.Add(DashObjList[DashObjSelectedInd].ExtraParametrName[i]);
                    DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                    cell.FlatStyle = FlatStyle.Flat;
                    cell.Items.Add("true");
                    cell.Items.Add("false");
                    if (DashObjList[DashObjSelectedInd].ExtraParametrValue[i].ToString() == "true") cell.Value = "true";
                    if (DashObjList[DashObjSelectedInd].ExtraParametrValue[i].ToString() == "false") cell.Value = "false";
                    dataGridViewSettings[1, NumOfParametrs - 1 + i] = cell;
                }
                else if (DashObjList[DashObjSelectedInd].TypeExtraParametr[i] == TypeParametrEn.Image)
                {
                    dataGridViewSettings.Rows.Add(DashObjList[DashObjSelectedInd].ExtraParametrName[i],
                    DashObjList[DashObjSelectedInd].ExtraParametrValue[i]);
                    DataGridViewImageCell cellImage = new DataGridViewImageCell();
                    // With no image, the row keeps the plain cell created by Rows.Add, holding
                    // null.
                    if (DashObjList[DashObjSelectedInd].ExtraParametrValue[i] != null)
                    {
                        cellImage.Value = (Image)DashObjList[DashObjSelectedInd].ExtraParametrValue[i];
                        dataGridViewSettings[1, NumOfParametrs - 1 + i] = cellImage;
                    }
                }
                else
                {
                    dataGridViewSettings.Rows.Add(new object[]{
                    DashObjList[DashObjSelectedInd].ExtraParametrName[i],
                    DashObjList[DashObjSelectedInd].ExtraParametrValue[i]});
                }
            }
            // Colour rows hold no text; the colour is shown as the cell's back colour and is
            // changed by double-clicking rather than by typing.
            for (int i = 0; i < DashObjList[DashObjSelectedInd].NumOfColorParamtrs; i++)
            {
                dataGridViewSettings.Rows.Add(new object[]{
                DashObjList[DashObjSelectedInd].ColorParametrName[i],
                "",});
                int row = NumOfParametrs - 1 + DashObjList[DashObjSelectedInd].NumOfExtraParamtrs + i;
                dataGridViewSettings[1, row].Style.BackColor = DashObjList[DashObjSelectedInd].ColorParametrValue[i];
            }

            //show tag
            if (DashObjList[DashObjSelectedInd].TagUses && DashObjList[DashObjSelectedInd].TagSelected)
            {
                // Scans every tag group for the tag whose first value matches TagID; break leaves
                // only the inner loop, so later groups are still scanned and a later match
                // replaces the indices.
                int iG = 0, iTag = 0;
                for (int i = 0; i < TagGroupIndex; i++)
                    for (int j = 0; j < TagGroupList[i].TagIndex; j++)
                    {
                        if (TagGroupList[i].TagList[j].TagParametrValue[0].ToString() == DashObjList[DashObjSelectedInd].TagID.ToString())
                        {
                            iG = i; iTag = j;
                            break;
                        }
                    }
                dataGridViewSettings.Rows.Add(new object[]{
                "Tag",
                TagGroupList[iG].TagList[iTag].TagParametrValue[1].ToString()});
            }
            // A tag-using object with no tag chosen yet shows "..." as a placeholder.
            if (DashObjList[DashObjSelectedInd].TagUses && !DashObjList[DashObjSelectedInd].TagSelected)
            {
                dataGridViewSettings.Rows.Add(new object[]{
                "Tag",
                "..."});
            }
            // The ID row shows ObjectIndex, which DashObjIndexUpdate keeps equal to the object's
            // position in DashObjList.
            dataGridViewSettings.Rows.Add(new object[]{
            "ID",
            DashObjList[DashObjSelectedInd].ObjectIndex});
        }
        /// <summary>
        /// Clears the selection flag on every object and repaints each one so its border
        /// disappears; the selection lists are left untouched.
        /// </summary>
        void DisposeSelectBorder()
        {
            foreach (DashObj control in DashObjList)
            {
                control.ObjectSelected = false;
                control.Invalidate();
            }
        }

        #region DashObjDrag
        /// <summary>
        /// Runs only while subscribed; DashObj_MouseUp unsubscribes it together with itself.
        /// </summary>
        private void DashObj_MouseMove(object sender, MouseEventArgs e)
        {
            DashObj dashObjLocal = (DashObj)sender;
            Point cursorPosition = panelDash.PointToClient(Control.MousePosition);
            // cursorFront is where the object's top-left corner would go: the cursor position on
            // the panel minus the offset at which the object was grabbed.
            int cursorFrontX = cursorPosition.X - MousePosIntoObject.X;
            int cursorFrontY = cursorPosition.Y - MousePosIntoObject.Y;
            Point setPosition;
            int x, y;

            //set single object
            if (SelectedDashObjList.Count < 2 && (Math.Abs(cursorFrontX - dashObjLocal.Location.X) > 3 || Math.Abs(cursorFrontY - dashObjLocal.Location.Y) > 3))
            {
                // A single object moves only once the target is more than 3 pixels from its
                // current location on either axis, so small cursor jitter does not move it.
                setPosition = new Point(cursorPosition.X - MousePosIntoObject.X, cursorPosition.Y - MousePosIntoObject.Y);
                // Faceplates get no resize handle; for other objects the handle sits 2 pixels
                // beyond the bottom-right corner.
                if (dashObjLocal.TypeObject == TypeObjectEn.Faceplate) ReSizerHide();
                else ReSizer.Location = new Point(setPosition.X + dashObjLocal.Size.Width + 2, setPosition.Y + dashObjLocal.Size.Height + 2);
                // Stored coordinates are unscaled and truncated: with ScreenScaleK 2 and a target
                // X of 101, ParametrValue[0] becomes 50.
                dashObjLocal.ParametrValue[0] = (int)(setPosition.X / ScreenScaleK);
                dashObjLocal.ParametrValue[1] = (int)(setPosition.Y / ScreenScaleK);
                dataGridViewSettings[1, 0].Value = dashObjLocal.ParametrValue[0];
                dataGridViewSettings[1, 1].Value = dashObjLocal.ParametrValue[1];
                x = int.Parse(dashObjLocal.ParametrValue[0].ToString());
                y = int.Parse(dashObjLocal.ParametrValue[1].ToString());
                // Placing the control from the stored ints snaps it to the scale grid; in the
                // example above Location.X becomes 100, not 101.
                dashObjLocal.Location = new Point((int)(x * ScreenScaleK), (int)(y * ScreenScaleK));
            }

            //set multi objects
            if (SelectedDashObjList.Count > 1 && SelectedDashObjList.Contains(dashObjLocal))
            {
                // Each selected object moves from its entry in SelectedDashObjStartPointList by
                // the cursor's travel since CursorBorderStartBorder, so the group keeps its
                // layout. The list must hold one point per selected object in the same order, as
                // SelectedDashObjUpdatePointList builds it. The grid is not updated during a group
                // drag.
                int i = 0;
                foreach (DashObj div in SelectedDashObjList)
                {
                    setPosition = new Point(SelectedDashObjStartPointList[i].X + cursorPosition.X - CursorBorderStartBorder.X - MousePosIntoObject.X,
                    SelectedDashObjStartPointList[i].Y + cursorPosition.Y - CursorBorderStartBorder.Y - MousePosIntoObject.Y);
                    div.ParametrValue[0] = (int)(setPosition.X / ScreenScaleK);
                    div.ParametrValue[1] = (int)(setPosition.Y / ScreenScaleK);
                    x = int.Parse(div.ParametrValue[0].ToString());
                    y = int.Parse(div.ParametrValue[1].ToString());
                    div.Location = new Point((int)(x * ScreenScaleK), (int)(y * ScreenScaleK));
                    i++;
                }
            }
        }
        private void DashObj_MouseUp(object sender, MouseEventArgs e)
        {
            DashObj dashObjLocal = (DashObj)sender;
            // After a group drag the start points are reset to the new locations, so the next drag
            // starts from here.
            if (SelectedDashObjList.Count > 1) SelectedDashObjUpdatePointList();
            if (!FaceplateEditing) ScreenPriviewUpdate();
            else FaceplatePriviewUpdate();
            // Unsubscribing ends the drag: later mouse moves leave the object in place until the
            // handlers are added again.
            dashObjLocal.MouseMove -= new MouseEventHandler(DashObj_MouseMove);
            dashObjLocal.MouseUp -= new MouseEventHandler(DashObj_MouseUp);
            // An object whose crop flag in ParametrValue[6] is set has its background recaptured
            // at the new place; lines are excluded.
            if (dashObjLocal.ParametrValue[6].ToString() == "true" && dashObjLocal.TypeObject != TypeObjectEn.Line)
                DashObjCropImageBackground(dashObjLocal);
            ActionNew();
        }
        private void SelectedDashObjUpdatePointList()
        {
            SelectedDashObjStartPointList.Clear();
            foreach (DashObj dashObjLocal in SelectedDashObjList)
            {
                SelectedDashObjStartPointList.Add(dashObjLocal.Location);
            }
        }
        #endregion
        #region DashObjLayerFunct
        private void ContextMenuStripDashObj_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == deleteMenuItem) DashObjDelete();
            if (e.ClickedItem == toUpMenuItem) DashObjToUpLayer();
            if (e.ClickedItem == toDownMenuItem) DashObjToDownLayer();
            if (e.ClickedItem == toFrontMenuItem) DashObjToFrontLayer();
            if (e.ClickedItem == toBackMenuItem) DashObjToBackLayer();
            // A layer command shifts child indexes, so row 5 is refreshed from the object's
            // updated layer value.
            if (e.ClickedItem == toUpMenuItem || e.ClickedItem == toDownMenuItem || e.ClickedItem == toFrontMenuItem || e.ClickedItem == toBackMenuItem)
                dataGridViewSettings[1, 5].Value = DashObjList[DashObjSelectedInd].ParametrValue[5];
            if (e.ClickedItem == copyMenuItem) DashObjCopy();
            if (e.ClickedItem == toCropImageMenuItem) DashObjCropImageBackground(DashObjList[DashObjSelectedInd]);
        
        }
        private void DashObjDelete()
        {
            // With fewer than two objects selected, the object at DashObjSelectedInd is deleted
            // alone. With several selected, they are deleted only if that object belongs to the
            // selection; otherwise nothing is removed, but the cleanup below still runs.
            if (SelectedDashObjList.Count < 2)
            {
                if (FaceplateEditing) FaceplateList[FaceplateSelectedInd].DashObjList.Remove(DashObjList[DashObjSelectedInd]);
                // Called before the removal, while DashObjSelectedInd still refers to the object
                // being deleted.
                DeleteChainedDashObjPropertyChanger();
                panelDash.Controls.Remove(DashObjList[DashObjSelectedInd]);
                DashObjList.Remove(DashObjList[DashObjSelectedInd]);
                // DashObjIndex is decremented once per removed object; the layer commands use it
                // as the back-most layer.
                DashObjIndex--;
            }
            if (SelectedDashObjList.Count > 1 && SelectedDashObjList.Contains(DashObjList[DashObjSelectedInd]))
            {
                foreach (DashObj div in SelectedDashObjList)
                {
                    // DeleteChainedDashObjPropertyChanger takes no argument, so DashObjSelectedInd
                    // is pointed at each object in turn before it is called.
                    DashObjSelectedInd = DashObjList.IndexOf(div);
                    if (FaceplateEditing) FaceplateList[FaceplateSelectedInd].DashObjList.Remove(div);
                    DeleteChainedDashObjPropertyChanger();
                    panelDash.Controls.RemoveAt(panelDash.Controls.IndexOf(div));
                    DashObjList.RemoveAt(DashObjList.IndexOf(div));
                    DashObjIndex--;
                }
            }
            SelectedDashObjList.Clear();
            SelectedDashObjStartPointList.Clear();
            DisposeSelectBorder();
            // Remaining objects are renumbered so that ObjectIndex and the property-changer links
            // match the shortened list.
            DashObjIndexUpdate();
            ComponentLabelUpdate();
            ReSizerHide();
            // Selection falls back to index 0 and the grid is emptied.
            DashObjSelectedInd = 0;
            dataGridViewSettings.Rows.Clear();
            if (!FaceplateEditing) ScreenPriviewUpdate();
            else FaceplatePriviewUpdate();
            selectedObjectComboBoxUpdate();
            ActionNew();
            labelReady.Text = "Object deleted";
        }
        private void DashObjToUpLayer()
        {
            // Layer 1 is the front-most position these commands reach, and child index 0 is never
            // assigned here. Moving up lowers the child index, because in WinForms a lower child
            // index is drawn on top.
            if ((int)DashObjList[DashObjSelectedInd].ParametrValue[5] != 1)
            {
                panelDash.Controls.SetChildIndex(DashObjList[DashObjSelectedInd], (int)DashObjList[DashObjSelectedInd].ParametrValue[5] - 1);
                // SetChildIndex also shifts the indexes of the other controls, so every object's
                // stored layer is read again.
                DashObjSetLayerParametr();
                if (!FaceplateEditing) ScreenPriviewUpdate();
                else FaceplatePriviewUpdate();
                ActionNew();
                labelReady.Text = "Object layer changed";
            }
        }
        private void DashObjToDownLayer()
        {
            // The back limit is DashObjIndex; at that value the command does nothing.
            if ((int)DashObjList[DashObjSelectedInd].ParametrValue[5] != DashObjIndex)
            {
                panelDash.Controls.SetChildIndex(DashObjList[DashObjSelectedInd], (int)DashObjList[DashObjSelectedInd].ParametrValue[5] + 1);
                DashObjSetLayerParametr();
                if (!FaceplateEditing) ScreenPriviewUpdate();
                else FaceplatePriviewUpdate();
                ActionNew();
                labelReady.Text = "Object layer changed";
            }
        }
        private void DashObjToFrontLayer()
        {
            // Repeats the one-step move until layer 1 is reached; each step re-reads the layers,
            // so the loop condition sees the new value.
            while ((int)DashObjList[DashObjSelectedInd].ParametrValue[5] != 1)
            {
                panelDash.Controls.SetChildIndex(DashObjList[DashObjSelectedInd], (int)DashObjList[DashObjSelectedInd].ParametrValue[5] - 1);
                DashObjSetLayerParametr();
            }
            if (!FaceplateEditing) ScreenPriviewUpdate();
            else FaceplatePriviewUpdate();
            ActionNew();
            labelReady.Text = "Object layer changed (Bring to front)";
        }
        private void DashObjToBackLayer()
        {
            // Repeats the one-step move back until the layer equals DashObjIndex, re-reading the
            // layers after each step.
            while ((int)DashObjList[DashObjSelectedInd].ParametrValue[5] != DashObjIndex)
            {
                panelDash.Controls.SetChildIndex(DashObjList[DashObjSelectedInd], (int)DashObjList[DashObjSelectedInd].ParametrValue[5] + 1);
                DashObjSetLayerParametr();
            }
            if (!FaceplateEditing) ScreenPriviewUpdate();
            else FaceplatePriviewUpdate();
            ActionNew();
            labelReady.Text = "Object layer changed (Send to back)";
        }
        private void DashObjCopy()
        {
            // The buffer holds references to the live objects, not copies; values are copied only
            // at paste time, so edits made between copy and paste are pasted too.
            DashObjBufferList.Clear();
            if (SelectedDashObjList.Count < 2)
                DashObjBufferList.Add(DashObjList[DashObjSelectedInd]);
            // If several objects are selected but the clicked one is not among them, the buffer
            // stays empty.
            if (SelectedDashObjList.Count > 1 && SelectedDashObjList.Contains(DashObjList[DashObjSelectedInd]))
                foreach (DashObj div in SelectedDashObjList)
                {
                    DashObjBufferList.Add(div);
                }
            
            // The panel's context menu is replaced with one that offers only paste; a new menu is
            // built on each copy, so its ItemClicked handler is subscribed once per menu.
            ContextMenuStrip contextMenuStrip = ContextMenuWith(new ToolStripMenuItem[] { pasteMenuItem });
            panelDash.ContextMenuStrip = contextMenuStrip;
            panelDash.ContextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(ContextMenuStrip_ItemClicked);
        }
        private void DashObjPaste(bool inCentre)
        {
            Point setPosition; int i = 0;
            UpdateProcessPercentValue(1);
            foreach (DashObj div in DashObjBufferList)
            {
                // Each buffered object is rebuilt as a new DashObj whose value lists are filled
                // from the source; entries of reference type, such as images, and the
                // ParametrValueBuffer list assigned below are shared with the source rather than
                // duplicated.
                DashObj dashObjLocal = new DashObj();
                dashObjLocal.Location = div.Location;
                dashObjLocal.ParametrValue.Clear();
                dashObjLocal.ExtraParametrValue.Clear();
                dashObjLocal.ColorParametrValue.Clear();
                for (int j = 0; j < NumOfParametrs; j++)
                {
                    dashObjLocal.ParametrValue.Add(div.ParametrValue[j]);
                }
                for (int j = 0; j < div.NumOfExtraParamtrs; j++)
                {
                    dashObjLocal.ExtraParametrValue.Add(div.ExtraParametrValue[j]);
                }
                for (int j = 0; j < div.NumOfColorParamtrs; j++)
                {
                    dashObjLocal.ColorParametrValue.Add(div.ColorParametrValue[j]);
                }
                dashObjLocal.ParametrValueBuffer = div.ParametrValueBuffer;
                dashObjLocal.TagID = div.TagID;
                dashObjLocal.TagUses = div.TagUses;
                dashObjLocal.TagSelected = div.TagSelected;
                dashObjLocal.TypeObject = div.TypeObject;
                dashObjLocal.FaceplateIndex = div.FaceplateIndex;
                dashObjLocal.OnFaceplate = div.OnFaceplate;
                // TypeObjSelector carries the source type into DashObjConveer and is reset to 0
                // after the loop.
                TypeObjSelector = (int)dashObjLocal.TypeObject;
                Point ControlSetPos;

                if (inCentre) ControlSetPos = new Point(panelDash.Size.Width / 2, panelDash.Size.Height / 2);
                else ControlSetPos = panelDash.PointToClient(Control.MousePosition);

                // With several objects, each is shifted by the same offset so the group keeps its
                // layout: with DashObjSelectPoint (100,100), a target of (300,250) and an object
                // at (120,140), dX is -200, dY is -150, and the object goes to (320,290). A single
                // object is placed at the target itself.
                if (DashObjBufferList.Count > 1)
                {
                    int dX = DashObjSelectPoint.X - ControlSetPos.X;
                    int dY = DashObjSelectPoint.Y - ControlSetPos.Y;
                    setPosition = new Point(dashObjLocal.Location.X - dX, dashObjLocal.Location.Y - dY);
                }
                else setPosition = ControlSetPos;

                DashObjConveer("Copy", setPosition, dashObjLocal);

                i++;
            }
            TypeObjSelector = 0;
            selectedObjectComboBoxUpdate();
            ActionNew();
            labelReady.Text = "Objects copied";
        }
        private void ContextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Paste from the panel menu places objects at the cursor; passing true would place
            // them at the panel centre instead.
            if (e.ClickedItem == pasteMenuItem) DashObjPaste(false);
        }
        #endregion
        private void dataGridViewSettings_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if ((DashObjList[DashObjSelectedInd].TypeObject == TypeObjectEn.AlarmSound) || 
                (DashObjList[DashObjSelectedInd].TypeObject == TypeObjectEn.DataLoggerCSV) || 
                (DashObjList[DashObjSelectedInd].TypeObject == TypeObjectEn.PropertyChanger))
            {
                try
                {
                    // In the component layout, row 0 maps to ParametrValue[4] and row i + 1 to
                    // extra value i.
                    DashObjList[DashObjSelectedInd].ParametrValue[4] = dataGridViewSettings[1, 0].Value;
                    for (int i = 0; i < DashObjList[DashObjSelectedInd].NumOfExtraParamtrs; i++)
                        DashObjList[DashObjSelectedInd].ExtraParametrValue[i] = dataGridViewSettings[1, i + 1].Value;
                    if (DashObjList[DashObjSelectedInd].TypeObject == TypeObjectEn.PropertyChanger)
                    {
                        PropertyChanger pc = (PropertyChanger)DashObjList[DashObjSelectedInd];
                        // A property changer's first extra value is the list index of the object
                        // it drives; a non-number or an index outside DashObjList throws and ends
                        // in the message below.
                        pc.DashObjChained = DashObjList[int.Parse(pc.ExtraParametrValue[0].ToString())];
                    }
                    DashObjList[DashObjSelectedInd].UpdateParametrs(ScreenScaleK);
                    DashObjList[DashObjSelectedInd].Invalidate();
                    ComponentLabelUpdate();
                    ActionNew();
                    labelReady.Text = "Component property changed";
                }
                catch { MessageBox.Show("Enter value is not corrected!"); }
                return;
            }
            try
            {
                int sW = int.Parse(ScreenList[ScreenSelectedInd].ScreenParametrValue[2].ToString());
                int sH = int.Parse(ScreenList[ScreenSelectedInd].ScreenParametrValue[3].ToString());
                // A negative width or height in rows 2 and 3 restores the buffered values in both
                // the object and the grid; execution continues, so the copy below takes those
                // restored values.
                if ((int.Parse(dataGridViewSettings[1, 2].Value.ToString()) < 0) || (int.Parse(dataGridViewSettings[1, 3].Value.ToString()) < 0))
                {
                    MessageBox.Show("Enter value is not corrected!");
                    DashObjFromBufferParametrs();
                }

                // Rows 0 to NumOfParametrs - 3 are copied into the object without conversion, in
                // whatever form the cells hold them.
                for (int i = 0; i < NumOfParametrs - 2; i++)
                    DashObjList[DashObjSelectedInd].ParametrValue[i] = dataGridViewSettings[1, i].Value;
                // Row NumOfParametrs - 2 is the crop flag, the last common row shown. Setting it
                // to "true" starts a new background capture, which stores the flag with its image,
                // so no undo snapshot holds the flag without an image; "false" is stored at once.
                if (dataGridViewSettings[1, NumOfParametrs - 2].Value.ToString() == "true") DashObjCropImageBackground(DashObjList[DashObjSelectedInd]);
                else DashObjList[DashObjSelectedInd].ParametrValue[NumOfParametrs - 2] = dataGridViewSettings[1, NumOfParametrs - 2].Value;
                // Extra values are read from their rows starting at NumOfParametrs - 1; colour
                // rows are not read here, since the double-click handler stores colours directly.
                for (int i = 0; i < DashObjList[DashObjSelectedInd].NumOfExtraParamtrs; i++)
                    DashObjList[DashObjSelectedInd].ExtraParametrValue[i] = dataGridViewSettings[1, i + NumOfParametrs - 1].Value;
                
                DashObjList[DashObjSelectedInd].UpdateParametrs(ScreenScaleK);
                DashObjList[DashObjSelectedInd].Invalidate();
                ReSizer.Location = new Point(DashObjList[DashObjSelectedInd].Location.X + DashObjList[DashObjSelectedInd].Size.Width + 2,
                                             DashObjList[DashObjSelectedInd].Location.Y + DashObjList[DashObjSelectedInd].Size.Height + 2);
                // During faceplate editing this handler does not refresh the preview.
                if (!FaceplateEditing) ScreenPriviewUpdate();
                
                // A successful edit becomes the new restore point for DashObjFromBufferParametrs.
                DashObjToBufferParametrs();
                ActionNew();
                labelReady.Text = "Object property changed";
            }
            catch
            {
                // Any failure, such as text in a numeric row or an empty width cell, reverts the
                // object and the grid to the last buffered values.
                MessageBox.Show("Enter value is not corrected!");
                DashObjFromBufferParametrs();
            }
        }
        private void dataGridViewSettings_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double-clicking column 1 of an image row opens a file dialog; on a colour row it
            // opens a colour dialog.
            for (int i = 0; i < DashObjList[DashObjSelectedInd].NumOfExtraParamtrs; i++)
            {
                int NumParam = NumOfParametrs - 1 + i;
                if (e.ColumnIndex == 1 && e.RowIndex == NumParam && DashObjList[DashObjSelectedInd].TypeExtraParametr[i] == TypeParametrEn.Image)
                {
                    OpenFileDialog openFileDialog = new OpenFileDialog();
                    openFileDialog.Filter = "Image Files(*.BMP;*.JPG;*.GIF;*.PNG)|*.BMP;*.JPG;*.GIF;*.PNG|All files (*.*)|*.*";
                    openFileDialog.Title = "Load image an PNG File";
                    openFileDialog.ShowDialog();
                    // A cancelled dialog leaves FileName empty and changes nothing; the ShowDialog
                    // result itself is not checked.
                    if (openFileDialog.FileName != "")
                    {
                        Bitmap sourseImage;
                        // A file that is not an image is refused, and the object keeps its image.
                        try { sourseImage = new Bitmap(openFileDialog.FileName); }
                        catch { MessageBox.Show("Enter value is not corrected!"); return; }
                        DashObjList[DashObjSelectedInd].ExtraParametrValue[i] = sourseImage;
                        DashObjList[DashObjSelectedInd].Invalidate();
                        // The grid is rebuilt so that the image row shows the new picture.
                        ShowDashObjParametrs();
                        ActionNew();
                    }
                }
            }
            for (int i = 0; i < DashObjList[DashObjSelectedInd].NumOfColorParamtrs; i++)
            {
                // Colour rows follow the extra rows: colour i sits on row NumOfParametrs - 1 +
                // NumOfExtraParamtrs + i.
                int NumParam = NumOfParametrs - 1 + DashObjList[DashObjSelectedInd].NumOfExtraParamtrs + i;
                if (e.ColumnIndex == 1 && e.RowIndex == NumParam)
                {
                    ColorDialog colorDialog = new ColorDialog();
                    // The dialog opens on the colour currently shown in the cell.
                    colorDialog.Color = dataGridViewSettings[1, NumParam].Style.BackColor;
                    if (colorDialog.ShowDialog() == DialogResult.OK)
                    {
                        DashObjList[DashObjSelectedInd].ColorParametrValue[i] = colorDialog.Color;
                        dataGridViewSettings[1, NumParam].Style.BackColor = DashObjList[DashObjSelectedInd].ColorParametrValue[i];
                        DashObjList[DashObjSelectedInd].UpdateParametrs(ScreenScaleK);
                        DashObjList[DashObjSelectedInd].Invalidate();
                        ActionNew();
                    }
                }
            }
        }
        #region DashObjSubFunct
        void DashObjIndexUpdate()
        {
            //update indexes list
            int i = 0;
            // ObjectIndex becomes the object's position in the list, starting at 0.
            foreach (DashObj dashObjLocal in DashObjList)
            {
                dashObjLocal.ObjectIndex = i;
                i++;
            }
            // Property changers store their target as an index in extra value 0, so after
            // renumbering each one is pointed at its target's new index: if object 4 becomes 3
            // after a deletion, the value changes from 4 to 3. A target no longer in the list
            // leaves the value as it was.
            foreach (DashObj dashObjLocal in DashObjList)
            {
                if (dashObjLocal.TypeObject == TypeObjectEn.PropertyChanger)
                {
                    PropertyChanger pc = (PropertyChanger)dashObjLocal;
                    foreach (DashObj dashObjN in DashObjList)
                    {
                        if (pc.DashObjChained == dashObjN) pc.ExtraParametrValue[0] = dashObjN.ObjectIndex;
                    }
                }
            }
        }
        void DashObjListClear()
        {
            //clear dashObj list
            foreach (DashObj dashObjLocal in DashObjList)
            {
                // The controls are removed from the panel before the list is cleared; DashObjIndex
                // is not changed here.
                panelDash.Controls.Remove(dashObjLocal);
            }
            DashObjList.Clear();
        }
        void DashObjSetLayerParametr()
        {
            foreach (DashObj dashObjLocal in DashObjList)
            {
                // ParametrValue[5] mirrors the panel child index, which row 5 displays and the
                // layer commands compare against.
                dashObjLocal.ParametrValue[5] = panelDash.Controls.GetChildIndex(dashObjLocal);
            }
        }
        void DashObjShowOnPanelDash()
        {
            //show objects
            foreach (DashObj dashObjLocal in DashObjList)
            {
                // Faceplate editing shows only objects on the selected faceplate; screen editing
                // shows only the selected screen's objects that are not on a faceplate.
                if (FaceplateEditing)
                {
                    if (FaceplateSelectedInd == dashObjLocal.FaceplateIndex && dashObjLocal.OnFaceplate)
                    {
                        dashObjLocal.Visible = true;
                    }
                    else
                    {
                        dashObjLocal.Visible = false;
                    }               
                }
                else
                {
                    if (ScreenSelectedInd == dashObjLocal.ScreenIndex && !dashObjLocal.OnFaceplate)
                    {
                        dashObjLocal.Visible = true;
                        // Objects disabled while their screen was a template shown elsewhere
                        // are editable again on their own screen.
                        dashObjLocal.Enabled = true;
                    }
                    else
                    {
                        dashObjLocal.Visible = false;
                    }                
                }
                // Alarm sounds and CSV loggers are hidden in this pass; the template pass below
                // does not test the object type.
                if ((dashObjLocal.TypeObject == TypeObjectEn.AlarmSound) || (dashObjLocal.TypeObject == TypeObjectEn.DataLoggerCSV)) dashObjLocal.Visible = false;
            }
            // Screens whose ScreenParametrValue[5] is "true" act as templates: their objects are
            // shown on every screen but stay enabled only on their own screen, so elsewhere they
            // receive no mouse input.
            if (!FaceplateEditing)
            {
                foreach (Screen dashScreen in ScreenList)
                {               
                    if (dashScreen.ScreenParametrValue[5].ToString() == "true")
                    {                    
                        foreach (DashObj dashObjLocal in DashObjList)
                        {                   
                            // The screen's position in ScreenList serves as its number and is
                            // compared with ScreenIndex.
                            if (dashObjLocal.ScreenIndex == ScreenList.IndexOf(dashScreen) && !dashObjLocal.OnFaceplate)
                            {
                                dashObjLocal.Visible = true;
                                if (ScreenSelectedInd == ScreenList.IndexOf(dashScreen))
                                {
                                    dashObjLocal.Enabled = true;
                                }
                                else
                                {
                                    dashObjLocal.Enabled = false;
                                }
                            }
                        }
                    }               
                }
            }
        }
        void DashObjScaleChange()
        {
            int x, y, sizeX, sizeY;
            foreach (DashObj dashObjLocal in DashObjList)
            {
                // Location and size are recomputed from the stored unscaled values, with fractions
                // truncated: with ScreenScaleK 1.5, a stored X of 100 and a width of 40 give 150
                // and 60.
                x = int.Parse(dashObjLocal.ParametrValue[0].ToString());
                y = int.Parse(dashObjLocal.ParametrValue[1].ToString());
                sizeX = int.Parse(dashObjLocal.ParametrValue[2].ToString());
                sizeY = int.Parse(dashObjLocal.ParametrValue[3].ToString());
                dashObjLocal.Location = new Point((int)(x * ScreenScaleK), (int)(y * ScreenScaleK));
                dashObjLocal.Size = new Size((int)(sizeX * ScreenScaleK), (int)(sizeY * ScreenScaleK));
                dashObjLocal.Invalidate();
                // The resize handle's position was computed for the old scale, so it is hidden.
                ReSizerHide();
            }
            // Start points are refreshed so that a group drag after rescaling starts from the new
            // locations.
            SelectedDashObjUpdatePointList();
        }
        /// <summary>
        /// The buffer stores grid column 1 for rows 0 to NumOfParametrs + NumOfExtraParamtrs - 1,
        /// so the grid must already show this object. DashObjFromBufferParametrs reads the extra
        /// values back from their rows, which start at NumOfParametrs - 1. A component's shorter
        /// grid is buffered only as far as it goes.
        /// </summary>
        void DashObjToBufferParametrs()
        {
            // The buffer is rebuilt from the grid, not from the object, so it holds what the grid
            // shows, including typed text.
            DashObjList[DashObjSelectedInd].ParametrValueBuffer.Clear();
            for (int i = 0; i < NumOfParametrs + DashObjList[DashObjSelectedInd].NumOfExtraParamtrs && i < dataGridViewSettings.RowCount; i++)
            {
                DashObjList[DashObjSelectedInd].ParametrValueBuffer.Add(dataGridViewSettings[1, i].Value);
            }
        }
        void DashObjFromBufferParametrs()
        {
            // Needs a buffer filled by DashObjToBufferParametrs for this object with at least
            // NumOfParametrs - 1 + NumOfExtraParamtrs entries; common values come from entries 0
            // to NumOfParametrs - 2, matching their grid rows.
            for (int i = 0; i < NumOfParametrs - 1; i++)
            {
                DashObjList[DashObjSelectedInd].ParametrValue[i] = DashObjList[DashObjSelectedInd].ParametrValueBuffer[i];
                dataGridViewSettings[1, i].Value = DashObjList[DashObjSelectedInd].ParametrValue[i];
            }
            for (int i = 0; i < DashObjList[DashObjSelectedInd].NumOfExtraParamtrs; i++)
            {
                // Extra value i comes from buffer entry NumOfParametrs - 1 + i, the same offset as
                // its grid row.
                DashObjList[DashObjSelectedInd].ExtraParametrValue[i] = DashObjList[DashObjSelectedInd].ParametrValueBuffer[i + NumOfParametrs - 1];
                dataGridViewSettings[1, i + NumOfParametrs - 1].Value = DashObjList[DashObjSelectedInd].ExtraParametrValue[i];
            }
            DashObjList[DashObjSelectedInd].UpdateParametrs(ScreenScaleK);
            DashObjList[DashObjSelectedInd].Invalidate();
            // The resize handle is moved to follow the restored position and size.
            ReSizer.Location = new Point(DashObjList[DashObjSelectedInd].Location.X + DashObjList[DashObjSelectedInd].Size.Width + 2, 
                                         DashObjList[DashObjSelectedInd].Location.Y + DashObjList[DashObjSelectedInd].Size.Height + 2);
        }
        void DashObjTagDeleted(int TagID)
        {
            //when tag is deleted - refresh flags
            foreach (DashObj dashObjLocal in DashObjList)
            {
                // Only tag-using objects bound to the deleted tag are reset; with TagSelected
                // false, the grid shows "..." in the Tag row.
                if (dashObjLocal.TagUses && dashObjLocal.TagID == TagID)
                {
                    dashObjLocal.TagID = 0;
                    dashObjLocal.TagSelected = false;
                }
            }
        }
        void DashObjSelectIntoBorder(Point StartPoint, Point EndPoint)
        {
            foreach (DashObj dashObjLocal in DashObjList)
            {
                // Only objects of the screen or faceplate being edited take part; all other
                // objects keep their selection flag.
                if ((dashObjLocal.ScreenIndex == ScreenSelectedInd && !FaceplateEditing && !dashObjLocal.OnFaceplate)
                    || (dashObjLocal.FaceplateIndex == FaceplateSelectedInd && FaceplateEditing && dashObjLocal.OnFaceplate))
                {
                    // An object is selected only if it lies strictly inside the rectangle, and the
                    // test assumes StartPoint is the top-left and EndPoint the bottom-right
                    // corner. With StartPoint (10,10) and EndPoint (200,200), an object at (20,20)
                    // sized 50 by 50 is selected, while one at X 10 is not.
                    if (((dashObjLocal.Location.X > StartPoint.X) && (dashObjLocal.Location.X + dashObjLocal.Size.Width < EndPoint.X)) &&
                       ((dashObjLocal.Location.Y > StartPoint.Y) && (dashObjLocal.Location.Y + dashObjLocal.Size.Height < EndPoint.Y)))
                    {
                        // Selecting repaints only on a change of state; deselecting always
                        // repaints.
                        if (!dashObjLocal.ObjectSelected)
                        {
                            dashObjLocal.ObjectSelected = true;
                            dashObjLocal.Invalidate();
                        }
                    }
                    else
                    {
                        dashObjLocal.ObjectSelected = false;
                        dashObjLocal.Invalidate();
                    }
                }
            }
        }
        void DashObjCropImageBackground(DashObj dashObjLocal)
        {
            // The object is selected by index, and the timer tick later writes to whichever object
            // DashObjSelectedInd points at.
            DashObjSelectedInd = DashObjList.IndexOf(dashObjLocal);
            // The capture is not taken here but on the first tick of a 1 ms timer, which runs from
            // the message loop after this method returns, while the object is hidden.
            DashObjList[DashObjSelectedInd].Visible = false;
            Timer ScreenShotTimer = new Timer();
            ScreenShotTimer.Interval = 1;
            ScreenShotTimer.Tick += new EventHandler(ScreenShotTimer_Tick);
            ScreenShotTimer.Enabled = true;
            ScreenShotTimer.Start();
        }
        private void ScreenShotTimer_Tick(object sender, EventArgs e)
        {
            // The timer is used once: the tick stores the capture in ParametrValue[7], sets the
            // crop flag in ParametrValue[6], shows the object again and disposes the timer so it
            // does not fire again.
            Timer screenShotTimer = (Timer)sender;
            Bitmap sourseImage = ScreenShotOutDashObj();
            DashObjList[DashObjSelectedInd].ParametrValue[7] = sourseImage;
            DashObjList[DashObjSelectedInd].ParametrValue[6] = "true";
            DashObjList[DashObjSelectedInd].Invalidate();
            DashObjList[DashObjSelectedInd].Visible = true;
            screenShotTimer.Dispose();
        }
        #endregion
    }
}
