/*
 * Drives the editor's tag, binding, component, faceplate, device and settings workflows end to
 * end. Each test sets control values and raises control events or calls the editor's private
 * handlers by name, then checks the editor's lists and model objects. Every test builds its own
 * EditorProject, so no editor state carries from one case to another. The helpers let a test treat
 * a project and a plain form alike: field lookups on a project go to its editor form. Order
 * matters throughout: a page or group is selected before its buttons are pressed, and a widget is
 * selected before binding.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DashSett;
using Xunit;

namespace ASCADA.Tests
{
    /// <summary>
    /// The editor's tag, binding, component, faceplate, device and project-settings jobs, driven
    /// through its controls and handlers as the window joins them. Message boxes are answered by a
    /// timer that closes each modal box, and a file picker by the file a case names; colour pickers
    /// are left out.
    /// </summary>
    public class EditorTagTests
    {
        /// <summary>
        /// An EditorProject is unwrapped to its Editor so fields are read from the form. Any other
        /// owner, such as the ProjectSettings form, is read directly.
        /// </summary>
        static T Get<T>(object owner, string field) { return Reflect.Get<T>(owner is EditorProject ? ((EditorProject)owner).Editor : owner, field); }
        static List<TagGroup> Groups(EditorProject p) { return Get<List<TagGroup>>(p, "TagGroupList"); }
        static MouseEventArgs Left { get { return EditorProject.Left; } }
        /// <summary>
        /// Raises OnMouseClick with the shared left-button arguments, so the label's own click
        /// handlers run as they would for a user click.
        /// </summary>
        static void Click(Control control) { Reflect.Raise(control, "OnMouseClick", Left); }
        static void Press(object owner, string button) { Get<System.Windows.Forms.Button>(owner, button).PerformClick(); }
        /// <summary>
        /// Returns the texts of the boxes answered while the action ran. A single entry means
        /// exactly one box appeared, and an empty list means none did.
        /// </summary>
        static List<string> Answering(DialogResult answer, Action action, string file = null) { return EditorProject.Answering(answer, action, file); }
        /// <summary>
        /// Tabs are looked up by field name, and tests switch to a page before pressing that page's
        /// buttons.
        /// </summary>
        static void Page(EditorProject p, string page) { Get<TabControl>(p, "tabControl").SelectedTab = Get<TabPage>(p, page); }


        /// <summary>Sets a cell of the tag table, as typing does, and ends the edit.</summary>
        static void EditTag(EditorProject p, int column, int row, object value)
        {
            DataGridView table = Get<DataGridView>(p, "dataGridViewTagTable");
            table[column, row].Value = value;
            // Setting Value from code does not end an edit, so the CellEndEdit handler is called
            // by hand to run the editor's checks and copy the cell into the tag.
            Reflect.Call(p.Editor, "dataGridViewTagTable_CellEndEdit", table, new DataGridViewCellEventArgs(column, row));
        }

        [Fact]
        public void TagGroupIsRenamedAndTakesTagsUpToTheLicenceLimit()
        {
            EditorProject project = new EditorProject();
            Page(project, "TagsPage");
            Press(project, "buttonNewTagGroup");
            Label label = Get<List<Label>>(project, "TagGroupLabelList")[0];
            // The single click selects the group first, so the double-click that follows opens the
            // rename box for that group.
            Click(label);
            Reflect.Raise(label, "OnMouseDoubleClick", Left);
            TextBox name = Get<TextBox>(project, "TagGroupTextBox");
            name.Text = "Pumps";
            // Return commits the typed name to the group and its label.
            Reflect.Raise(name, "OnKeyDown", new KeyEventArgs(Keys.Return));
            Assert.Equal("Pumps", Get<List<Label>>(project, "TagGroupLabelList")[0].Text);

            // Fifty presses reach the limit, and the fifty-first shows one "License limit" box and
            // adds nothing. Both the tag counter and the table therefore stay at 50.
            for (int i = 0; i < 50; i++) { Press(project, "buttonNewTag"); }
            Assert.Equal(new[] { "License limit" }, Answering(DialogResult.OK, () => Press(project, "buttonNewTag")));
            Assert.Equal(50, project.Editor.GetTagCounter());
            Assert.Equal(50, Get<DataGridView>(project, "dataGridViewTagTable").Rows.Count);
            // Slot 3 of a tag holds its group path wrapped in slashes, so group Pumps gives
            // "/Pumps/". This shows the rename reached tags created after it.
            Assert.Equal("/Pumps/", Groups(project)[0].TagList[49].TagParametrValue[3]);
        }

        [Fact]
        public void ARefusedNameTypedWithReturnGetsTheStoredNameBack()
        {
            EditorProject project = new EditorProject();
            Page(project, "TagsPage");
            Press(project, "buttonNewTagGroup");
            for (int i = 0; i < 3; i++) { Press(project, "buttonNewTag"); }
            DataGridView table = Get<DataGridView>(project, "dataGridViewTagTable");
            // The edit is begun in the name column and typed into the grid's editing control, so
            // the grid's own commit path runs instead of EditTag.
            table.CurrentCell = table[1, 0];
            table.BeginEdit(true);
            table.EditingControl.Text = "NewDefaultTag1";

            // Enter commits the edit. The typed name already belongs to row 1, so one box appears,
            // and both the cell and the tag go back to row 0's stored name.
            Assert.Single(Answering(DialogResult.OK, () => Reflect.Call(table, "ProcessEnterKey", Keys.Enter)));
            Assert.Equal("NewDefaultTag0", table[1, 0].Value);
            Assert.Equal("NewDefaultTag0", Groups(project)[0].TagList[0].TagParametrValue[1]);
        }

        [Fact]
        public void TagTableEditsKeepNamesUniqueAndCopiesPasteDeleteAndAllTagsWork()
        {
            EditorProject project = new EditorProject();
            Page(project, "TagsPage");
            Press(project, "buttonNewTagGroup");
            Press(project, "buttonNewTag");
            Press(project, "buttonNewTag");
            EditTag(project, 1, 0, "Pump");
            EditTag(project, 2, 0, "Bool");
            // Giving row 1 the name row 0 already has is refused with one box, and row 1 keeps its
            // default name, as the next assertion shows.
            Assert.Single(Answering(DialogResult.OK, () => EditTag(project, 1, 1, "Pump")));
            List<Tag> tags = Groups(project)[0].TagList;
            Assert.Equal(new object[] { "Pump", "NewDefaultTag1" }, tags.Select(t => t.TagParametrValue[1]));
            Assert.Equal(TypeTagEn.Bool, tags[0].TypeTag);
            // A fresh string with the same text is compared by value, and a row is not counted as
            // a duplicate of itself, so writing a tag's own name back shows no box.
            Assert.Empty(Answering(DialogResult.OK, () => EditTag(project, 1, 0, new string("Pump".ToCharArray()))));

            DataGridView table = Get<DataGridView>(project, "dataGridViewTagTable");
            table.ClearSelection();
            table.Rows[0].Selected = true;
            // The click handler is called so the editor picks up the selected row before the copy.
            Reflect.Call(project.Editor, "dataGridViewTagTable_CellMouseClick", table, new DataGridViewCellMouseEventArgs(1, 0, 5, 5, Left));
            Press(project, "buttonCopyTag");
            // The paste appends a third tag that keeps the copied type and gets "(1)" added to the
            // copied name.
            Press(project, "buttonPasteTag");
            Assert.Equal("Pump(1)", tags[2].TagParametrValue[1]);
            Assert.Equal(TypeTagEn.Bool, tags[2].TypeTag);

            table.ClearSelection();
            table.Rows[1].Selected = true;
            // Deletes the second row, NewDefaultTag1, from the first group.
            Press(project, "buttonDeleteTag");
            Press(project, "buttonNewTagGroup");
            Click(Get<List<Label>>(project, "TagGroupLabelList")[1]);
            // The tag goes into the second group, which the label click just selected.
            Press(project, "buttonNewTag");
            // The all-tags view lists every group in order: the two tags left in the first group,
            // then the one in the second.
            Click(Get<Label>(project, "AllTagLabel"));
            Assert.Equal(new object[] { "Pump", "Pump(1)", "NewDefaultTag1" }, table.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
        }

        [Fact]
        public void SelectedWidgetBindsTagsOfItsTypesResetsAndLosesADeletedTag()
        {
            EditorProject project = new EditorProject();
            Tag level = project.AddTag(TypeTagEn.Int);
            project.AddTag(TypeTagEn.Bool);
            DashObj gauge = project.Add(TypeObjectEn.CircleIndicator);
            // A left mouse-down selects the widget and shows the tag selector panel.
            Reflect.Raise(gauge, "OnMouseDown", Left);
            Assert.True(Get<Panel>(project, "panelSelectTag").Visible);

            TreeView tree = Get<TreeView>(project, "treeViewTagSelector");
            // Node 1 is the Bool tag. Accepting it for this gauge shows one box and leaves the
            // gauge unbound.
            tree.SelectedNode = tree.Nodes[0].Nodes[1];
            Assert.Single(Answering(DialogResult.OK, () => Press(project, "buttonAcceptSelectTag")));
            Assert.False(gauge.TagSelected);

            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            // A double-click on the Int node binds the tag in the same way the accept button does.
            Reflect.Call(project.Editor, "treeViewTagSelector_NodeMouseDoubleClick", tree, new TreeNodeMouseClickEventArgs(tree.SelectedNode, MouseButtons.Left, 2, 0, 0));
            Assert.True(gauge.TagSelected);
            // The settings grid gains a "Tag" row that shows the bound tag's name.
            Assert.Contains(Get<DataGridView>(project, "dataGridViewSettings").Rows.Cast<DataGridViewRow>(),
                r => "Tag".Equals(r.Cells[0].Value) && level.TagParametrValue[1].Equals(r.Cells[1].Value));
            Press(project, "buttonResetTag");
            Assert.False(gauge.TagSelected);

            // The Int node is still selected after the reset, so the accept button binds it again.
            Press(project, "buttonAcceptSelectTag");
            Assert.True(gauge.TagSelected);
            Page(project, "TagsPage");
            DataGridView table = Get<DataGridView>(project, "dataGridViewTagTable");
            table.ClearSelection();
            table.Rows[0].Selected = true;
            // Row 0 is the bound Int tag, added first. Deleting it unbinds the gauge.
            Press(project, "buttonDeleteTag");
            Assert.False(gauge.TagSelected);
        }

        [Fact]
        public void PropertyChangerSettingsPanelStoresObjectPropertyAndEnabled()
        {
            EditorProject project = new EditorProject();
            DashObj gauge = project.Add(TypeObjectEn.CircleIndicator);
            PropertyChanger changer = (PropertyChanger)project.Add(TypeObjectEn.PropertyChanger);
            EditorProject.Bind(changer, project.AddTag(TypeTagEn.Int));
            // The PropertyChanger is the only component, so the list holds one picture box.
            // Clicking it makes it the target of the component context menu.
            Click(Assert.Single(Get<List<PictureBox>>(project, "ComponentPBList")));
            // Menu runs the named context-menu handler with the given item, which opens the
            // changer's settings panel.
            project.Menu("contextMenuStripComponent_ItemClicked", "OpenSettingsPropertyChangerMenuItem");
            Assert.True(Get<Panel>(project, "panelPropertyChanger").Visible);

            Get<ComboBox>(project, "comboBoxObjectID").SelectedItem = gauge.ObjectIndex;
            Get<ComboBox>(project, "comboBoxPropertyName").SelectedIndex = 2;
            Get<ComboBox>(project, "comboBoxEnabled").SelectedIndex = 1;
            Press(project, "buttonAcceptPropChanger");
            Assert.Same(gauge, changer.DashObjChained);
            // ExtraParametrValue stores the chosen object index (0 for the gauge), the property
            // index 2 and enabled index 1 read back as true.
            Assert.Equal(new[] { "0", "2", "true" }, changer.ExtraParametrValue.Select(v => v.ToString()));

            // The changer is rebound to a Bool tag and a lamp is added before the panel is
            // reopened.
            EditorProject.Bind(changer, project.AddTag(TypeTagEn.Bool));
            DashObj lamp = project.Add(TypeObjectEn.Lamp);
            Press(project, "buttonClosePropChanger");
            project.Menu("contextMenuStripComponent_ItemClicked", "OpenSettingsPropertyChangerMenuItem");
            Get<ComboBox>(project, "comboBoxObjectID").SelectedItem = lamp.ObjectIndex;
            Get<ComboBox>(project, "comboBoxPropertyName").SelectedIndex = 3;
            // With the lamp and property index 3, accepting shows "Accept settings error". The
            // stored values and the chained gauge stay as they were.
            Assert.Contains("Accept settings error", Answering(DialogResult.OK, () => Press(project, "buttonAcceptPropChanger")));
            Assert.Equal(new[] { "0", "2" }, changer.ExtraParametrValue.Take(2).Select(v => v.ToString()));
            Assert.Same(gauge, changer.DashObjChained);
        }

        [Fact]
        public void PropertyChangerPreviewIsACopyOfTheChosenObject()
        {
            EditorProject project = new EditorProject();
            project.Add(TypeObjectEn.CircleIndicator);
            DashObj line = project.Add(TypeObjectEn.Line);
            EditorProject.Bind(project.Add(TypeObjectEn.PropertyChanger), project.AddTag(TypeTagEn.Int));
            Click(Assert.Single(Get<List<PictureBox>>(project, "ComponentPBList")));
            project.Menu("contextMenuStripComponent_ItemClicked", "OpenSettingsPropertyChangerMenuItem");
            // Choosing the line places one preview control in panelObjectPropChanger.
            Get<ComboBox>(project, "comboBoxObjectID").SelectedItem = line.ObjectIndex;

            Control preview = Assert.Single(Get<Panel>(project, "panelObjectPropChanger").Controls.Cast<Control>());
            Reflect.Raise(preview, "OnMouseDoubleClick", Left);
            // After the double-click the preview holds 4 extra values while the line still holds
            // 2, so the change stayed in the preview and left the chosen object as it was.
            Assert.Equal(4, ((DashObj)preview).ExtraParametrValue.Count);
            Assert.Equal(2, line.ExtraParametrValue.Count);
        }

        [Fact]
        public void ASelectedWidgetsSettingsButtonOffersItsImagesAndRefusesAFileThatIsNoImage()
        {
            EditorProject project = new EditorProject();
            string notImage = Path.GetTempFileName();
            // The temp file is given to the file picker by Answering, and its text content cannot
            // be read as an image.
            File.WriteAllText(notImage, "not an image");
            foreach (TypeObjectEn type in new[] { TypeObjectEn.Switch, TypeObjectEn.Lamp, TypeObjectEn.Button })
            {
                DashObj widget = project.Add(type);
                Reflect.Raise(widget, "OnMouseDown", Left);
                // The widget is repainted after selection, before its settings button's visibility
                // is checked.
                widget.Refresh();
                System.Windows.Forms.Button settings = Assert.Single(widget.Controls.OfType<System.Windows.Forms.Button>());
                Assert.True(settings.Visible);

                // A mouse-down on the settings button prepares its context menu, whose first item
                // is the add-image entry.
                Reflect.Raise(settings, "OnMouseDown", Left);
                ToolStripItem addImage = settings.ContextMenuStrip.Items[0];
                Assert.StartsWith("Add", addImage.Text);
                // Picking the non-image file shows one box, and the widget's Image slot stays
                // null.
                Assert.Single(Answering(DialogResult.OK, () => Reflect.Call(settings.ContextMenuStrip, "OnItemClicked", new ToolStripItemClickedEventArgs(addImage)), notImage));
                Assert.Null(widget.ExtraParametrValue[widget.TypeExtraParametr.IndexOf(TypeParametrEn.Image)]);
            }
        }

        [Fact]
        public void NewFaceplateIsEditedPlacedOnAScreenShowingItsWidgetsAndDeleted()
        {
            EditorProject project = new EditorProject();
            // The faceplate selector tab must be active before buttonNewFaceplate is pressed.
            Get<TabControl>(project, "tabControlSelector").SelectedTab = Get<TabPage>(project, "tabPageFaceplateObjSelector");
            Press(project, "buttonNewFaceplate");
            Get<TextBox>(project, "textBoxNewFaceplateName").Text = "Motor";
            Get<TextBox>(project, "textBoxNewFaceplateWidth").Text = "200";
            Get<TextBox>(project, "textBoxNewFaceplateHeight").Text = "150";
            Get<PictureBox>(project, "pictureBoxNewFaceplateBackcolor").BackColor = Color.Navy;
            Press(project, "buttonAddNewFaceplate");
            Faceplate motor = Assert.Single(Get<List<Faceplate>>(project, "FaceplateList"));
            // FaceplateParametrValue holds, in order, the name, 0, the width, the height and the
            // back colour, with the typed sizes stored as numbers.
            Assert.Equal(new object[] { "Motor", 0, 200, 150, Color.Navy }, motor.FaceplateParametrValue);

            Label label = Get<List<Label>>(project, "FaceplateLabelList")[0];
            Click(label);
            // A double-click opens the faceplate for editing, so the next widget is added to its
            // DashObjList rather than to a screen.
            Reflect.Raise(label, "OnMouseDoubleClick", Left);
            DashObj inner = project.Add(TypeObjectEn.CircleIndicator);
            Assert.Same(inner, Assert.Single(motor.DashObjList));
            DataGridView grid = Get<DataGridView>(project, "dataGridViewFaceplateSettings");
            grid[1, 3].Value = "180";
            Reflect.Call(project.Editor, "dataGridViewFaceplateSettings_CellEndEdit", grid, new DataGridViewCellEventArgs(1, 3));
            // Row 3 of the settings grid is the height, and the edited value is stored as the
            // string "180" as typed.
            Assert.Equal("180", motor.FaceplateParametrValue[3]);

            // Clicking the first screen label returns to editing that screen.
            Click(Get<List<Label>>(project, "ScreenLabelList")[0]);
            PictureBox tile = Get<List<PictureBox>>(project, "FaceplatePictureBoxList")[0];
            Reflect.Raise(tile, "OnMouseDown", Left);
            // The drop point comes from Cursor.Position, read between the tile's mouse-down and
            // mouse-up, so the cursor is moved over panelDash first.
            Cursor.Position = Get<Panel>(project, "panelDash").PointToScreen(new Point(60, 40));
            Reflect.Raise(tile, "OnMouseUp", Left);
            FaceplateObj placed = Assert.Single(project.Widgets.OfType<FaceplateObj>());
            // The placed object's first two values follow from the drop, and its size is the
            // faceplate width 200 and the edited height 180.
            Assert.Equal(new object[] { 80, 53, 200, 180 }, placed.ParametrValue.Take(4));
            placed.Refresh();
            // The repaint fills the placed object with copies of the faceplate's widgets, here one
            // CircleIndicator.
            Control shown = Assert.Single(placed.Controls.Cast<Control>());
            Assert.Equal(TypeObjectEn.CircleIndicator, Assert.IsAssignableFrom<DashObj>(shown).TypeObject);
            placed.Refresh(); // as the repaint that replacing the clones causes, which must not replace them again
            Assert.Same(shown, Assert.Single(placed.Controls.Cast<Control>()));

            DashObj lamp = project.Add(TypeObjectEn.Lamp);
            Click(Get<List<Label>>(project, "FaceplateLabelList")[0]);
            // Deleting the faceplate also removes its placed instance from the screen. The lamp,
            // left as the only widget, gets ObjectIndex 0, so indices are renumbered after the
            // removal.
            project.Menu("ContextMenuStripFaceplate_ItemClicked", "deleteMenuItem");
            Assert.Empty(Get<List<Faceplate>>(project, "FaceplateList"));
            Assert.Same(lamp, Assert.Single(project.Widgets));
            Assert.Equal(0, lamp.ObjectIndex);
            Assert.DoesNotContain(placed, Get<Panel>(project, "panelDash").Controls.Cast<Control>());
        }

        [Fact]
        public void DeviceTakesItsPropertiesAndAChainedTagEditedAndDeleted()
        {
            EditorProject project = new EditorProject();
            Tag level = project.AddTag(TypeTagEn.Float);
            Page(project, "DevicesPage");
            Press(project, "buttonNewDevice");
            IODevice device = Assert.Single(Get<List<IODevice>>(project, "DeviceList"));
            Get<ComboBox>(project, "comboBoxProtocolType").SelectedIndex = 1;
            // Protocol index 1 is MODBUSTCP, which hides the RTU COM port box.
            Assert.False(Get<ComboBox>(project, "comboBoxComPortRTU").Visible);
            Get<TextBox>(project, "textBoxDeviceName").Text = "PLC";
            Get<TextBox>(project, "textBoxDeviceAddress").Text = "10.0.0.5";
            Get<TextBox>(project, "textBoxPullInterval").Text = "250";
            Get<ComboBox>(project, "comboBoxPullOnePack").SelectedIndex = 1;
            Get<TextBox>(project, "textBoxRegisters").Text = "8";
            Press(project, "buttonAcceptDeviceProp");
            // The typed texts are parsed into typed fields: the interval as an int, pull-one-pack
            // index 1 as true and the registers as a ushort.
            Assert.Equal(new object[] { "PLC", PROTOCOLTYPE.MODBUSTCP, "10.0.0.5", 250, true, (ushort)8 },
                new object[] { device.DeviceName, device.ProtocolType, device.DeviceAddress, device.PullInterval, device.PullOnePack, device.NumOfRegisters });

            // Opens the chained-tag panel, whose tree lists groups and their tags.
            // Nodes[0].Nodes[0] is the only tag.
            Press(project, "buttonAddChainedTag");
            TreeView tree = Get<TreeView>(project, "treeViewChainedTag");
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            // Representation index 5 becomes "float [32]", and byte-order index 2 becomes
            // "B:A:D:C".
            Get<ComboBox>(project, "comboBoxRepresentType").SelectedIndex = 5;
            Get<ComboBox>(project, "comboBoxMSBLSB").SelectedIndex = 2;
            Press(project, "buttonEquals");
            Get<TextBox>(project, "textBoxRegN").Text = "4";
            Press(project, "buttonAddChainedT");
            DeviceVar chained = Assert.Single(device.DeviceVarList);
            // Slot 2 is skipped. The register number 4 typed in textBoxRegN lands in slot 1.
            Assert.Equal(new object[] { 0, 4, "Input", "float [32]", "B:A:D:C" }, chained.ParametrValue.Where((v, i) => i != 2).Take(5));
            // After buttonEquals, slots 6 and 7 of the chained variable match slots 8 and 9.
            Assert.Equal(chained.ParametrValue[6], chained.ParametrValue[8]);
            Assert.Equal(chained.ParametrValue[7], chained.ParametrValue[9]);
            // The chained-tags grid shows the tag's name in column 1.
            Assert.Equal(level.TagParametrValue[1], Get<DataGridView>(project, "dataGridViewChainedTags")[1, 0].Value);

            Click(Get<List<Label>>(project, "DeviceLabelList")[0]);
            // In edit mode the same add button replaces the selected entry, so the list still
            // holds one variable, now with register 6.
            Press(project, "buttonEditChainedTag");
            Get<TextBox>(project, "textBoxRegN").Text = "6";
            Press(project, "buttonAddChainedT");
            Assert.Equal(6, Assert.Single(device.DeviceVarList).ParametrValue[1]);
            Get<DataGridView>(project, "dataGridViewChainedTags").Rows[0].Selected = true;
            Press(project, "buttonDeleteChainTag");
            Assert.Empty(device.DeviceVarList);

            // Yes answers the single confirm box, and the device is removed.
            Assert.Single(Answering(DialogResult.Yes, () => Press(project, "buttonDeleteDevice")));
            Assert.Empty(Get<List<IODevice>>(project, "DeviceList"));
        }

        [Fact]
        public void ProjectSettingsRefuseAStartScreenPastTheLastAndAreSavedWithTheProject()
        {
            EditorProject project = new EditorProject();
            project.AddScreen();
            // The folder path ends in a slash because the shortcut path is later built by plain
            // concatenation.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()) + "/";
            Directory.CreateDirectory(folder);
            // The icon name is derived from fileNameLocal, giving "Boiler_FASTSTART" as the
            // assertion below shows.
            project.Editor.fileNameLocal = Path.Combine(Path.GetTempPath(), "Boiler.ascproj");
            Get<ToolStripMenuItem>(project, "toolStripMenuSettings").PerformClick();
            // The settings form is shown without blocking, so it can be found among the open forms
            // and driven directly.
            ProjectSettings settings = Assert.Single(Application.OpenForms.OfType<ProjectSettings>());
            try
            {
                // Each switch is toggled by its OnClick. Switches 1, 2 and 3 come back as
                // fullscreen, auto-connect and create-icon all true.
                Reflect.Raise(Get<Control>(settings, "switch1"), "OnClick", EventArgs.Empty);
                Reflect.Raise(Get<Control>(settings, "switch2"), "OnClick", EventArgs.Empty);
                Get<TextBox>(settings, "textBoxCOM").Text = "/dev/ttyS1";
                Get<ComboBox>(settings, "comboBoxBaudrate").SelectedItem = "19200";
                Reflect.Raise(Get<Control>(settings, "switch3"), "OnClick", EventArgs.Empty);
                Get<TextBox>(settings, "textBoxFolderIcon").Text = folder;
                Press(settings, "buttonAutoNameIcon");
                Get<TextBox>(settings, "textBoxStartScreenN").Text = "2";
                // The project has two screens, numbered 0 and 1, so start screen 2 is refused and
                // StartScreenN stays 0.
                Assert.Contains("Input Screen № error", Answering(DialogResult.OK, () => Press(settings, "buttonAcceptSett")));
                Assert.Equal(0, project.Editor.StartScreenN);
                Get<TextBox>(settings, "textBoxStartScreenN").Text = "1";
                // Screen 1 is accepted, and Answering closes any box the accept shows.
                Answering(DialogResult.OK, () => Press(settings, "buttonAcceptSett"));
            }
            finally { settings.Close(); }
            // Accepting writes a shortcut into the folder whose text passes the project file name
            // as its argument.
            Assert.Contains("Arguments=Boiler.ascproj", File.ReadAllText(folder + "Boiler_FASTSTART.lnk"));

            // The settings are saved with the project and read back from a freshly loaded editor.
            EditorForm reopened = EditorProject.NewLoadedEditor(project.Save());
            Assert.Equal(new object[] { true, true, "/dev/ttyS1", "19200", true, folder, "Boiler_FASTSTART", 1 },
                new object[] { reopened.StartFullscreen, reopened.AutoConnect, reopened.SelectedCom, reopened.SelectedBaudrate,
                    reopened.CreateStartIcon, reopened.StartIconFolder, reopened.StartIconName, reopened.StartScreenN });
        }

        [Fact]
        public void DeletingTagGroupsAsksClearsTheirBindingsAndKeepsNewTagWorking()
        {
            EditorProject project = new EditorProject();
            DashObj gauge = project.Add(TypeObjectEn.CircleIndicator);
            Page(project, "TagsPage");
            Press(project, "buttonNewTagGroup");
            Press(project, "buttonNewTagGroup");
            // The second group is selected so the new tag and the deletions below act on it.
            Click(Get<List<Label>>(project, "TagGroupLabelList")[1]);
            Press(project, "buttonNewTag");
            EditorProject.Bind(gauge, Groups(project)[1].TagList[0]);

            // Answering No keeps both groups.
            Assert.Single(Answering(DialogResult.No, () => Press(project, "buttonDeleteTagGroup")));
            Assert.Equal(2, Groups(project).Count);
            // Yes deletes the selected second group, which unbinds the gauge from that group's
            // tag.
            Assert.Single(Answering(DialogResult.Yes, () => Press(project, "buttonDeleteTagGroup")));
            Assert.False(gauge.TagSelected);
            // New tags then go to the one remaining group.
            Press(project, "buttonNewTag");
            Assert.Single(Assert.Single(Groups(project)).TagList);

            Answering(DialogResult.Yes, () => Press(project, "buttonDeleteTagGroup"));
            // Once no group is left, pressing delete shows no box.
            Assert.Empty(Answering(DialogResult.Yes, () => Press(project, "buttonDeleteTagGroup")));
            Assert.Empty(Groups(project));
        }

        [Fact]
        public void DeviceRefusesNonNumbersAndItsButtonsFollowWhatIsLeft()
        {
            EditorProject project = new EditorProject();
            project.AddTag(TypeTagEn.Int);
            Page(project, "DevicesPage");
            Press(project, "buttonNewDevice");
            IODevice device = Assert.Single(Get<List<IODevice>>(project, "DeviceList"));
            Get<TextBox>(project, "textBoxDeviceName").Text = "PLC";
            // The non-numeric start address rejects the whole accept, so even the valid name is
            // not stored.
            Get<TextBox>(project, "textBoxStartAddress").Text = "first";
            Assert.Equal(new[] { "Device properties error" }, Answering(DialogResult.OK, () => Press(project, "buttonAcceptDeviceProp")));
            Assert.Equal("Default Device", device.DeviceName);

            Press(project, "buttonAddChainedTag");
            TreeView tree = Get<TreeView>(project, "treeViewChainedTag");
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            Get<TextBox>(project, "textBoxRegN").Text = "x";
            // A non-numeric register number is refused with one box and adds nothing.
            Assert.Single(Answering(DialogResult.OK, () => Press(project, "buttonAddChainedT")));
            Get<TextBox>(project, "textBoxRegN").Text = "1";
            Press(project, "buttonAddChainedT");
            Click(Get<List<Label>>(project, "DeviceLabelList")[0]);
            Get<DataGridView>(project, "dataGridViewChainedTags").Rows[0].Selected = true;
            Press(project, "buttonDeleteChainTag");
            // With the only chained tag deleted, the edit button is disabled.
            Assert.False(Get<Control>(project, "buttonEditChainedTag").Enabled);

            Answering(DialogResult.Yes, () => Press(project, "buttonDeleteDevice"));
            // Once the last device is gone, the accept button is disabled, and a further delete
            // shows no box.
            Assert.False(Get<Control>(project, "buttonAcceptDeviceProp").Enabled);
            Assert.Empty(Answering(DialogResult.Yes, () => Press(project, "buttonDeleteDevice")));
        }

        [Fact]
        public void StartIconAutoNameLeavesTheNameOfAProjectNotSavedYet()
        {
            EditorProject project = new EditorProject();
            // buttonSettings opens the same settings form as the menu item.
            Press(project, "buttonSettings");
            ProjectSettings settings = Assert.Single(Application.OpenForms.OfType<ProjectSettings>());
            try
            {
                Reflect.Raise(Get<Control>(settings, "switch3"), "OnClick", EventArgs.Empty);
                Press(settings, "buttonAutoNameIcon");
                // No project file name has been set, so the auto-name button leaves the icon name
                // empty.
                Assert.Equal("", Get<TextBox>(settings, "textBoxNameIcon").Text);
            }
            finally { settings.Close(); }
        }
    }
}
