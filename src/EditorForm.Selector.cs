/*
 * Builds the editor's object palette and handles dragging new objects from it onto the screen,
 * plus a context-menu dispatcher and a display-scaling helper. SelectorDataInit fills parallel
 * per-type lists: names, icons, and which palette tab each type belongs to. SelectorLabelUpdate
 * turns those lists into picture-and-label rows, so it must run after SelectorDataInit, which is
 * the order EditorForm_MainLoading uses. Pressing a palette icon starts a floating preview on the
 * form. Releasing it over panelDash on the screen edit page passes the drop point to
 * DashObjConveer, which creates the object. The context-menu handler acts on the object at
 * DashObjSelectedInd in DashObjList.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.IO.Ports;
using Modbus.Device;
using System.Diagnostics;
using System.Media;
using System.Runtime.InteropServices.WindowsRuntime;
using IWshRuntimeLibrary;
using File = System.IO.File;



namespace DashSett
{
    public partial class EditorForm : Form
    {
        /// <summary>
        /// Each branch compares the clicked item by reference against a distinct menu item, so one
        /// click runs at most one branch, and items with no branch here do nothing.
        /// </summary>
        private void contextMenuStripComponent_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == this.deleteMenuItem)
            {
                DashObjDelete();
            }
            if (e.ClickedItem == this.copyMenuItem)
            {
                DashObjCopy();
            }
            if (e.ClickedItem == this.ChangeSoundMenuItem)
            {
                // The cast assumes the object at DashObjSelectedInd is an AlarmSound; any other
                // type there raises InvalidCastException.
                AlarmSound AlarmSoundObj = (AlarmSound)DashObjList[DashObjSelectedInd];
                AlarmSoundObj.ChangeSound();
                // After the component changes itself, the grid is refreshed and ActionNew records
                // the edit; the CSV-folder branch repeats these three steps.
                ShowComponentParametrs();
                ActionNew();
                labelReady.Text = "Component property changed";
            }
            if (e.ClickedItem == this.ChangeFolderCSVMenuItem)
            {
                DataLoggerCSV DataLoggerCSVobj = (DataLoggerCSV)DashObjList[DashObjSelectedInd];
                DataLoggerCSVobj.ChooseFolder();
                ShowComponentParametrs();
                ActionNew();
                labelReady.Text = "Component property changed";
            }
            if (e.ClickedItem == this.OpenSettingsPropertyChangerMenuItem)
            {
                // Centres the panel in panelProjectPage with integer division, e.g. page 664x685
                // and panel 522x264 give (332-261, 342-132) = (71, 210).
                if (ScreenIndex > 0)
                {
                    //transfer component to center of selected screen
                    panelPropertyChanger.Location = new Point(panelProjectPage.Size.Width / 2 - panelPropertyChanger.Size.Width / 2,
                        panelProjectPage.Size.Height / 2 - panelPropertyChanger.Size.Height / 2);
                }
                GetPropertiesPropertyChanger();
                panelPropertyChanger.Visible = true;
            }
        }

        public void SelectorDataInit()
        {
            // TypeNames and TypeImage are parallel: index i in both describes the same type, and i
            // + 1 is the TypeObject value, as selectedObjectComboBoxUpdate shows with
            // TypeNames[(int)Do.TypeObject - 1]. Inserting an entry mid-list shifts every later
            // type.
            TypeNames.Add("Gauge");
            TypeNames.Add("Bar");
            TypeNames.Add("Horizontal Bar");
            TypeNames.Add("Text Indicator");
            TypeNames.Add("Text Label");
            TypeNames.Add("Trand Chart");
            TypeNames.Add("Button");
            TypeNames.Add("Switch");
            TypeNames.Add("Horizontal Slider");
            TypeNames.Add("Lamp");
            TypeNames.Add("Pipe");
            TypeNames.Add("Image");
            TypeNames.Add("Panel");
            TypeNames.Add("Alarm Sound");
            TypeNames.Add("System Time");
            TypeNames.Add("System Date");
            TypeNames.Add("Data Logger CSV");
            TypeNames.Add("Property Changer");
            TypeNames.Add("Line");
            TypeNames.Add("Rectangle");
            TypeNames.Add("Circle");
            TypeNames.Add("Slider");
            TypeNames.Add("Circle Bar");

            // Icons load from Images/SelectorObj under the startup folder; Image.FromFile throws
            // FileNotFoundException for a missing file, which stops the rest of this method.
            TypeImage.Add(Image.FromFile(Application.StartupPath + "/Images/SelectorObj/CIndicator_.png"));
            TypeImage.Add(Image.FromFile(Application.StartupPath + "/Images/SelectorObj/VBar_.png"));
            TypeImage.Add(Image.FromFile(Application.StartupPath + "/Images/SelectorObj/HBar_.png"));
            TypeImage.Add(Image.FromFile(Application.StartupPath + "/Images/SelectorObj/TIndicator_.png"));
            TypeImage.Add(Image.FromFile(Application.StartupPath + "/Images/SelectorObj/Text_.png"));
            TypeImage.Add(Image.FromFile(Application.StartupPath + "/Images/SelectorObj/Trand_.png"));
            TypeImage.Add(Image.FromFile(Application.StartupPath + "/Images/SelectorObj/Button_.png"));
            TypeImage.Add(Image.FromFile(Application.StartupPath + "/Images/SelectorObj/Switch_.png"));
            TypeImage.Add(Image.FromFile(Application.StartupPath + "/Images/SelectorObj/Slider_.png"));
            TypeImage.Add(Image.FromFile(Application.StartupPath + "/Images/SelectorObj/Lamp_.png"));
            TypeImage.Add(Image.FromFile(Application.StartupPath + "/Images/SelectorObj/Pipe_.png"));
            TypeImage.Add(Image.FromFile(Application.StartupPath + "/Images/SelectorObj/Image_.png"));
            TypeImage.Add(Image.FromFile(Application.StartupPath + "/Images/SelectorObj/Panel_.png"));
            TypeImage.Add(Image.FromFile(Application.StartupPath + "/Images/SelectorObj/AlarmSound_.png"));
            TypeImage.Add(Image.FromFile(Application.StartupPath + "/Images/SelectorObj/SystemTime_.png"));
            TypeImage.Add(Image.FromFile(Application.StartupPath + "/Images/SelectorObj/SystemDate_.png"));
            TypeImage.Add(Image.FromFile(Application.StartupPath + "/Images/SelectorObj/DataLoggerCSV_.png"));
            TypeImage.Add(Image.FromFile(Application.StartupPath + "/Images/SelectorObj/PropertyChanger_.png"));
            TypeImage.Add(Image.FromFile(Application.StartupPath + "/Images/SelectorObj/Line_.png"));
            TypeImage.Add(Image.FromFile(Application.StartupPath + "/Images/SelectorObj/Rectangle_.png"));
            TypeImage.Add(Image.FromFile(Application.StartupPath + "/Images/SelectorObj/Circle_.png"));
            TypeImage.Add(Image.FromFile(Application.StartupPath + "/Images/SelectorObj/VerticalSlider_.png"));
            TypeImage.Add(Image.FromFile(Application.StartupPath + "/Images/SelectorObj/CircleBar_.png"));

            // These three lists hold 0-based indices into TypeNames and choose the palette tab.
            // Each of the 23 indices appears in exactly one list: 11 dynamic, 9 static and 3
            // components.
            TypeDynamics.Add(0);    //Gauge
            TypeDynamics.Add(1);    //Bar
            TypeDynamics.Add(2);    //Horizontal Bar
            TypeDynamics.Add(3);    //Text Indicator
            TypeDynamics.Add(5);    //Trand Chart
            TypeDynamics.Add(6);    //Button
            TypeDynamics.Add(7);    //Switch
            TypeDynamics.Add(8);    //Horizontal Slider
            TypeDynamics.Add(9);    //Lamp
            TypeDynamics.Add(21);   //Slider
            TypeDynamics.Add(22);   //Circle Bar

            TypeStatics.Add(4);     //Text Label
            TypeStatics.Add(10);    //Pipe
            TypeStatics.Add(11);    //Image
            TypeStatics.Add(12);    //Panel
            TypeStatics.Add(14);    //SystemTime
            TypeStatics.Add(15);    //SystemDate
            TypeStatics.Add(18);    //Line
            TypeStatics.Add(19);    //Rectangle
            TypeStatics.Add(20);    //Circle

            TypeComponents.Add(13); //AlarmSound
            TypeComponents.Add(16); //DataLoggerCSV
            TypeComponents.Add(17); //PropertyChanger
        }
        public void SelectorLabelUpdate()
        {
            SelectorLabelList.Clear();
            SelectorPictureBoxList.Clear();
            tableLayoutPanelDynamics.Controls.Clear();
            tableLayoutPanelStatics.Controls.Clear();

            // Each type goes to row i of its table, where i is the type index, so rows within one
            // table are not consecutive; for example, Pipe (index 10) lands in row 10 of the
            // Static table.
            for (int i = 0; i < TypeNames.Count; i++)
            {
                PictureBox LocalP = new PictureBox();
                LocalP.Image = TypeImage[i];
                LocalP.Size = new Size(55, 55);
                LocalP.SizeMode = PictureBoxSizeMode.StretchImage;
                LocalP.Cursor = Cursors.SizeAll;

                Label LocalL = new Label();
                LocalL.Dock = DockStyle.Fill;
                LocalL.Text = TypeNames[i];
                LocalL.Font = new Font("Century Gothic", 10, FontStyle.Bold);
                LocalL.Cursor = Cursors.Hand;
                if (TypeDynamics.Contains(i))
                {
                    tableLayoutPanelDynamics.Controls.Add(LocalP, 0, i);
                    tableLayoutPanelDynamics.Controls.Add(LocalL, 1, i);
                }
                if (TypeStatics.Contains(i))
                {
                    tableLayoutPanelStatics.Controls.Add(LocalP, 0, i);
                    tableLayoutPanelStatics.Controls.Add(LocalL, 1, i);
                }
                if (TypeComponents.Contains(i))
                {
                    tableLayoutPanelComponent.Controls.Add(LocalP, 0, i);
                    tableLayoutPanelComponent.Controls.Add(LocalL, 1, i);
                }
                // Boxes are added in type order, so a box's position in SelectorPictureBoxList
                // equals its type index, which SelectorPictureBox_MouseDown depends on.
                SelectorPictureBoxList.Add(LocalP);
                SelectorLabelList.Add(LocalL);
                LocalP.MouseDown += new MouseEventHandler(SelectorPictureBox_MouseDown);
            }
        }
        private void SelectorPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox localPictureBox = (PictureBox)sender;
            // Stores the type as 1-based: the Bar icon at index 1 gives TypeObjSelector 2, and
            // TypeImage[TypeObjSelector - 1] maps back to its icon. A box not in the list gives 0.
            TypeObjSelector = SelectorPictureBoxList.IndexOf(localPictureBox) + 1;
            // A drag starts only while a screen (ScreenIndex > 0) or a faceplate is being edited;
            // otherwise the press only sets TypeObjSelector.
            if (ScreenIndex > 0 || FaceplateEditing)
            {
                DashObjAddPictureBox.Image = TypeImage[TypeObjSelector - 1];
                DashObjAddPictureBox.Size = new Size(50, 50);
                Point p = PointToClient(Control.MousePosition);
                // Centres the 50x50 preview on the cursor in form client coordinates, e.g. cursor
                // (300,200) gives (275,175); the preview sits on the form itself and BringToFront
                // keeps it above the docked panels.
                DashObjAddPictureBox.Location = new Point(p.X - DashObjAddPictureBox.Size.Width / 2, p.Y - DashObjAddPictureBox.Size.Height / 2);
                DashObjAddPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                DashObjAddPictureBox.Cursor = Cursors.SizeAll;
                Controls.Add(DashObjAddPictureBox);
                DashObjAddPictureBox.BringToFront();
                                
                // The handlers go on the pressed icon, which keeps receiving mouse events during
                // the drag because WinForms captures the mouse on button down.
                localPictureBox.MouseMove += new MouseEventHandler(SelectorPictureBoxLocal_MouseMove);
                localPictureBox.MouseUp += new MouseEventHandler(SelectorPictureBoxLocal_MouseUp);
            }

        }
        private void SelectorPictureBoxLocal_MouseMove(object sender, MouseEventArgs e)
        {
            Point p = PointToClient(Control.MousePosition);
            // While moving, the preview's top-left corner follows the cursor, not its centre as on
            // press.
            DashObjAddPictureBox.Location = p;
        }
        private void SelectorPictureBoxLocal_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox localPictureBox = (PictureBox)sender;
            // The preview is removed on every release, whether or not an object is created.
            Controls.Remove(DashObjAddPictureBox);
            // Drops only count inside panelDash's bounds while the screen edit page is shown; any
            // other release just removes the drag preview.
            if (panelDash.PointToClient(Control.MousePosition).X > 0 && panelDash.PointToClient(Control.MousePosition).X < panelDash.Size.Width &&
                panelDash.PointToClient(Control.MousePosition).Y > 0 && panelDash.PointToClient(Control.MousePosition).Y < panelDash.Size.Height
                && tabControl.SelectedTab == ScreenEditPage)
            {
                // The drop point is passed in panelDash client coordinates; ReSizerHide then hides
                // the resize handle.
                DashObjConveer("New", panelDash.PointToClient(Control.MousePosition), null);
                ReSizerHide();
            }
            // Delegate removal matches on method and target, so these lines detach the pair added
            // on press, and the next drag on the same icon does not stack another pair.
            localPictureBox.MouseMove -= new MouseEventHandler(SelectorPictureBoxLocal_MouseMove);
            localPictureBox.MouseUp -= new MouseEventHandler(SelectorPictureBoxLocal_MouseUp);
        }
        private void selectedObjectComboBoxUpdate()
        {
            // The list is rebuilt from scratch, and each entry's ID is the object's position in
            // DashObjList, so a combo index equals a DashObjList index.
            comboBoxSelectedObject.Items.Clear();
            string localS = "[None]";
            foreach (DashObj Do in DashObjList)
            {
                if (Do.TypeObject == TypeObjectEn.Faceplate)
                {
                    localS = "ID:"+ DashObjList.IndexOf(Do) + " Faceplate - [" + Do.ParametrValue[4] + "]";
                }
                else
                {
                    // An object whose TypeObject casts to 2 at position 3, with ParametrValue[4]
                    // "Tank", shows as "ID:3 Bar - [Tank]"; faceplates take the fixed label above
                    // instead of a TypeNames lookup.
                    localS = "ID:" + DashObjList.IndexOf(Do) + " " + TypeNames[(int)Do.TypeObject - 1] + " - [" + Do.ParametrValue[4] + "]";
                }
                comboBoxSelectedObject.Items.Add(localS);
            }
        }
        #region Windows scale

        /// <summary>
        /// Compares the logical and physical desktop heights reported by GetDeviceCaps for the
        /// screen device context, and returns the ratio as a factor or as a percentage.
        /// </summary>
        private static double GetWindowsScreenScalingFactor(bool percentage)
        {
            //Create a graphics object from the current windows handle
            Graphics graphics = Graphics.FromHwnd(IntPtr.Zero);
            //Get a pointer to the current graphics object
            IntPtr desktop = graphics.GetHdc();

            //Defines
            const int VERTRES = 10;

            //Get the screen scaling factor (logical and physical screen height)
            int LogicalScreenHeight = GetDeviceCaps(desktop, VERTRES);
            // DESKTOPVERTRES gives the physical desktop height, and VERTRES gives the
            // logical one; their ratio is the DPI scaling, e.g. 1080 / 864 = 1.25, or 125 when
            // percentage is set.
            int PhysicalScreenHeight = GetDeviceCaps(desktop, (int)DeviceCap.DESKTOPVERTRES);

            //Convert the factor to a percentage if needed
            double ScreenScalingFactor = Math.Round((double)PhysicalScreenHeight / (double)LogicalScreenHeight, 2);
            // Rounding to two decimals happens before scaling, so the percentage form comes out as
            // a whole number, e.g. 1.25 becomes 125.
            if (percentage == true) { ScreenScalingFactor *= 100.0; }

            //Cleanup
            graphics.ReleaseHdc(desktop);
            // The device context obtained with GetHdc is released before the Graphics object is
            // disposed.
            graphics.Dispose();

            return ScreenScalingFactor;
        }
        #endregion
    }
}
