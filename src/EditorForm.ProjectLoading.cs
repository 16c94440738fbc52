/*
 * Rebuilds the whole editor state from a saved project, taken either from a project file or from a
 * snapshot held in the action buffer. LoadSerializator first empties every editor list, then
 * restores the counters and project settings. It restores the widgets next, because faceplates
 * attach to widgets that already exist, and then screens, faceplates, tag groups and IO devices.
 * After that it rebuilds every dependent view. DashObjFromSerialized and NewDashObj turn one saved
 * widget record into a live control of the matching type, and the player builds its widgets
 * through them too.
 */
using Modbus.Device;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace DashSett
{
    public partial class EditorForm : Form
    {
            /// <summary>
            /// Loads a project into the editor, replacing the current one; InBuffer selects the
            /// source and ActionN picks which buffered snapshot to use. Every failure inside the
            /// restore phase ends in the same version warning rather than an exception.
            /// </summary>
            private void LoadSerializator(string fileNameLocal, bool InBuffer, int ActionN)
        {
            // Progress is restarted and all lists are emptied first, so the loaded project
            // replaces the open one instead of being merged into it.
            ProcessPercent = 0;
            int i = 0;

            DashObjListClear();
            TagGroupList.Clear();
            FaceplateList.Clear();
            ScreenList.Clear();
            DeviceList.Clear();

            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter { Binder = new ProjectSerializationBinder() };
            using (FileStream fs = new FileStream(fileNameLocal, FileMode.Open))
            {
                ProjectSerialized OpenedObject;

                // With InBuffer set, the snapshot at position ActionN of ProjectBuffer is used and
                // the stream is not read; otherwise the file is deserialized.
                if(InBuffer)
                {
                    OpenedObject = ProjectBuffer.ProjectSerializedList[ActionN];
                }
                else
                {
                    OpenedObject = (ProjectSerialized)formatter.Deserialize(fs);
                }

                // Any exception thrown inside the try below sets this flag, and whatever was
                // restored before the exception stays in the editor.
                bool ProjectVersionNotMatch = false; //determine if this file version matches the current software version

                try
                {
                    DashObjIndex = OpenedObject.DashObjIndex; //record number of objects

                    // One progress step per hundredth of the objects, never less than one: 250
                    // objects give 2, and 40 objects give 0, which is raised to 1.
                    int ProcessInterval = DashObjIndex / 100;
                    if(ProcessInterval == 0) { ProcessInterval = 1; }

                    UpdateProcessPercentValue(ProcessInterval); //update project loading process

                    // These counters are the item counts that drive the restore loops below, so
                    // they must agree with the lengths of the saved lists.
                    ScreenIndex = OpenedObject.ScreenIndex;
                    TagGroupIndex = OpenedObject.TagGroupIndex;
                    AllTagID = OpenedObject.AllTagID;
                    FaceplateIndex = OpenedObject.FaceplateIndex;

                    textBoxProjectName.Text = OpenedObject.ProjectName;
                    StartFullscreen = OpenedObject.StartFullscreen;
                    AutoConnect = OpenedObject.AutoConnect;
                    CreateStartIcon = OpenedObject.CreateStartIcon;
                    SelectedCom = OpenedObject.SelectedCom;
                    SelectedBaudrate = OpenedObject.SelectedBaudrate;
                    StartIconFolder = OpenedObject.StartIconFolder;
                    StartIconName = OpenedObject.StartIconName;
                    StartScreenN = OpenedObject.StartScreenN;

                    // Widgets are restored before screens and faceplates so that the faceplate
                    // loop can find its member widgets; ObjectIndex is set to the widget's
                    // position in DashObjList.
                    for (i = 0; i < DashObjIndex; i++)
                    {
                        DashObjSerialized ObjSerzd = OpenedObject.DashObjSerialized[i]; //get object

                        DashObjList.Add(DashObjFromSerialized(ObjSerzd, panelDash.BackColor));

                        DashObjList[i].UpdateParametrs(ScreenScaleK); //update all parametrs
                        panelDash.Controls.Add(DashObjList[i]); //add object to panel
                        DashObjList[i].Cursor = Cursors.SizeAll;
                        DashObjList[i].ObjectIndex = i;
                        DashObjList[i].MouseDown += new MouseEventHandler(DashObj_MouseDown);
                    }

                    // All widgets are first stacked in list order; the next loop then moves each
                    // one to the z-position its layer asks for.
                    foreach (DashObj Obj in DashObjList)
                    {
                        Obj.BringToFront();
                    }

                    foreach (DashObj Obj in DashObjList)  //bringTo Front objects according to their layer
                    {
                        // Layer n goes to child index n - 1, and child index 0 is the frontmost
                        // control, so layer 1 is drawn on top; for example, layer 3 becomes index
                        // 2.
                        panelDash.Controls.SetChildIndex(Obj, (int)Obj.ParametrValue[5] - 1); //layer
                    }

                    //---загружаем экранчики
                    for (i = 0; i < ScreenIndex; i++)
                    {
                        // Exactly ScreenPropertyN values are copied, so each saved screen must
                        // carry at least that many.
                        Screen Scrn = new Screen();
                        ScreenSerialized ScrnSerzd = OpenedObject.ScreenSerialized[i];
                        for (int j = 0; j < ScreenPropertyN; j++)
                        {
                            Scrn.ScreenParametrValue[j] = ScrnSerzd.ParametrValue[j];
                        }

                        Scrn.BackgroundColor = ScrnSerzd.BackgroundColor;
                        Scrn.PreviewImage = ScrnSerzd.PreviewImage; //добавление картинки экрана

                        ScreenList.Add(Scrn);
                    }
                    // A selection past the loaded screens (an undone new screen, a smaller project
                    // opened) falls back to the first screen.
                    if (ScreenSelectedInd >= ScreenIndex) { ScreenSelectedInd = 0; }
                    // The screen labels are rebuilt only after the selected index has been
                    // checked, so they never point at a missing screen.
                    ScreenLabelUpdate();

                    //---загружаем фэйсплейты
                    for (i = 0; i < FaceplateIndex; i++)
                    {
                        // A faceplate's member list is rebuilt from the widgets that have
                        // OnFaceplate set and the same FaceplateIndex as this faceplate's position
                        // i.
                        Faceplate Fcplt = new Faceplate();
                        FaceplateSerialized FcpltSerzd = OpenedObject.FaceplateSerialized[i];
                        for (int j = 0; j < FaceplatePropertyN; j++)
                        {
                            Fcplt.FaceplateParametrValue[j] = FcpltSerzd.FaceplateParametrValue[j];
                        }

                        Fcplt.BackgroundColor = FcpltSerzd.BackgroundColor;
                        Fcplt.PreviewImage = FcpltSerzd.PreviewImage; //добавление картинки фэйсплейта

                        FaceplateList.Add(Fcplt);

                        foreach (DashObj Obj in DashObjList)
                        {
                            if ((Obj.OnFaceplate == true) && (Obj.FaceplateIndex == i))
                            {
                                Fcplt.DashObjList.Add(Obj);
                            }
                        }
                    }

                    //---загружаем tag группы
                    for (i = 0; i < TagGroupIndex; i++)
                    {                       
                        TagGroupSerialized TagGrSerzd = OpenedObject.TagGroupSerialized[i];
                        TagGroup TagGr = new TagGroup();
                        TagGr.TagGroupName = TagGrSerzd.TagGroupName;
                        TagGr.TagIndex = TagGrSerzd.TagIndex;
                        // TagIndex is the tag count of the group, and each tag copies only its own
                        // NumOfTagParamtrs values.
                        for (int j = 0; j < TagGr.TagIndex; j++)
                        {
                            Tag DevTag = new Tag();

                            DevTag.NumOfTagParamtrs = TagGrSerzd.TagList[j].NumOfTagParamtrs;
                            DevTag.TypeTag = (TypeTagEn)TagGrSerzd.TagList[j].TypeTag;
                            for (int k = 0; k < DevTag.NumOfTagParamtrs; k++)
                            {
                                DevTag.TagParametrValue[k] = TagGrSerzd.TagList[j].TagParametrValue[k];
                            }
                            TagGr.TagList.Add(DevTag);
                        }
                        TagGroupList.Add(TagGr);
                    }

                    //---загружаем IODevices
                    for (int j = 0; j < OpenedObject.IODeviceSerialized.Count; j++)
                    {
                        IODevice TempDevice = new IODevice();
                        IODeviceSerialized TempDeviceSerialized = OpenedObject.IODeviceSerialized[j];

                        TempDevice.DeviceName = TempDeviceSerialized.DeviceName;
                        TempDevice.DeviceComPort = TempDeviceSerialized.DeviceComPort;
                        TempDevice.Baudrate = TempDeviceSerialized.Baudrate;
                        TempDevice.ProtocolType = TempDeviceSerialized.ProtocolType;
                        TempDevice.DeviceAddress = TempDeviceSerialized.DeviceAddress;
                        TempDevice.StartAddress = TempDeviceSerialized.StartAddress;
                        TempDevice.PullInterval = TempDeviceSerialized.PullInterval;
                        TempDevice.PullOnePack = TempDeviceSerialized.PullOnePack;
                        TempDevice.NumOfRegisters = TempDeviceSerialized.NumOfRegisters;
                        TempDevice.Command = TempDeviceSerialized.Command;

                        for (int k = 0; k < OpenedObject.IODeviceSerialized[j].DeviceVarList.Count; k++)
                        {
                            DeviceVar TempVar = new DeviceVar();
                            // The number of values copied comes from a freshly built DeviceVar, so
                            // the saved variable must hold at least that many.
                            for (int i_par = 0; i_par < TempVar.NumOfParamtrs; i_par++)
                            {
                                TempVar.ParametrValue[i_par] = OpenedObject.IODeviceSerialized[j].DeviceVarList[k].ParametrValue[i_par];
                            }

                            TempDevice.DeviceVarList.Add(TempVar);
                        }

                        DeviceList.Add(TempDevice);
                    }
                    // The views are refreshed only after all data is in place, because each one
                    // reads the lists rebuilt above.
                    DeviceLabelUpdate();

                    //Процедуры
                    FaceplateLabelUpdate();
                    TagGroupLabelUpdate();
                    TagTableUpdate();
                    ComponentLabelUpdate();
                    selectedObjectComboBoxUpdate();
                    DashObjShowOnPanelDash();
                    // The panel size and the object scale are updated after the widgets are shown,
                    // so the widgets follow the current ScreenScaleK.
                    panelDashUpdate(); //update panel size
                    DashObjScaleChange(); //замасштабировать объекты в автоматическом режиме
                    // The screen grid shows the reloaded selected screen, which its edits go to.
                    if (ScreenIndex > 0) { ScreenPropertyShow(ScreenSelectedInd); ScreenPropertyToBuffer(); }
                    else { dataGridViewScreenSettings.Rows.Clear(); }
                    // The selection frame and the object property grid are cleared, because the
                    // objects they referred to have been replaced.
                    DisposeSelectBorder(); //удалить выделенное
                    dataGridViewSettings.Rows.Clear();
                    UpdateChainedDashObjPropertyChanger();
                }
                catch
                {
                    ProjectVersionNotMatch = true;
                }

                if(ProjectVersionNotMatch == true)
                {
                    // The warning is shown once, after the whole restore attempt, whatever
                    // exception caused it.
                    MessageBox.Show("The project version does not match the ZENVIREN software version \n The project may load incorrectly", "Load project error");
                }
                
            }
            // Only a load from a file changes the window title; undo and redo keep the current
            // title.
            if (InBuffer == false)
            {
                // Only the part after the last backslash is shown: "C:\p\plant.ascproj" gives
                // "plant.ascproj", and a path with no backslash is shown whole because LastIndexOf
                // returns -1.
                this.Text = "ZENVIREN - Editor (" + fileNameLocal.Substring(fileNameLocal.LastIndexOf('\\') + 1) + ")";
            }          
        }


        /// <summary>
        /// A widget of the saved object's type with its saved values; the player builds its
        /// widgets here too.
        /// </summary>
        internal static DashObj DashObjFromSerialized(DashObjSerialized ObjSerzd, Color BackColor)
        {
            DashObj dashObj = NewDashObj(ObjSerzd, BackColor);

            // Base values are copied by the saved count, while extra and colour values are copied
            // by the new widget's own counts.
            for (int j = 0; j < ObjSerzd.ParametrValue.Count; j++)
            {
                dashObj.ParametrValue[j] = ObjSerzd.ParametrValue[j];
            }

            for (int j = 0; j < dashObj.NumOfExtraParamtrs; j++)
            {
                dashObj.ExtraParametrValue[j] = ObjSerzd.ExtraParametrValue[j];
            }

            for (int j = 0; j < dashObj.NumOfColorParamtrs; j++)
            {
                dashObj.ColorParametrValue[j] = ObjSerzd.ColorParametrValue[j];
            }

            // Tag binding and placement (screen, faceplate, on-faceplate flag) are copied last;
            // the caller uses OnFaceplate and FaceplateIndex to rebuild faceplate membership.
            dashObj.TagUses = ObjSerzd.TagUses;
            dashObj.TagID = ObjSerzd.TagID;
            dashObj.TagSelected = ObjSerzd.TagSelected;
            dashObj.FaceplateIndex = ObjSerzd.FaceplateIndex;
            dashObj.ScreenIndex = ObjSerzd.ScreenIndex;
            dashObj.OnFaceplate = ObjSerzd.OnFaceplate;
            return dashObj;
        }

        /// <summary>
        /// Chooses the control class from the saved TypeObject code; some types need setup before
        /// their values are copied.
        /// </summary>
        private static DashObj NewDashObj(DashObjSerialized ObjSerzd, Color BackColor)
        {
            switch (ObjSerzd.TypeObject)
            {
                case (int)TypeObjectEn.CircleIndicator: return new CircleIndicator();
                // Both bar types are created with DemonstrateMode set.
                case (int)TypeObjectEn.VerticalBar: VerticalBar VertBar = new VerticalBar(); VertBar.DemonstrateMode = true; return VertBar;
                case (int)TypeObjectEn.HorizontalBar: HorizontalBar HorBar = new HorizontalBar(); HorBar.DemonstrateMode = true; return HorBar;
                case (int)TypeObjectEn.TextIndicator: return new TextIndicator();
                case (int)TypeObjectEn.Text: return new Text();
                case (int)TypeObjectEn.TrandChart: return new TrandChart();
                case (int)TypeObjectEn.Button: return new Button();
                case (int)TypeObjectEn.Switch: return new Switch();
                case (int)TypeObjectEn.SlideBar: return new SlideBar();
                case (int)TypeObjectEn.Lamp: return new Lamp();
                case (int)TypeObjectEn.Pipe: return new Pipe();
                case (int)TypeObjectEn.ImagePlate: return new ImagePlate();
                case (int)TypeObjectEn.PanelPlate: return new PanelPlate();
                case (int)TypeObjectEn.AlarmSound: return new AlarmSound();
                // The clock and date widgets take the panel background colour in their
                // constructors.
                case (int)TypeObjectEn.SystemTime: return new SystemTime(BackColor);
                case (int)TypeObjectEn.SystemDate: return new SystemDate(BackColor);
                case (int)TypeObjectEn.DataLoggerCSV: return new DataLoggerCSV();
                case (int)TypeObjectEn.PropertyChanger: return new PropertyChanger();
                // One placeholder point is added per pair of extra values after the first two,
                // before any values are copied: 8 extra values give (8 - 2) / 2 = 3 points.
                case (int)TypeObjectEn.Line: Line line = new Line(); int pointCount = (ObjSerzd.ExtraParametrValue.Count - 2) / 2; for (int p = 0; p < pointCount; p++) { line.AddPoint(new Point(0, 0)); } return line;
                case (int)TypeObjectEn.RectangleObj: return new RectangleObj();
                case (int)TypeObjectEn.CircleObj: return new CircleObj();
                case (int)TypeObjectEn.VerticalSlider: return new VerticalSlider();
                case (int)TypeObjectEn.CircleBar: return new CircleBar();
                // A faceplate instance's FaceplateVersion is set from its saved FaceplateIndex, so
                // it refers to the faceplate at that position in FaceplateList.
                case (int)TypeObjectEn.FaceplateObj: FaceplateObj FcplObj = new FaceplateObj(); FcplObj.FaceplateVersion = ObjSerzd.FaceplateIndex; return FcplObj;

            }
            // An unknown type code falls back to a plain DashObj rather than failing.
            return new DashObj();
        }

        /// <summary>
        /// These values are the GetDeviceCaps indices for the logical and the physical vertical
        /// resolution; comparing the two gives the display scaling factor.
        /// </summary>
        public enum DeviceCap : int
        {
            /// <summary>
            /// VERTRES 10
            /// Vertical Height in pixels
            /// </summary>
            VERTRES = 10,
            DESKTOPVERTRES = 117
        }
    
        /// <summary>
        /// Zoom steps in ascending order, so stepping up or down is an increment or decrement of
        /// the ordinal.
        /// </summary>
        private enum ScaleEn
        {
            Scale_25 = 0,
            Scale_50 = 1,
            Scale_75 = 2,
            Scale_100 = 3,
            Scale_125 = 4,
            Scale_150 = 5,
            Scale_200 = 6,
            Scale_300 = 7,
        }
    }
}
