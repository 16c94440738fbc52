/*
 * Each test builds its own EditorProject and drives the editor only through its private controls
 * and handlers, reached by name with Reflect. It then reads the editor's private lists back the
 * same way. The helpers below wrap the repeated steps: reading a field, placing the pointer on
 * panelDash, raising a mouse event, pressing a button and committing a grid cell. The numbers
 * follow the default 0.75 display scale, so a stored 200 is drawn as 150 and a move of 90 on the
 * panel is stored as 120. Field names, grid rows and parameter indexes are matched only at run
 * time, so renaming or reordering them in the editor fails these tests, not the build.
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
    /// The editor's screen, widget, undo and file jobs, driven through its controls and handlers
    /// as the window joins them. Mouse positions are set with Cursor.Position, which the handlers
    /// read; colour and file pickers are modal and are left out.
    /// </summary>
    public class EditorScreenTests
    {
        /// <summary>
        /// Reads the named field of p.Editor, not of the project; a misspelt name shows up only
        /// when the test runs.
        /// </summary>
        static T Get<T>(EditorProject p, string field) { return Reflect.Get<T>(p.Editor, field); }
        static List<DashSett.Screen> Screens(EditorProject p) { return Get<List<DashSett.Screen>>(p, "ScreenList"); }
        static MouseEventArgs Left { get { return EditorProject.Left; } }
        static List<string> Answering(DialogResult answer, Action action, string file = null) { return EditorProject.Answering(answer, action, file); }

        /// <summary>Puts the pointer at a point of panelDash.</summary>
        static void Pointer(EditorProject p, int x, int y) { Cursor.Position = Get<Panel>(p, "panelDash").PointToScreen(new Point(x, y)); }

        /// <summary>
        /// Raises only MouseDown, not Click or MouseUp, so a drag, a resize or a band stays open
        /// until the test raises OnMouseMove and OnMouseUp itself.
        /// </summary>
        static void Click(Control control) { Reflect.Raise(control, "OnMouseDown", Left); }


        /// <summary>
        /// PerformClick reaches the same Click handler as a user's click on the named button.
        /// </summary>
        static void Press(EditorProject p, string button) { Get<System.Windows.Forms.Button>(p, button).PerformClick(); }

        /// <summary>Types a value into column 1 of a grid row and ends the edit.</summary>
        static void Edit(EditorProject p, string grid, int row, object value)
        {
            DataGridView view = Get<DataGridView>(p, grid);
            view[1, row].Value = value;
            // Setting Value in code does not raise CellEndEdit, so the handler is called by name
            // with the same grid and cell to commit the entry.
            Reflect.Call(p.Editor, grid + "_CellEndEdit", view, new DataGridViewCellEventArgs(1, row));
        }

        /// <summary>
        /// Raises MouseClick, not MouseDown, on a screen's tab label; the index is the screen's
        /// position in ScreenLabelList.
        /// </summary>
        static void ClickScreenLabel(EditorProject p, int index) { Reflect.Raise(Get<List<Label>>(p, "ScreenLabelList")[index], "OnMouseClick", Left); }

        [Fact]
        public void NewScreenPanelAddsTheChosenScreen()
        {
            EditorProject project = new EditorProject();
            Press(project, "buttonNewScreen");
            Get<TextBox>(project, "textBoxNewScreenName").Text = "Pumps";
            // Resolution index 2 gives the 800×600 screen that the assertions below expect.
            Get<ComboBox>(project, "comboBoxScreenResolutions").SelectedIndex = 2;
            Get<PictureBox>(project, "pictureBoxScreenBackColor").BackColor = Color.Navy;
            Press(project, "buttonAddNewScreen");

            DashSett.Screen added = Screens(project)[1];
            Assert.Equal(new object[] { "Pumps", 1, 800, 600 }, added.ScreenParametrValue.Take(4));
            Assert.Equal(Color.Navy, added.BackgroundColor);
            Assert.Equal(1, Get<int>(project, "ScreenSelectedInd"));
            // 600×450 is 800×600 at the 0.75 display scale.
            Assert.Equal(new Size(600, 450), Get<Panel>(project, "panelDash").Size);

            Press(project, "buttonNewScreen");
            // The new-screen panel is reopened, and clicking its colour box with the picker
            // answered Cancel must leave exactly one entry in Answering's list.
            Assert.Single(Answering(DialogResult.Cancel, () => Reflect.Raise(Get<PictureBox>(project, "pictureBoxScreenBackColor"), "OnMouseClick", Left)));
        }

        [Fact]
        public void LabelClickShowsItsScreenAndDoubleClickRenamesIt()
        {
            EditorProject project = new EditorProject();
            DashObj first = project.Add(TypeObjectEn.CircleIndicator);
            project.AddScreen();
            DashObj second = project.Add(TypeObjectEn.Lamp);

            // Going back to screen 0 shows its gauge and hides the widget of the second screen.
            ClickScreenLabel(project, 0);
            Assert.Equal(0, Get<int>(project, "ScreenSelectedInd"));
            Assert.True(first.Visible);
            Assert.False(second.Visible);

            Reflect.Raise(Get<List<Label>>(project, "ScreenLabelList")[0], "OnDoubleClick", EventArgs.Empty);
            TextBox box = Get<TextBox>(project, "ScreenTextBox");
            box.Text = "Boiler";
            // Return commits the text in ScreenTextBox to both the screen's parameter 0 and its
            // label.
            Reflect.Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Return));
            Assert.Equal("Boiler", Screens(project)[0].ScreenParametrValue[0]);
            Assert.Equal("Boiler", Get<List<Label>>(project, "ScreenLabelList")[0].Text);
        }

        [Fact]
        public void ScreenPropertyGridResizesTheScreen()
        {
            EditorProject project = new EditorProject();
            // Grid row 2 is the screen width. 640 × 0.75 gives the 480 panel width, and 540 is 720
            // × 0.75, so the default height is unchanged.
            Edit(project, "dataGridViewScreenSettings", 2, "640");

            Assert.Equal("640", Screens(project)[0].ScreenParametrValue[2]);
            Assert.Equal(new Size(480, 540), Get<Panel>(project, "panelDash").Size);
        }

        [Fact]
        public void ScreenAndWidgetImageRowsTakeAnImageFileAndRefuseAnother()
        {
            EditorProject project = new EditorProject();
            string image = Path.GetTempFileName();
            using (Bitmap picture = new Bitmap(4, 3)) { picture.Save(image, System.Drawing.Imaging.ImageFormat.Png); }
            string notImage = Path.GetTempFileName();
            File.WriteAllText(notImage, "not an image");
            DataGridView screenGrid = Get<DataGridView>(project, "dataGridViewScreenSettings");
            // Screen grid row 6 is the image row, stored in ScreenParametrValue[7]; the arguments
            // put the double-click on column 1 of that row.
            Action pickScreenImage = () => Reflect.Call(project.Editor, "dataGridViewScreenSettings_CellMouseDoubleClick", screenGrid, new DataGridViewCellMouseEventArgs(1, 6, 5, 5, Left));

            // A real PNG leaves Answering's list empty. A text file gives one entry and leaves the
            // first image in place, which is checked by reference.
            Assert.Empty(Answering(DialogResult.OK, pickScreenImage, image));
            Image taken = (Image)Screens(project)[0].ScreenParametrValue[7];
            Assert.Equal(new Size(4, 3), taken.Size);
            Assert.Single(Answering(DialogResult.OK, pickScreenImage, notImage));
            Assert.Same(taken, Screens(project)[0].ScreenParametrValue[7]);

            DashObj plate = project.Add(TypeObjectEn.ImagePlate);
            Click(plate);
            // Widget grid row 7 is the plate's first extra, ExtraParametrValue[0]; a rejected file
            // must leave the same object there.
            object shown = plate.ExtraParametrValue[0];
            Assert.Single(Answering(DialogResult.OK, () => Reflect.Call(project.Editor, "dataGridViewSettings_CellMouseDoubleClick", Get<DataGridView>(project, "dataGridViewSettings"), new DataGridViewCellMouseEventArgs(1, 7, 5, 5, Left)), notImage));
            Assert.Same(shown, plate.ExtraParametrValue[0]);
        }

        [Fact]
        public void TemplateScreenWidgetsShowDisabledOnOtherScreens()
        {
            EditorProject project = new EditorProject();
            DashObj header = project.Add(TypeObjectEn.Text);
            project.AddScreen();
            ClickScreenLabel(project, 0);
            // Marks screen 0, the label clicked last, as the template through the label menu's
            // ItemClicked handler.
            project.Menu("ContextMenuStripScreenLabel_ItemClicked", "asTemplateScreenMenuItem");

            ClickScreenLabel(project, 1);
            // On another screen, a template widget stays visible but disabled, and the template's
            // label gets the "(Template)" suffix.
            Assert.True(header.Visible);
            Assert.False(header.Enabled);
            Assert.EndsWith("(Template)", Get<List<Label>>(project, "ScreenLabelList")[0].Text);
        }

        [Fact]
        public void ZoomComboAndViewMenuRescalePanelAndWidgets()
        {
            EditorProject project = new EditorProject();
            DashObj gauge = project.Add(TypeObjectEn.CircleIndicator, 30, 15);

            // Index 3 shows the 1280×720 screen at scale 1. The gauge placed at (30,15) on the
            // 0.75 panel therefore moves to (40,20), and its 75-pixel sides become 100.
            Get<ComboBox>(project, "comboBoxScreenScale").SelectedIndex = 3;
            Assert.Equal(new Size(1280, 720), Get<Panel>(project, "panelDash").Size);
            Assert.Equal(new Rectangle(40, 20, 100, 100), gauge.Bounds);

            // The view menu item steps to scale 1.25: 1280×720 becomes 1600×900, and the gauge's
            // 40, 20 and 100 become 50, 25 and 125.
            Get<ToolStripMenuItem>(project, "scaToolStripMenuItem").PerformClick();
            Assert.Equal(new Size(1600, 900), Get<Panel>(project, "panelDash").Size);
            Assert.Equal(new Rectangle(50, 25, 125, 125), gauge.Bounds);
        }

        [Fact]
        public void ClickOrObjectComboSelectsAWidgetWhoseGridEditsRepaintIt()
        {
            EditorProject project = new EditorProject();
            DashObj gauge = project.Add(TypeObjectEn.CircleIndicator);
            DashObj lamp = project.Add(TypeObjectEn.Lamp);

            Click(gauge);
            Assert.True(gauge.ObjectSelected);
            Assert.Equal(0, Get<ComboBox>(project, "comboBoxSelectedObject").SelectedIndex);
            // Rows 2, 4 and 7 go to the width, ParametrValue[4] and the first extra; a stored
            // width of 200 is drawn 150 wide at scale 0.75.
            Edit(project, "dataGridViewSettings", 2, "200");
            Edit(project, "dataGridViewSettings", 4, "Pump");
            Edit(project, "dataGridViewSettings", 7, "10");
            Assert.Equal(150, gauge.Width);
            Assert.Equal("Pump", gauge.ParametrValue[4]);
            Assert.Equal("10", gauge.ExtraParametrValue[0]);

            // Selecting by combo index follows widget order, deselects the gauge and refills the
            // grid, so row 7 then names the lamp's first extra.
            Get<ComboBox>(project, "comboBoxSelectedObject").SelectedIndex = 1;
            Assert.True(lamp.ObjectSelected && !gauge.ObjectSelected);
            Assert.Equal(lamp.ExtraParametrName[0], Get<DataGridView>(project, "dataGridViewSettings")[0, 7].Value);
        }

        [Fact]
        public void MouseAndKeysMoveTheGripResizesAndABandSelectsSeveral()
        {
            EditorProject project = new EditorProject();
            DashObj gauge = project.Add(TypeObjectEn.CircleIndicator, 30, 30);
            DashObj lamp = project.Add(TypeObjectEn.Lamp, 300, 30);

            Pointer(project, 35, 35);
            Click(gauge);
            Pointer(project, 95, 65);
            Reflect.Raise(gauge, "OnMouseMove", Left);
            Reflect.Raise(gauge, "OnMouseUp", Left);
            // The pointer moves (60,30) from the press at (35,35), so the gauge at (30,30) lands
            // at (90,60); the stored values are 90/0.75 = 120 and 60/0.75 = 80.
            Assert.Equal(new Point(90, 60), gauge.Location);
            Assert.Equal(new object[] { 120, 80 }, gauge.ParametrValue.Take(2));

            // D and S each move the selection one stored unit, right and down, taking 120,80 to
            // 121,81.
            Reflect.Raise(Get<Panel>(project, "panelDash"), "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.D));
            Reflect.Raise(Get<Panel>(project, "panelDash"), "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.S));
            Assert.Equal(new object[] { 121, 81 }, gauge.ParametrValue.Take(2));

            Click(gauge);
            PictureBox grip = Get<PictureBox>(project, "ReSizer");
            Click(grip);
            Pointer(project, gauge.Right + 55, gauge.Bottom + 5);
            Reflect.Raise(grip, "OnMouseMove", Left);
            Reflect.Raise(grip, "OnMouseUp", Left);
            Assert.Equal(new Size(125, 75), gauge.Size);
            // The stored 166×100 is the shown 125×75 divided by 0.75, with 166.67 cut to 166.
            Assert.Equal(new object[] { 166, 100 }, gauge.ParametrValue.Skip(2).Take(2));

            Panel panel = Get<Panel>(project, "panelDash");
            Pointer(project, 5, 5);
            Click(panel);
            Pointer(project, 500, 300);
            Reflect.Raise(panel, "OnMouseMove", Left);
            Reflect.Raise(panel, "OnMouseUp", Left);
            // A band from (5,5) to (500,300) on the empty panel covers both widgets. Both sides
            // are sorted because the order of the selection list is not asserted. A selection also
            // enables Copy.
            Assert.Equal(new[] { gauge, lamp }.OrderBy(w => w.ObjectIndex), Get<List<DashObj>>(project, "SelectedDashObjList").OrderBy(w => w.ObjectIndex));
            Assert.True(Get<Control>(project, "buttonCopy").Enabled);
        }

        [Fact]
        public void ContextMenuMovesLayersCopiesPastesAndDeletes()
        {
            EditorProject project = new EditorProject();
            DashObj gauge = project.Add(TypeObjectEn.CircleIndicator);
            DashObj lamp = project.Add(TypeObjectEn.Lamp);
            Panel panel = Get<Panel>(project, "panelDash");
            // The lamp, added last, has the lower child index, so it is in front of the gauge in
            // WinForms z-order.
            Assert.True(panel.Controls.GetChildIndex(lamp) < panel.Controls.GetChildIndex(gauge));

            Click(gauge);
            // toUp stores layer 1 in ParametrValue[5], shows it in grid row 5 and brings the gauge
            // in front; toBack then stores 2.
            project.Menu("ContextMenuStripDashObj_ItemClicked", "toUpMenuItem");
            Assert.Equal(1, gauge.ParametrValue[5]);
            Assert.Equal(1, Get<DataGridView>(project, "dataGridViewSettings")[1, 5].Value);
            Assert.True(panel.Controls.GetChildIndex(gauge) < panel.Controls.GetChildIndex(lamp));
            project.Menu("ContextMenuStripDashObj_ItemClicked", "toBackMenuItem");
            Assert.Equal(2, gauge.ParametrValue[5]);

            gauge.ColorParametrValue[1] = Color.Green;
            project.Menu("ContextMenuStripDashObj_ItemClicked", "copyMenuItem");
            Pointer(project, 200, 100);
            // The paste puts the copy at the pointer, (200,100) on the panel, with the colour set
            // in code before the copy.
            project.Menu("ContextMenuStrip_ItemClicked", "pasteMenuItem");
            DashObj copy = project.Widgets[2];
            Assert.Equal(TypeObjectEn.CircleIndicator, copy.TypeObject);
            Assert.Equal(new Point(200, 100), copy.Location);
            Assert.Equal(Color.Green, copy.ColorParametrValue[1]);

            Click(lamp);
            // Deleting the selected lamp removes it from the widget list and the panel and empties
            // the widget grid.
            project.Menu("ContextMenuStripDashObj_ItemClicked", "deleteMenuItem");
            Assert.Equal(new[] { gauge, copy }, project.Widgets);
            Assert.False(panel.Controls.Contains(lamp));
            Assert.Equal(0, Get<DataGridView>(project, "dataGridViewSettings").Rows.Count);
        }

        [Fact]
        public void AWidgetsContextMenuTakesTheSharedItemsFromTheLastOne()
        {
            EditorProject project = new EditorProject();
            DashObj gauge = project.Add(TypeObjectEn.CircleIndicator);
            DashObj lamp = project.Add(TypeObjectEn.Lamp);

            Click(gauge);
            Click(lamp);

            // Each widget's menu takes the same set of items. A ToolStripItem has one owner at a
            // time, so selecting the lamp moves all seven items to its menu and leaves the gauge's
            // menu empty.
            Assert.Empty(gauge.ContextMenuStrip.Items);
            Assert.Equal(7, lamp.ContextMenuStrip.Items.Count);
            Assert.All(lamp.ContextMenuStrip.Items.Cast<ToolStripItem>(), item => Assert.Same(lamp.ContextMenuStrip, item.Owner));
        }

        [Fact]
        public void ButtonsAndEditMenuCopyCutPasteAndDeleteTheSelection()
        {
            EditorProject project = new EditorProject();
            DashObj gauge = project.Add(TypeObjectEn.CircleIndicator);
            Panel panel = Get<Panel>(project, "panelDash");

            Click(gauge);
            Press(project, "buttonCopy");
            Press(project, "buttonPaste");
            Assert.Equal(2, project.Widgets.Count);
            // The button paste puts the copy at the panel's centre, unlike the menu paste at the
            // pointer.
            Assert.Equal(new Point(panel.Width / 2, panel.Height / 2), project.Widgets[1].Location);

            Click(project.Widgets[1]);
            // Cut removes the copy from the list, and the following Paste brings a widget back
            // from the buffer.
            Get<ToolStripMenuItem>(project, "CutToolStripMenuItem").PerformClick();
            Assert.Equal(new[] { gauge }, project.Widgets);
            Get<ToolStripMenuItem>(project, "PasteToolStripMenuItem").PerformClick();
            Assert.Equal(2, project.Widgets.Count);

            Click(gauge);
            Press(project, "buttonDelete");
            Click(project.Widgets[0]);
            Get<ToolStripMenuItem>(project, "DeleteToolStripMenuItem").PerformClick();
            // Delete by button, then by the Edit menu, leaves no widget.
            Assert.Empty(project.Widgets);
        }

        [Fact]
        public void GridButtonAndViewMenuToggleTheGrid()
        {
            EditorProject project = new EditorProject();
            // The first press turns the grid on and relabels the button; the menu item then turns
            // the same flag off.
            Press(project, "buttonGrid");
            Assert.True(Get<bool>(project, "GridActive"));
            Assert.Equal("Hide Grid", Get<Control>(project, "buttonGrid").Text);
            Get<ToolStripMenuItem>(project, "GridVisibleStripMenuItem").PerformClick();
            Assert.False(Get<bool>(project, "GridActive"));
        }

        [Fact]
        public void UndoAndRedoStepThroughTheEdits()
        {
            EditorProject project = new EditorProject();
            Click(project.Add(TypeObjectEn.CircleIndicator));
            Edit(project, "dataGridViewSettings", 4, "Pump");

            // The history holds two steps, the edit of parameter 4 and the gauge's addition, which
            // are undone in reverse and redone in order. Redo is disabled after the last step.
            Press(project, "buttonUndo");
            Assert.Equal("Default", Assert.Single(project.Widgets).ParametrValue[4]);
            Get<ToolStripMenuItem>(project, "UndoToolStripMenuItem").PerformClick();
            Assert.Empty(project.Widgets);
            Press(project, "buttonRedo");
            Assert.Equal("Default", Assert.Single(project.Widgets).ParametrValue[4]);
            Get<ToolStripMenuItem>(project, "RedoToolStripMenuItem").PerformClick();
            Assert.Equal("Pump", Assert.Single(project.Widgets).ParametrValue[4]);
            Assert.False(Get<Control>(project, "buttonRedo").Enabled);
        }

        [Fact]
        public void SavedProjectReopensWithItsEditsTagsFaceplatesAndDevices()
        {
            EditorProject project = new EditorProject();
            Screens(project)[0].BackgroundColor = Color.Teal;
            DashObj gauge = project.Add(TypeObjectEn.CircleIndicator);
            Click(gauge);
            Edit(project, "dataGridViewSettings", 4, "Pump");
            Edit(project, "dataGridViewSettings", 8, "500");
            gauge.ColorParametrValue[2] = Color.Orange;
            EditorProject.Bind(gauge, project.AddTag(TypeTagEn.Float));
            project.Editor.FaceplateAdd("Valve", 60, 40, Color.Gray);
            // NewDevice, called by name, adds the one IO device that is checked after reopening.
            Reflect.Call(project.Editor, "NewDevice");
            TextBox name = Get<TextBox>(project, "textBoxProjectName");
            name.Text = "Boiler";
            Reflect.Raise(name, "OnKeyDown", new KeyEventArgs(Keys.Return));

            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ascproj");
            // Save writes to the path set in fileNameLocal, and the window title then shows the
            // file's name.
            project.Editor.fileNameLocal = path;
            Press(project, "buttonSave");
            Assert.Contains(Path.GetFileName(path), project.Editor.Text);

            EditorForm reopened = EditorProject.NewLoadedEditor(path);
            // Colours are compared with ToArgb because a colour rebuilt from its ARGB value is not
            // Equal to a named Color such as Teal.
            Assert.Equal(Color.Teal.ToArgb(), Assert.Single(Reflect.Get<List<DashSett.Screen>>(reopened, "ScreenList")).BackgroundColor.ToArgb());
            DashObj loaded = Assert.Single(Reflect.Get<List<DashObj>>(reopened, "DashObjList"));
            Assert.Equal("Pump", loaded.ParametrValue[4]);
            // Grid row 8 is ExtraParametrValue[1], as the extras start at row 7.
            Assert.Equal("500", loaded.ExtraParametrValue[1]);
            Assert.Equal(Color.Orange.ToArgb(), loaded.ColorParametrValue[2].ToArgb());
            Assert.True(loaded.TagSelected);
            Tag tag = Assert.Single(Assert.Single(Reflect.Get<List<TagGroup>>(reopened, "TagGroupList")).TagList);
            // The widget's TagID must equal the tag's first parameter, compared as text.
            Assert.Equal(tag.TagParametrValue[0].ToString(), loaded.TagID.ToString());
            Assert.Equal("Valve", Assert.Single(Reflect.Get<List<Faceplate>>(reopened, "FaceplateList")).FaceplateParametrValue[0]);
            Assert.Single(Reflect.Get<List<IODevice>>(reopened, "DeviceList"));
            Assert.Equal("Boiler", Reflect.Get<TextBox>(reopened, "textBoxProjectName").Text);
        }

        [Fact]
        public void HelpMenuOpensTheAboutWindow()
        {
            EditorProject project = new EditorProject();
            Get<ToolStripMenuItem>(project, "aboutASCADAToolStripMenuItem").PerformClick();
            Form about = Assert.Single(Application.OpenForms.OfType<AboutASCADA>());
            Assert.True(about.Visible);
            Assert.Equal(project.Editor.Location, about.Location);
            // The About form opens at the editor's location; it is closed here so that no later
            // test finds it still open.
            about.Close();
        }

        [Fact]
        public void EveryPaletteEntryDropsItsWidgetOnTheScreen()
        {
            EditorProject project = new EditorProject();
            List<PictureBox> palette = Get<List<PictureBox>>(project, "SelectorPictureBoxList");
            List<string> names = Get<List<string>>(project, "TypeNames");
            Control[] tabs = { Get<Control>(project, "tableLayoutPanelDynamics"), Get<Control>(project, "tableLayoutPanelStatics"), Get<Control>(project, "tableLayoutPanelComponent") };
            Assert.Equal(23, palette.Count);

            for (int i = 0; i < palette.Count; i++)
            {
                Assert.Contains(palette[i].Parent, tabs);
                Reflect.Raise(palette[i], "OnMouseDown", Left);
                Pointer(project, 30, 30);
                Reflect.Raise(palette[i], "OnMouseUp", Left);

                // Palette entry i must create the widget of TypeObjectEn value i + 1, so the 23
                // entries follow the enum from 1 to 23. Each is dropped at (30,30).
                Assert.Equal((TypeObjectEn)(i + 1), project.Widgets[i].TypeObject);
            }
            Reflect.Call(project.Editor, "selectedObjectComboBoxUpdate");
            ComboBox objects = Get<ComboBox>(project, "comboBoxSelectedObject");
            // Each combo entry is "ID:", the list index, the TypeNames entry at that index and " -
            // [Default]" for a new widget.
            for (int i = 0; i < palette.Count; i++) { Assert.Equal("ID:" + i + " " + names[i] + " - [Default]", objects.Items[i]); }
        }

        // Faults mended in the editor.

        [Fact]
        public void UndoAfterSavingReturnsToTheSavedProject()
        {
            EditorProject project = new EditorProject();
            DashObj gauge = project.Add(TypeObjectEn.CircleIndicator);
            project.Editor.fileNameLocal = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ascproj");
            Press(project, "buttonSave");
            Click(gauge);
            Edit(project, "dataGridViewSettings", 4, "Pump");

            Press(project, "buttonUndo");
            Assert.Equal("Default", Assert.Single(project.Widgets).ParametrValue[4]);
            // After saving, undoing the edit restores the saved state and no earlier step remains,
            // so Undo is disabled.
            Assert.False(Get<Control>(project, "buttonUndo").Enabled);
        }

        [Fact]
        public void DeleteAndCopyWithNothingSelectedChangeNothing()
        {
            EditorProject project = new EditorProject();
            Click(project.Add(TypeObjectEn.CircleIndicator));
            Press(project, "buttonDelete");
            Press(project, "buttonCopy");
            // The first delete removes the gauge and clears the selection, so the copy and the
            // second delete find nothing to act on.
            Press(project, "buttonDelete");
            Assert.Empty(project.Widgets);

            DashObj gauge = project.Add(TypeObjectEn.CircleIndicator);
            Click(gauge);
            ClickScreenLabel(project, 0);
            // Clicking a screen label dropped the widget selection, so this delete leaves the
            // gauge.
            Press(project, "buttonDelete");
            Assert.Equal(new[] { gauge }, project.Widgets);
        }

        [Fact]
        public void DeletingAScreenKeepsComponentsAndFaceplateObjectsAndRenumbers()
        {
            EditorProject project = new EditorProject();
            project.Add(TypeObjectEn.CircleIndicator);
            project.Editor.FaceplateAdd("Valve", 60, 40, Color.Gray);
            project.Editor.FaceplatesStartEditSelected();
            // A widget added while the faceplate is being edited joins the faceplate's
            // DashObjList.
            DashObj inner = project.Add(TypeObjectEn.Lamp);
            project.AddScreen();
            DashObj sound = project.Add(TypeObjectEn.AlarmSound);
            DashObj toggle = project.Add(TypeObjectEn.Switch);
            Screens(project)[1].ScreenParametrValue[0] = "Pumps";

            ClickScreenLabel(project, 0);
            // Deleting screen 0 removes its gauge but keeps the faceplate's lamp and the alarm
            // sound. The old screen 1 becomes screen 0, so its name shows in grid row 0 and the
            // switch's ScreenIndex drops from 1 to 0.
            project.Menu("ContextMenuStripScreenLabel_ItemClicked", "deleteMenuItem");

            Assert.Single(Screens(project));
            Assert.Equal("Pumps", Get<DataGridView>(project, "dataGridViewScreenSettings")[1, 0].Value);
            Assert.Equal(new[] { sound, inner, toggle }, project.Widgets);
            Assert.Contains(inner, Assert.Single(Get<List<Faceplate>>(project, "FaceplateList")).DashObjList);
            Assert.Equal(0, toggle.ScreenIndex);
            Click(toggle);
            // DashObjSelectedInd is the switch's position after the removal: sound 0, inner 1,
            // switch 2.
            Assert.Equal(2, Get<int>(project, "DashObjSelectedInd"));
            Assert.True(toggle.ObjectSelected);
        }

        [Fact]
        public void DeletingABandOfAFaceplatesWidgetsTakesThemOffTheFaceplate()
        {
            EditorProject project = new EditorProject();
            project.Editor.FaceplateAdd("Valve", 200, 150, Color.Gray);
            project.Editor.FaceplatesStartEditSelected();
            DashObj lamp = project.Add(TypeObjectEn.Lamp, 10, 10);
            project.Add(TypeObjectEn.Lamp, 60, 10);
            Panel panel = Get<Panel>(project, "panelDash");
            Pointer(project, 2, 2);
            Click(panel);
            Pointer(project, panel.Width - 2, panel.Height - 2);
            Reflect.Raise(panel, "OnMouseMove", Left);
            // The band covers the whole panel and selects both lamps. The delete after clicking
            // one lamp still removes both, from the list and from the faceplate.
            Reflect.Raise(panel, "OnMouseUp", Left);

            Click(lamp);
            Press(project, "buttonDelete");

            Assert.Empty(project.Widgets);
            Assert.Empty(Assert.Single(Get<List<Faceplate>>(project, "FaceplateList")).DashObjList);
        }

        [Fact]
        public void ObjectComboOrAClickOnItsTileSelectsAComponent()
        {
            EditorProject project = new EditorProject();
            DashObj logger = project.Add(TypeObjectEn.DataLoggerCSV);
            project.Add(TypeObjectEn.CircleIndicator);
            Reflect.Call(project.Editor, "selectedObjectComboBoxUpdate");

            Get<ComboBox>(project, "comboBoxSelectedObject").SelectedIndex = 0;
            Assert.Equal(0, Get<int>(project, "DashObjSelectedInd"));
            // The combo selects the logger, and its first extra name shows in grid row 1, where a
            // drawn widget's first extra is in row 7.
            Assert.Equal(logger.ExtraParametrName[0], Get<DataGridView>(project, "dataGridViewSettings")[0, 1].Value);

            DashObj sound = project.Add(TypeObjectEn.AlarmSound);
            // A click on the component's tile selects it and deselects the alarm sound.
            Reflect.Raise(Get<List<PictureBox>>(project, "ComponentPBList")[0], "OnMouseClick", Left);
            Assert.True(logger.ObjectSelected);
            Assert.False(sound.ObjectSelected);
        }

        [Fact]
        public void ObjectComboAndScreenGridFollowUndoAndScreenDelete()
        {
            EditorProject project = new EditorProject();
            project.Add(TypeObjectEn.CircleIndicator);
            Click(project.Add(TypeObjectEn.Lamp));
            ComboBox objects = Get<ComboBox>(project, "comboBoxSelectedObject");
            Press(project, "buttonUndo");
            // After an undo, the combo holds one entry per remaining widget.
            Assert.Equal(project.Widgets.Count, objects.Items.Count);

            project.AddScreen();
            project.Add(TypeObjectEn.Lamp);
            Screens(project)[1].ScreenParametrValue[0] = "Pumps";
            Click(project.Add(TypeObjectEn.Switch));
            ClickScreenLabel(project, 0);
            project.Menu("ContextMenuStripScreenLabel_ItemClicked", "deleteMenuItem");
            Assert.Equal(project.Widgets.Count, objects.Items.Count);
            Press(project, "buttonUndo");
            Assert.Equal(project.Widgets.Count, objects.Items.Count);
            // Undo brings the deleted screen back, and the screen grid shows screen 0's default
            // name again.
            Assert.Equal("Default Screen", Get<DataGridView>(project, "dataGridViewScreenSettings")[1, 0].Value);
        }

        [Fact]
        public void RestoringAfterARejectedEntryKeepsTheExtrasInPlace()
        {
            EditorProject project = new EditorProject();
            DashObj gauge = project.Add(TypeObjectEn.CircleIndicator);
            List<object> extras = gauge.ExtraParametrValue.ToList();
            Click(gauge);

            // Called by name on the selected gauge, this restore must leave the extras as they
            // were and ParametrValue[7] null.
            Reflect.Call(project.Editor, "DashObjFromBufferParametrs");
            Assert.Equal(extras, gauge.ExtraParametrValue);
            Assert.Null(gauge.ParametrValue[7]);
        }

        [Fact]
        public void MovingTheTemplateLeavesTheOldTemplatesWidgetsEditable()
        {
            EditorProject project = new EditorProject();
            DashObj header = project.Add(TypeObjectEn.Text);
            project.AddScreen();
            ClickScreenLabel(project, 0);
            project.Menu("ContextMenuStripScreenLabel_ItemClicked", "asTemplateScreenMenuItem");
            ClickScreenLabel(project, 1);
            project.Menu("ContextMenuStripScreenLabel_ItemClicked", "asTemplateScreenMenuItem");

            // Moving the template to screen 1 must re-enable the widget of the old template.
            ClickScreenLabel(project, 0);
            Assert.True(header.Enabled);
        }

        [Fact]
        public void AWidthThatIsNoIntegerLeavesTheWidgetPainting()
        {
            EditorProject project = new EditorProject();
            // Each type is mapped to its width row in the widget grid. Extras start at row 7, so
            // row 12 is ExtraParametrValue[5] and row 8 is ExtraParametrValue[1].
            Dictionary<TypeObjectEn, int> widthRows = new Dictionary<TypeObjectEn, int>
            {
                { TypeObjectEn.Button, 12 }, { TypeObjectEn.Rectangle, 7 }, { TypeObjectEn.Panel, 7 }, { TypeObjectEn.Circle, 7 }, { TypeObjectEn.Line, 8 }
            };
            foreach (KeyValuePair<TypeObjectEn, int> row in widthRows)
            {
                DashObj widget = project.Add(row.Key);
                Click(widget);
                Edit(project, "dataGridViewSettings", row.Value, "2.5");
                Assert.Equal("2.5", widget.ExtraParametrValue[row.Value - 7]);
                // DrawToBitmap runs the widget's paint with the unparsed "2.5" stored; the test
                // passes when that paint throws nothing.
                using (Bitmap shot = new Bitmap(widget.Width, widget.Height)) { widget.DrawToBitmap(shot, new Rectangle(Point.Empty, widget.Size)); }
            }
        }

        [Fact]
        public void ScreenRenameAndScreenTemplateAreUndoSteps()
        {
            EditorProject project = new EditorProject();
            Reflect.Raise(Get<List<Label>>(project, "ScreenLabelList")[0], "OnDoubleClick", EventArgs.Empty);
            Get<TextBox>(project, "ScreenTextBox").Text = "Boiler";
            Reflect.Raise(Get<TextBox>(project, "ScreenTextBox"), "OnKeyDown", new KeyEventArgs(Keys.Return));
            project.Menu("ContextMenuStripScreenLabel_ItemClicked", "asTemplateScreenMenuItem");

            // The rename and the template mark are separate steps: the first undo sets
            // ScreenParametrValue[5] back to "false", the second restores the default name, and
            // two redos replay both.
            Press(project, "buttonUndo");
            Assert.Equal("false", Screens(project)[0].ScreenParametrValue[5]);
            Press(project, "buttonUndo");
            Assert.Equal("Default Screen", Screens(project)[0].ScreenParametrValue[0]);
            Press(project, "buttonRedo");
            Press(project, "buttonRedo");
            Assert.Equal(new object[] { "Boiler", "true" }, new[] { Screens(project)[0].ScreenParametrValue[0], Screens(project)[0].ScreenParametrValue[5] });
        }
    }
}
