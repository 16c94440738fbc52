/*
 * Manages the editor's tag groups and tags. A table of group labels ends with an "All Tags" entry,
 * and a grid lists the tags of the selected group or of every group. From these the user can
 * create, rename and delete groups, and create, copy, paste and delete tags. The shared state is
 * TagGroupList, with TagGroupIndex kept equal to its count, each group's TagIndex kept equal to
 * its TagList.Count, TagGroupSelectedInd, TagGroupLabelList (label positions match group indices)
 * and TagListBuffer as the tag clipboard. Each tag's ID is a string in TagParametrValue[0], unique
 * across all groups, and grid rows are matched back to tags through it. Every successful change
 * calls ActionNew and writes a status message to labelReady.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Modbus.Device;
using System.Net.Sockets;
using System.IO.Ports;
using System.Linq;
using IWshRuntimeLibrary;

namespace DashSett
{
    public partial class EditorForm : Form
    {
        private System.Windows.Forms.Form loadBannerForm;
        private System.Windows.Forms.Timer timerSysTick;
        private Panel panelDash;
        private DataGridView dataGridViewSettings;
        private ToolStripMenuItem EditStripMenuItem;
        private ToolStripMenuItem UndoStripMenuItem;
        private ToolStripMenuItem RedoStripMenuItem;
        private ToolStripMenuItem CopyStripMenuItem;
        private ToolStripMenuItem PasteStripMenuItem;
        private ToolStripMenuItem DeleteStripMenuItem;
        private ToolStripMenuItem CutStripMenuItem;
        private ToolStripMenuItem ProjectStripMenuItem;
        private ToolStripMenuItem OpenStripMenuItem;
        private ToolStripMenuItem SaveStripMenuItem;
        private ToolStripMenuItem SaveAsStripMenuItem;
        private ToolStripMenuItem ObjectStripMenuItem;
        private ToolStripMenuItem ViewStripMenuItem;
        private ToolStripMenuItem GridVisibleStripMenuItem;
        private ToolStripMenuItem scaToolStripMenuItem;
        private ToolStripMenuItem screenScaleToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuSettings;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem aboutASCADAToolStripMenuItem;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem ProjectToolStripMenuItem;
        private ToolStripMenuItem EditToolStripMenuItem;
        private ToolStripMenuItem OpenToolStripMenuItem;
        private ToolStripMenuItem SaveToolStripMenuItem;
        private ToolStripMenuItem SaveAsToolStripMenuItem;
        private ToolStripMenuItem CloseToolStripMenuItem;
        private ToolStripMenuItem UndoToolStripMenuItem;
        private ToolStripMenuItem RedoToolStripMenuItem;
        private ToolStripMenuItem CopyToolStripMenuItem;
        private ToolStripMenuItem PasteToolStripMenuItem;
        private ToolStripMenuItem DeleteToolStripMenuItem;
        private ToolStripMenuItem CutToolStripMenuItem;
        private ComboBox comboBoxScreenScale;
        private System.IO.Ports.SerialPort serialPort;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonOpen;
        private System.Windows.Forms.Button buttonSaveAs;
        private Label labelScreenProperty;
        private DataGridView dataGridViewScreenSettings;
        private Panel panelObjectProperty;
        private Panel panelScreenProperty;
        private Label label3;
        private TextBox textBoxProjectName;
        private Panel panelProjectPage;
        private TabControl tabControl;
        private TabPage ScreenEditPage;
        private TabPage TagsPage;
        private Panel panelTagGroup;
        private System.Windows.Forms.Button buttonNewTagGroup;
        private TableLayoutPanel tableLayoutPanelTagGroup;
        private Label labelTagGroup;
        private Panel panelTagTable;
        private System.Windows.Forms.Button buttonNewTag;
        private Label labelTagTable;
        private DataGridView dataGridViewTagTable;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.Button buttonDeleteTag;
        private System.Windows.Forms.Button buttonPasteTag;
        private System.Windows.Forms.Button buttonCopyTag;
        private System.Windows.Forms.Button buttonDeleteTagGroup;
        private Panel panelSelectTag;
        private TreeView treeViewTagSelector;
        private Label labelSelectTag;
        private System.Windows.Forms.Button buttonAcceptSelectTag;
        private Label labelTagName;
        private TextBox textBoxTagName;
        private Label labelSelect;
        private Label labelProcess;
        private Label labelReady;
        private Panel panelFaceplateProperty;
        private DataGridView dataGridViewFaceplateSettings;
        private Label labelFaceplateProperty;
        private Label labelMouseX;
        private Label labelMouseY_Amount;
        private Label labelMouseX_Amount;
        private Label labelMouseY;
        private System.Windows.Forms.Button buttonUndo;
        private System.Windows.Forms.Button buttonRedo;
        private ToolStripMenuItem CloseStripMenuItem;
        private Label labelSupportTagType_2;
        private Label labelSupportTagType;
        private Panel panelProjectComment;
        private Label labelProjecyComment;
        private DataGridViewTextBoxColumn Properties;
        private DataGridViewTextBoxColumn Column1;
        private TabControl tabControlSelector;
        private TabPage tabPageDynamicObjSelector;
        private TableLayoutPanel tableLayoutPanelDynamics;
        private TabPage tabPageStaticObjSelector;
        private TableLayoutPanel tableLayoutPanelStatics;
        private TabPage tabPageFaceplateObjSelector;
        private Panel panelFaceplate;
        private System.Windows.Forms.Button buttonNewFaceplate;
        private TableLayoutPanel tableLayoutPanelFaceplate;
        private Panel panelScreenSelector;
        private System.Windows.Forms.Button buttonNewScreen;
        private TableLayoutPanel tableLayoutPanelScreens;
        private Label label1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private TabPage tabPageComponentObjSelector;
        private TableLayoutPanel tableLayoutPanelComponent;
        private System.Windows.Forms.Button buttonCopy;
        private System.Windows.Forms.Button buttonPaste;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonSettings;
        private Panel panel1;
        private System.Windows.Forms.Button buttonGrid;
        private Panel panelNewScreen;
        private Label label10;
        private Label label13;
        private ComboBox comboBoxScreenResolutions;
        private Label label15;
        private System.Windows.Forms.Button buttonCancelNewScreen;
        private System.Windows.Forms.Button buttonAddNewScreen;
        private PictureBox pictureBoxScreenBackColor;
        private TextBox textBoxScreenHeight;
        private Label label9;
        private Label label8;
        private TextBox textBoxScreenWidth;
        private TextBox textBoxNewScreenName;
        private Label label11;
        private Panel panelNewFaceplate;
        private TextBox textBoxNewFaceplateName;
        private Label label12;
        private PictureBox pictureBoxNewFaceplateBackcolor;
        private TextBox textBoxNewFaceplateHeight;
        private Label label14;
        private Label label16;
        private TextBox textBoxNewFaceplateWidth;
        private Label label17;
        private Label label18;
        private System.Windows.Forms.Button buttonCancelNewFaceplate;
        private System.Windows.Forms.Button buttonAddNewFaceplate;
        private Label label19;
        private System.Windows.Forms.Button buttonResetTag;
        private ComboBox comboBoxSelectedObject;
        private TabPage DevicesPage;
        private System.Windows.Forms.Button buttonNewDevice;
        private System.Windows.Forms.Button buttonDeleteDevice;
        private TableLayoutPanel tableLayoutPanelDevices;
        private Label label20;
        private Label label21;
        private Panel panelObjectPropChanger;
        private Label labelTypeParametr;
        private Label labelTagType;
        private Label labelSelectedTag;
        private Label label6;
        private Label label5;
        private ComboBox comboBoxEnabled;
        private Label label7;
        private ComboBox comboBoxObjectID;
        private Label label4;
        private ComboBox comboBoxPropertyName;
        private Label label2;
        private System.Windows.Forms.Button buttonAcceptPropChanger;
        private System.Windows.Forms.Button buttonClosePropChanger;
        private Panel panelPropertyChanger;
        private Panel panel2;
        private Label label22;
        private Panel panel6;
        private TreeView treeViewChainedTag;
        private Label label30;
        private TextBox textBoxTGname;
        private System.Windows.Forms.Button buttonAcceptDeviceProp;
        private Panel panelAddChainedTag;
        private System.Windows.Forms.Button buttonEditChainedTag;
        private TextBox textBoxMaxTagValue;
        private TextBox textBoxMinTagValue;
        private Label label36;
        private Label label35;
        private TextBox textBoxMinValue;
        private Label label34;
        private Label label32;
        private ComboBox comboBoxMSBLSB;
        private Label label38;
        private ComboBox comboBoxIOType;
        private Label label37;
        private System.Windows.Forms.Button buttonCancelChainedTag;
        private System.Windows.Forms.Button buttonAddChainedT;
        private Label label29;
        private Label labelNamePanelUnitProp;
        private TextBox textBoxMaxValue;
        private System.Windows.Forms.Button buttonDeleteChainTag;
        private DataGridView dataGridViewChainedTags;
        private System.Windows.Forms.Button buttonEquals;
        private ComboBox comboBoxPullOnePack;
        private Label label33;
        private TextBox textBoxPullInterval;
        private Label label28;
        private ComboBox comboBoxComPortRTU;
        private Label labelComPortRTU;
        private TextBox textBoxBaudrateRTU;
        private Label labelBaudrateRTU;
        private TextBox textBoxRegisters;
        private Label labelRegistersN;
        private ComboBox comboBoxModbusCommand;
        private Label labelCommand;
        private Label label24;
        private TextBox textBoxDeviceName;
        private Label label23;
        private Label label26;
        private TextBox textBoxDeviceAddress;
        private TextBox textBoxStartAddress;
        private System.Windows.Forms.Button buttonAddChainedTag;
        private Label label31;
        private Label label27;
        private TextBox textBoxRegN;
        private ComboBox comboBoxRepresentType;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn ColumnTagType;
        private DataGridViewTextBoxColumn ColumnShift;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn TagNum;
        private DataGridViewTextBoxColumn TagName;
        private DataGridViewComboBoxColumn Type;
        private DataGridViewTextBoxColumn Address;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
        private SplitContainer splitContainer5;
        private SplitContainer splitContainer4;
        private SplitContainer splitContainer8;
        private SplitContainer splitContainer6;
        private SplitContainer splitContainer7;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer9;
        private SplitContainer splitContainer10;
        private SplitContainer splitContainer11;
        private SplitContainer splitContainer12;
        private SplitContainer splitContainer13;
        private SplitContainer splitContainer14;
        private SplitContainer splitContainer15;
        private SplitContainer splitContainer16;
        private SplitContainer splitContainer17;
        private SplitContainer splitContainer18;
        private SplitContainer splitContainer19;
        private SplitContainer splitContainer20;
        private SplitContainer splitContainer21;
        private TableLayoutPanel tableLayoutPanelComponents;
        private Label labelComponents;
        private SplitContainer splitContainer22;
        private SplitContainer splitContainer23;
        private Panel panel3;
        private ComboBox comboBoxProtocolType;
        private SplitContainer splitContainer24;
        private Panel panel4;
        private SplitContainer splitContainer25;
        private Panel panel5;
        private SplitContainer splitContainer26;
        private SplitContainer splitContainer27;
        private Label label25;

        private Point MousePosIntoObject;
        private Point DashObjSelectPoint;
        private Size ReSizerBuffer;
        private Point CursorBorderStartBorder;
        private Graphics SelectCursorBorder;

        /// <summary>
        /// Imports the Win32 GDI function that returns a capability value of a device context,
        /// selected by nIndex.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "GetDeviceCaps", ExactSpelling = true, CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int GetDeviceCaps(IntPtr hDC, int nIndex);

        /// <summary>
        /// Rebuilds the group table from TagGroupList: one picture and one label per group, then
        /// the shared "All Tags" label in the row after the last group.
        /// </summary>
        public void TagGroupLabelUpdate()
        {
            //Add label to TableLayoutPanel
            tableLayoutPanelTagGroup.Controls.Clear();
            // The label list is refilled in group order, so a label's position in it equals its
            // group's index; TagGroupLabel_MouseClick depends on this.
            TagGroupLabelList.Clear();
            // TagGroupIndex is the loop bound here and is expected to equal TagGroupList.Count;
            // NewTagGroup and DeleteTagGroup change both together.
            for (int i = 0; i < TagGroupIndex; i++)
            {
                PictureBox pb = new PictureBox();
                pb.Image = TagGroupImage;
                pb.Size = new System.Drawing.Size(40, 40);
                pb.SizeMode = PictureBoxSizeMode.StretchImage;

                Label l = new Label();
                l.Dock = DockStyle.Fill;
                l.Text = TagGroupList[i].TagGroupName;
                l.Font = new Font("Century Gothic", 10, FontStyle.Bold);
                l.Cursor = Cursors.Hand;
                // Group i goes into row i, with the picture in column 0 and the name label in
                // column 1.
                tableLayoutPanelTagGroup.Controls.Add(pb, 0, i);
                tableLayoutPanelTagGroup.Controls.Add(l, 1, i);
                TagGroupLabelList.Add(l);
                l.MouseClick += new MouseEventHandler(TagGroupLabel_MouseClick);
                l.MouseDoubleClick += new MouseEventHandler(TagGroupLabel_MouseDoubleClick);

                // The selection survives a rebuild because only the label whose index matches
                // TagGroupSelectedInd is coloured.
                if (TagGroupSelectedInd == i)
                {
                    l.BackColor = System.Drawing.Color.LightSkyBlue;
                }

            }
            //Add for All Tag Label
            AllTagLabel.Dock = DockStyle.Fill;
            AllTagLabel.Text = "All Tags";
            AllTagLabel.Font = new Font("Century Gothic", 10, FontStyle.Bold);
            AllTagLabel.Cursor = Cursors.Hand;
            // The same AllTagLabel instance is reused on each rebuild; Controls.Clear removed it,
            // and it is added back one row below the groups, e.g. row 3 when there are three
            // groups.
            tableLayoutPanelTagGroup.Controls.Add(AllTagLabel, 1, TagGroupIndex);
            AllTagLabel.MouseClick += new MouseEventHandler(AllTagLabel_MouseClick);
        }
        /// <summary>
        /// Selects the clicked group and shows only its tags in the grid.
        /// </summary>
        private void TagGroupLabel_MouseClick(object sender, MouseEventArgs e)
        {
            Label l = (Label)sender;
            // IndexOf works as the group index because the labels were added in group order.
            TagGroupSelectedInd = TagGroupLabelList.IndexOf(l);
            TagGroupSelectOff();
            l.BackColor = System.Drawing.Color.LightSkyBlue;
            // TagGroupSelectOff resets only the group labels, so the "All Tags" highlight is
            // cleared here separately.
            AllTagLabel.BackColor = MainBackColor;
            // Hides any rename box left open from a double click that was never confirmed with
            // Enter.
            TagGroupTextBox.Visible = false;

            TagTableUpdate();
            
            // Paste is offered in group view only, because pasted tags go into the selected group.
            if (TagListBuffer.Count > 0) {buttonPasteTag.Visible = true;}
        }
        /// <summary>
        /// Opens an in-place rename box over the double-clicked group label.
        /// </summary>
        private void TagGroupLabel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Label l = (Label)sender;
            // The label's position inside the table is added to the table's own offset, so the box
            // sits over the label in splitContainer13.Panel2.
            TagGroupTextBox.Location = new Point(l.Location.X+ tableLayoutPanelTagGroup.Location.X, l.Location.Y + tableLayoutPanelTagGroup.Location.Y);
            TagGroupTextBox.Size = l.Size;
            // The first click of the double click has already run TagGroupLabel_MouseClick, so
            // TagGroupSelectedInd points at this label's group.
            TagGroupTextBox.Text = TagGroupList[TagGroupSelectedInd].TagGroupName;
            TagGroupTextBox.BackColor = MainBackColor;
            TagGroupTextBox.ForeColor = Color.Black;
            TagGroupTextBox.Visible = true;
            this.splitContainer13.Panel2.Controls.Add(TagGroupTextBox);
            TagGroupTextBox.BringToFront();
            // The handler is removed again when Enter is pressed, and first here for a rename
            // left without Enter, so each rename keeps only one subscription.
            this.TagGroupTextBox.KeyDown -= new KeyEventHandler(this.TagGroupTextBox_KeyDown);
            this.TagGroupTextBox.KeyDown += new KeyEventHandler(this.TagGroupTextBox_KeyDown);
        }
        /// <summary>
        /// Commits the rename on Enter; other keys only edit the text, and nothing cancels the edit
        /// except selecting another entry.
        /// </summary>
        private void TagGroupTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                TextBox l = (TextBox)sender;
                // The name goes to the group at TagGroupSelectedInd, the one chosen when the box
                // was opened.
                TagGroupList[TagGroupSelectedInd].TagGroupName = TagGroupTextBox.Text;
                l.Visible = false;
                this.TagGroupTextBox.KeyDown -= new KeyEventHandler(this.TagGroupTextBox_KeyDown);
                // The rebuild shows the new name and keeps the highlight, because
                // TagGroupSelectedInd is not changed.
                TagGroupLabelUpdate();
            }
        }
        /// <summary>
        /// Switches the grid to the tags of every group.
        /// </summary>
        private void AllTagLabel_MouseClick(object sender, MouseEventArgs e)
        {
            Label l = (Label)sender;
            TagGroupSelectOff();
            l.BackColor = System.Drawing.Color.LightSkyBlue;
            TagGroupTextBox.Visible = false;
            // TagGroupSelectedInd is left as it was, so the selected group is still the target for
            // a later NewTag.
            ShowAllTags();
            // Paste is hidden because no single target group is shown in this view.
            buttonPasteTag.Visible = false;
        }
        /// <summary>
        /// Resets the background of every group label; the "All Tags" label is not touched.
        /// </summary>
        public void TagGroupSelectOff()
        {
            foreach (Label l in TagGroupLabelList)
            {
                l.BackColor = MainBackColor;
            }
        }
        /// <summary>
        /// Appends an empty group and redraws the table; the new group is not selected.
        /// </summary>
        private void NewTagGroup()
        {
            // The counter is raised together with the list add so that TagGroupIndex stays equal
            // to TagGroupList.Count.
            TagGroupIndex = TagGroupIndex + 1;
            TagGroup tagGroup = new TagGroup();
            TagGroupList.Add(tagGroup);
            TagGroupLabelUpdate();
            ActionNew();
            labelReady.Text = "New Tag Group created";
        }
        private void DeleteTagGroup()
        {
            // With no groups there is nothing to remove, and TagGroupList[TagGroupSelectedInd]
            // would be out of range.
            if (TagGroupIndex == 0) { return; }
            DialogResult DR = MessageBox.Show("Do you want to remove <" + TagGroupList[TagGroupSelectedInd].TagGroupName + "> Tag Group and all Tags in this group?", "Delete Tag Group warning", MessageBoxButtons.YesNo);
            if (DR == System.Windows.Forms.DialogResult.Yes)
            {
                // TagGroupSelectedInd is left unchanged, so the table then shows the group that
                // moved into this slot. If the last group was removed, the previous group is
                // selected, so NewTag and PasteTags never index past the end. Objects bound to the
                // group's tags are told about the deletion first, as DeleteTags does.
                foreach (Tag t in TagGroupList[TagGroupSelectedInd].TagList) { DashObjTagDeleted(Int32.Parse(t.TagParametrValue[0].ToString())); }
                TagGroupList.RemoveAt(TagGroupSelectedInd);
                TagGroupIndex = TagGroupIndex - 1;
                // Example: with three groups and index 2 selected, removing it leaves
                // TagGroupIndex 2, so the selection moves to 1. With a single group, both end at
                // 0.
                if (TagGroupSelectedInd == TagGroupIndex && TagGroupIndex > 0) { TagGroupSelectedInd--; }
                TagGroupLabelUpdate();
                // When no group remains, TagTableUpdate clears the grid and its catch absorbs the
                // indexing error, so the grid stays empty.
                TagTableUpdate();
                ActionNew();
                labelReady.Text = "Tag group deleted";
            }
        }
        /// <summary>
        /// Sums TagList.Count over all groups; NewTag and PasteTags compare this total with
        /// TagLimit.
        /// </summary>
        public int GetTagCounter()
        {
            int cnt = 0;
            foreach (TagGroup tg in TagGroupList)
            {
                cnt = cnt + tg.TagList.Count;
            }
            return cnt;
        }
        /// <summary>
        /// Adds one tag to the selected group when at least one group exists and the total tag
        /// count is below TagLimit.
        /// </summary>
        private void NewTag()
        {
            if (TagGroupIndex > 0)
            {
                if (GetTagCounter() < TagLimit)
                {
                    // TagIndex is raised alongside the list add, because the table and search
                    // loops use it as the number of tags in the group.
                    TagGroupList[TagGroupSelectedInd].TagIndex = TagGroupList[TagGroupSelectedInd].TagIndex + 1;
                    // AllTagID only counts additions; the tag's ID comes from getTagIDindividualy.
                    AllTagID = AllTagID + 1;
                    Tag tag = new Tag();
                    // The ID is picked before the tag is added to any list, so the search cannot
                    // find the new tag itself.
                    tag.TagParametrValue[0] = getTagIDindividualy().ToString();
                    // The default name is the constructor's value in slot 1 with the ID appended.
                    tag.TagParametrValue[1] = tag.TagParametrValue[1].ToString() + tag.TagParametrValue[0].ToString();
                    // Slot 3 holds the group path: the constructor's value in that slot, then the
                    // group name and "/".
                    tag.TagParametrValue[3] = tag.TagParametrValue[3] + TagGroupList[TagGroupSelectedInd].TagGroupName + "/";
                    // A new tag takes the type of the group's last tag. An empty group, or a type
                    // string other than the four matched below, leaves the constructor's type.
                    if (TagGroupList[TagGroupSelectedInd].TagList.Count > 0)
                    {
                        tag.TagParametrValue[2] = TagGroupList[TagGroupSelectedInd].TagList[TagGroupList[TagGroupSelectedInd].TagList.Count - 1].TagParametrValue[2];
                        if (tag.TagParametrValue[2].ToString() == "Bool")
                        {
                            tag.TypeTag = TypeTagEn.Bool;
                        }
                        if (tag.TagParametrValue[2].ToString() == "Int")
                        {
                            tag.TypeTag = TypeTagEn.Int;
                        }
                        if (tag.TagParametrValue[2].ToString() == "Float")
                        {
                            tag.TypeTag = TypeTagEn.Float;
                        }
                        if (tag.TagParametrValue[2].ToString() == "String")
                        {
                            tag.TypeTag = TypeTagEn.String;
                        }
                    }
                    TagGroupList[TagGroupSelectedInd].TagList.Add(tag);
                    TagTableUpdate();
                    ActionNew();
                    labelReady.Text = "Added new Tag with ID[" + tag.TagParametrValue[0].ToString() + "]";
                }
                else
                {
                    MessageBox.Show("The number of Tags for this License has been exceeded (Limit " + TagLimit.ToString()+" Tags)", "License limit");
                }
        }
            
        }
        /// <summary>
        /// Returns the smallest free tag ID across all groups, counting from 1. When no tag exists
        /// at all it returns 0.
        /// </summary>
        private int getTagIDindividualy()
        {
            int i = 0;
            bool chek = true;
            int counter = 0;
            foreach (TagGroup tg in TagGroupList)
            {
                counter = counter + tg.TagList.Count;
            }
            // With zero tags the loop never runs and i stays 0, so the first tag of a project gets
            // ID 0 and later searches start at 1.
            if (counter > 0)
            {
                // Each pass tries the next candidate and rescans every tag. Example: with IDs 0,
                // 1, 2 and 4 taken, 1 and 2 are found and 3 is returned.
                while (chek)
                {
                    chek = false;
                    i++;
                    for (int tgi = 0; tgi < TagGroupIndex; tgi++)
                    {
                        for (int ti = 0; ti < TagGroupList[tgi].TagList.Count; ti++)
                        {
                            // IDs are compared as strings, so a stored "03" would not block
                            // candidate 3.
                            if (TagGroupList[tgi].TagList[ti].TagParametrValue[0].ToString() == i.ToString())
                            {
                                chek = true;
                            }
                        }
                    }
                }
            }
            return i;
        }
        /// <summary>
        /// Fills TagListBuffer with copies of the tags whose rows are selected, in ascending ID
        /// order.
        /// </summary>
        private void CopyTags()
        {
            TagListBuffer.Clear();
            List<int> rowList = new List<int>();
            foreach (DataGridViewRow dr in this.dataGridViewTagTable.SelectedRows)
            {
                // Column 0 of each row holds the tag ID, parsed as an integer so that the sort
                // below is numeric.
                rowList.Add(Int32.Parse(dr.Cells[0].Value.ToString()));
            }
            // SelectedRows order depends on how the rows were selected. Sorting makes the buffer
            // follow IDs, e.g. selecting 7, 2 and 5 gives 2, 5, 7, and 10 comes after 9 rather
            // than after 1.
            rowList.Sort();
            List<DataGridViewRow> sortedRowList = new List<DataGridViewRow>();
            for(int i = 0; i < rowList.Count; i++)
            {
                // Rows are matched back to their sorted IDs by comparing each row's ID text.
                foreach (DataGridViewRow dr in this.dataGridViewTagTable.SelectedRows)
                {
                    if (dr.Cells[0].Value.ToString() == rowList[i].ToString())
                    {
                        sortedRowList.Add(dr);
                    }
                }
            }
            foreach (DataGridViewRow dr in sortedRowList)
            {
                // Each row is searched in every group, so copying also works in the "All Tags"
                // view.
                for (int tgi = 0; tgi < TagGroupIndex; tgi++)
                {
                    for (int ti = 0; ti < TagGroupList[tgi].TagIndex; ti++)
                    {
                        if (TagGroupList[tgi].TagList[ti].TagParametrValue[0].ToString() == dr.Cells[0].Value.ToString())
                        {
                            // Only ID, name, type string and type are copied. The group path in
                            // slot 3 is written on paste for the target group, and the copied ID
                            // is replaced there.
                            Tag t = new Tag();
                            t.TagParametrValue[0] = TagGroupList[tgi].TagList[ti].TagParametrValue[0];
                            t.TagParametrValue[1] = TagGroupList[tgi].TagList[ti].TagParametrValue[1];
                            t.TagParametrValue[2] = TagGroupList[tgi].TagList[ti].TagParametrValue[2];
                            t.TypeTag = TagGroupList[tgi].TagList[ti].TypeTag;
                            TagListBuffer.Add(t);
                            buttonPasteTag.Visible = true;
                            // The break leaves only the inner loop; the other groups are still
                            // scanned, but a unique ID cannot match again.
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Appends a copy of each buffered tag to the selected group, each with a fresh ID and a
        /// "(n)" name.
        /// </summary>
        private void PasteTags()
        {
            if (TagGroupIndex > 0)
            {
                for (int i = 0; i < TagListBuffer.Count; i++)
                {
                    // The limit is checked before each tag. When it is reached the loop stops, and
                    // the tags pasted before that stay in the group.
                    if (GetTagCounter() < TagLimit)
                    {
                        Tag tag = new Tag();
                        // Each new tag is in the list before the next ID search runs, so one paste
                        // never repeats an ID.
                        tag.TagParametrValue[0] = getTagIDindividualy().ToString();
                        tag.TagParametrValue[1] = CopyTagNameGenerator(TagListBuffer[i].TagParametrValue[1].ToString());
                        tag.TagParametrValue[2] = TagListBuffer[i].TagParametrValue[2];
                        tag.TypeTag = TagListBuffer[i].TypeTag;
                        // The path is rebuilt from the target group's name, not taken from the
                        // source.
                        tag.TagParametrValue[3] = tag.TagParametrValue[3] + TagGroupList[TagGroupSelectedInd].TagGroupName + "/";
                        TagGroupList[TagGroupSelectedInd].TagList.Add(tag);
                        // TagIndex follows the list add, keeping it equal to TagList.Count.
                        TagGroupList[TagGroupSelectedInd].TagIndex++;
                        AllTagID = AllTagID + 1;
                    }
                    else
                    {
                        MessageBox.Show("The number of Tags for this License has been exceeded (Limit " + TagLimit.ToString() + " Tags)", "License limit");
                        break;
                    }
                }
                TagTableUpdate();
                ActionNew();
                labelReady.Text = "Copy " + TagListBuffer.Count.ToString() + " Tags";
            }
        }
        /// <summary>
        /// Returns InputName with "(n)" appended, with n raised until no tag in any group has that
        /// name. Copying "Pump(1)" gives "Pump(1)(1)", because the whole name is the base.
        /// </summary>
        private string CopyTagNameGenerator(string InputName)
        {
            int copyN = 1;
            string CopyNameBuff = InputName + "(" + copyN.ToString() + ")";
            bool chek = false;
            // A full pass over all tags with no match ends the loop. Any match raises n and forces
            // another pass, so the result is unused when it is returned.
            while (chek == false)
            {
                CopyNameBuff = InputName + "(" + copyN.ToString() + ")";
                chek = true;
                for (int tgi = 0; tgi < TagGroupIndex; tgi++)
                {
                    for (int ti = 0; ti < TagGroupList[tgi].TagList.Count; ti++)
                    {
                        // Example: with "Pump(2)" listed before "Pump(1)", the first pass matches
                        // only "Pump(1)" and gives n=2. The next pass matches "Pump(2)" and gives
                        // n=3, and the third pass is clean, so "Pump(3)" is returned.
                        if (TagGroupList[tgi].TagList[ti].TagParametrValue[1].ToString() == CopyNameBuff)
                        {
                            copyN++;
                            CopyNameBuff = InputName + "(" + copyN.ToString() + ")";
                            chek = false;
                        }
                    }
                }
            }
            return CopyNameBuff;
        }
        /// <summary>
        /// Removes the tags behind the selected grid rows from their groups and from the grid.
        /// </summary>
        private void DeleteTags()
        {
            // The count is taken before the loop, because the loop removes rows and clears the
            // selection.
            int dr_count = this.dataGridViewTagTable.SelectedRows.Count;
            foreach (DataGridViewRow dr in this.dataGridViewTagTable.SelectedRows)
            {
                for (int tgi = 0; tgi < TagGroupIndex; tgi++)
                {
                    // The search covers every group by ID, so deletion works in group view and in
                    // the "All Tags" view.
                    for (int ti = 0; ti < TagGroupList[tgi].TagIndex; ti++)
                    {
                        if (TagGroupList[tgi].TagList[ti].TagParametrValue[0].ToString() == dr.Cells[0].Value.ToString())
                        {
                            // Objects bound to the tag are notified with its numeric ID while the
                            // tag still exists.
                            DashObjTagDeleted(Int32.Parse(TagGroupList[tgi].TagList[ti].TagParametrValue[0].ToString()));
                            TagGroupList[tgi].TagList.RemoveAt(ti);
                            // TagIndex is lowered with the removal to keep it equal to
                            // TagList.Count.
                            TagGroupList[tgi].TagIndex = TagGroupList[tgi].TagIndex - 1;
                            break;
                        }
                    }
                }
                // The row is removed from the grid directly instead of rebuilding it, so the
                // current view, one group or all tags, is kept.
                this.dataGridViewTagTable.Rows.RemoveAt(dr.Index);
                this.dataGridViewTagTable.ClearSelection();
            }
            // The undo step and status message are recorded only when at least one row was
            // selected.
            if (dr_count > 0)
            {
                ActionNew();
                labelReady.Text = "Tags deleted";
            }
        }
        /// <summary>
        /// Fills the grid with the selected group's tags in list order, as ID, name, type and group
        /// path.
        /// </summary>
        public void TagTableUpdate()
        {
            // Rows are cleared before anything is indexed. When TagGroupSelectedInd has no group,
            // e.g. after the last group is deleted, the error is caught and the grid is left
            // empty.
            try
            {
                dataGridViewTagTable.Rows.Clear();
                for (int i = 0; i < TagGroupList[TagGroupSelectedInd].TagIndex; i++)
                {
                    this.dataGridViewTagTable.Rows.Add(new object[]{TagGroupList[TagGroupSelectedInd].TagList[i].TagParametrValue[0].ToString(), 
                        TagGroupList[TagGroupSelectedInd].TagList[i].TagParametrValue[1].ToString(),
                        TagGroupList[TagGroupSelectedInd].TagList[i].TagParametrValue[2].ToString(),
                        TagGroupList[TagGroupSelectedInd].TagList[i].TagParametrValue[3].ToString()});
                }
            }
            catch { }
        }
        /// <summary>
        /// Fills the grid with the tags of every group, group by group, in the same four columns as
        /// TagTableUpdate.
        /// </summary>
        public void ShowAllTags()
        {
            dataGridViewTagTable.Rows.Clear();
            for (int tgi = 0; tgi < TagGroupIndex; tgi++)
            {
                for (int i = 0; i < TagGroupList[tgi].TagIndex; i++)
                {
                    this.dataGridViewTagTable.Rows.Add(new object[]{TagGroupList[tgi].TagList[i].TagParametrValue[0].ToString(), 
                        TagGroupList[tgi].TagList[i].TagParametrValue[1].ToString(),
                        TagGroupList[tgi].TagList[i].TagParametrValue[2].ToString(),
                        TagGroupList[tgi].TagList[i].TagParametrValue[3].ToString()});
                }
            }
        }
    }
}
