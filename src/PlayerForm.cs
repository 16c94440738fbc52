/*
 * Each tag value, whatever its source, goes through SimulateReceivePack to TagValueSet, which
 * stores it in the tag's handler and updates every widget joined to that tag. Sources are the
 * ";"-ended packs that timerRuntime reads from the serial port, the Tag Simulator's packs, and
 * DeviceValueRead, the callback the pollers get. Operator controls take the same path through
 * SendTagValue, which also echoes the stored value back out on the serial port. The constructor
 * builds all widgets, handlers, devices and component timers, but nothing runs until
 * PlayerForm_Load starts the timers and pollers; PlayerForm_FormClosed stops them and closes the
 * port. Widgets are shared instances: the same object sits in DashObjList, in its faceplate's list
 * and in its tag handler's list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Media;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace DashSett
{
    /// <summary>
    /// Runs a saved project: shows its screens, feeds its tags from the serial link, the Tag
    /// Simulator and the Modbus devices, and sends what the operator's controls set.
    /// </summary>
    public partial class PlayerForm : Form
    {
        /// <summary>
        /// Index i here equals the widget's ObjectIndex, since LoadProject adds widgets in project
        /// order.
        /// </summary>
        internal List<DashObj> DashObjList = new List<DashObj>();
        internal List<Screen> ScreenList = new List<Screen>();
        internal List<Faceplate> FaceplateList = new List<Faceplate>();
        /// <summary>
        /// One handler per tag across all tag groups; GetTagHandler finds a handler by the text of
        /// its first parameter, and the first match wins when two tags share an ID.
        /// </summary>
        internal List<TagHandler> TagHandlerList = new List<TagHandler>();
        internal List<IODevice> DeviceList = new List<IODevice>();
        /// <summary>
        /// Kept at the same index as its device in DeviceList; the status label in
        /// timerRuntime_Tick pairs them by that index.
        /// </summary>
        internal List<DevicePoller> DevicePollerList = new List<DevicePoller>();
        internal ProjectSerialized Project;
        internal int ScreenSelectedInd = 0;
        /// <summary>
        /// Every size and position passed to widgets and the screen panel is multiplied by this
        /// factor; it stays 1.0 in this class.
        /// </summary>
        internal float ScreenScaleK = 1.0f;
        internal SerialPort serialPort;
        /// <summary>
        /// Holds the tail of the serial input that has not yet reached a ";", carried over between
        /// ticks.
        /// </summary>
        private string ReceiveBuffer = "";
        /// <summary>
        /// A single editor shared by all text indicators; its Tag holds the indicator being edited.
        /// </summary>
        private TextBox InputTextBox = new TextBox();
        /// <summary>
        /// Only alarms that are sounding have an entry, so the absence of an entry means silent.
        /// </summary>
        private Dictionary<DashObj, SoundPlayer> AlarmPlayers = new Dictionary<DashObj, SoundPlayer>();
        private Dictionary<DashObj, List<float>> TrendSamples = new Dictionary<DashObj, List<float>>();
        /// <summary>
        /// Created in LoadProject but started only in PlayerForm_Load, so no logger or trend ticks
        /// before the form is shown.
        /// </summary>
        private List<Timer> ComponentTimers = new List<Timer>();

        public PlayerForm(string fileName)
        {
            // Must run first, because the catch below writes to labelStatus.
            InitializeComponent();
            InputTextBox.KeyDown += new KeyEventHandler(InputTextBox_KeyDown);
            // Keeps only the text after the last backslash: "C:\p\plant.dsp" gives "plant.dsp",
            // and a name with no backslash gives -1 + 1 = 0, so the whole name.
            this.Text = "ASCADA - Player (" + fileName.Substring(fileName.LastIndexOf('\\') + 1) + ")";
            try
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open))
                {
                    Project = (ProjectSerialized)new BinaryFormatter { Binder = new ProjectSerializationBinder() }.Deserialize(fs);
                }
                // Any exception in here, including an unparsable number in a widget parameter,
                // lands in the catch and leaves the form open but empty.
                LoadProject();
            }
            catch (Exception ex)
            {
                // Null tells PlayerForm_Load to start nothing.
                Project = null;
                labelStatus.Text = "Cannot open project " + fileName + ": " + ex.Message;
            }
        }

        /// <summary>
        /// Rebuilds the widgets, screens, faceplates, tag handlers and devices of the opened
        /// project and shows its start screen.
        /// </summary>
        private void LoadProject()
        {
            for (int i = 0; i < Project.DashObjIndex; i++)
            {
                DashObjSerialized ObjSerzd = Project.DashObjSerialized[i];
                // The form's BackColor is passed to each rebuilt widget.
                DashObj dashObj = EditorForm.DashObjFromSerialized(ObjSerzd, BackColor);
                if (dashObj is VerticalBar) { ((VerticalBar)dashObj).DemonstrateMode = false; }
                if (dashObj is HorizontalBar) { ((HorizontalBar)dashObj).DemonstrateMode = false; }
                dashObj.ObjectIndex = i;
                // Applies the scale before the widget is placed on any screen.
                dashObj.UpdateParametrs(ScreenScaleK);
                DashObjList.Add(dashObj);
            }

            for (int i = 0; i < Project.ScreenIndex; i++)
            {
                Screen Scrn = new Screen();
                // Overwrites, one by one, the parameter values a new Screen starts with, for as
                // many values as were saved.
                for (int j = 0; j < Project.ScreenSerialized[i].ParametrValue.Count; j++) { Scrn.ScreenParametrValue[j] = Project.ScreenSerialized[i].ParametrValue[j]; }
                Scrn.BackgroundColor = Project.ScreenSerialized[i].BackgroundColor;
                ScreenList.Add(Scrn);
            }

            for (int i = 0; i < Project.FaceplateIndex; i++)
            {
                Faceplate Fcplt = new Faceplate();
                for (int j = 0; j < Project.FaceplateSerialized[i].FaceplateParametrValue.Count; j++) { Fcplt.FaceplateParametrValue[j] = Project.FaceplateSerialized[i].FaceplateParametrValue[j]; }
                Fcplt.BackgroundColor = Project.FaceplateSerialized[i].BackgroundColor;
                // The faceplate keeps references to the same widgets as DashObjList, so a tag
                // update of those widgets shows on the faceplate too.
                Fcplt.DashObjList.AddRange(DashObjList.Where(o => o.OnFaceplate && o.FaceplateIndex == i));
                FaceplateList.Add(Fcplt);
            }

            foreach (TagGroupSerialized TagGrLst in Project.TagGroupSerialized)
            {
                foreach (TagSerialized TagSerzd in TagGrLst.TagList)
                {
                    TagHandler handler = new TagHandler();
                    handler.CurrentTag.TypeTag = (TypeTagEn)TagSerzd.TypeTag;
                    for (int k = 0; k < TagSerzd.NumOfTagParamtrs; k++) { handler.CurrentTag.TagParametrValue[k] = TagSerzd.TagParametrValue[k]; }
                    // A tag is matched to widgets by text: a tag whose first parameter is 5 takes
                    // every widget with TagSelected set and a TagID that reads "5".
                    string TagID = handler.CurrentTag.TagParametrValue[0].ToString();
                    handler.CurrentDashObj.AddRange(DashObjList.Where(o => o.TagSelected && o.TagID.ToString() == TagID));
                    TagHandlerList.Add(handler);
                }
            }

            foreach (IODeviceSerialized DeviceSerzd in Project.IODeviceSerialized)
            {
                IODevice Device = new IODevice();
                Device.DeviceName = DeviceSerzd.DeviceName;
                Device.DeviceComPort = DeviceSerzd.DeviceComPort;
                Device.Baudrate = DeviceSerzd.Baudrate;
                Device.ProtocolType = DeviceSerzd.ProtocolType;
                Device.DeviceAddress = DeviceSerzd.DeviceAddress;
                Device.StartAddress = DeviceSerzd.StartAddress;
                Device.PullInterval = DeviceSerzd.PullInterval;
                Device.PullOnePack = DeviceSerzd.PullOnePack;
                Device.NumOfRegisters = DeviceSerzd.NumOfRegisters;
                Device.Command = DeviceSerzd.Command;
                foreach (DeviceVarSerialized VarSerzd in DeviceSerzd.DeviceVarList)
                {
                    DeviceVar Var = new DeviceVar();
                    for (int k = 0; k < Var.NumOfParamtrs; k++) { Var.ParametrValue[k] = VarSerzd.ParametrValue[k]; }
                    Device.DeviceVarList.Add(Var);
                }
                DeviceList.Add(Device);
                // The poller gets the shared handler list and DeviceValueRead as its callback; it
                // is started in PlayerForm_Load.
                DevicePollerList.Add(new DevicePoller(Device, TagHandlerList, DeviceValueRead));
            }

            foreach (DashObj dashObj in DashObjList)
            {
                // Runs only after every list is built, since faceplate widgets look up
                // FaceplateList by index.
                DashObjRuntimeInit(dashObj);
            }
            ShowScreen(Project.StartScreenN);
        }

        /// <summary>
        /// Joins each widget to its runtime duty: operator controls send values, faceplates show
        /// their faceplate's widgets, loggers and trends sample their tag on their own timers.
        /// </summary>
        private void DashObjRuntimeInit(DashObj dashObj)
        {
            switch (dashObj.TypeObject)
            {
                case TypeObjectEn.Button:
                    dashObj.MouseDown += new MouseEventHandler(DashObjButton_MouseDown);
                    dashObj.MouseUp += new MouseEventHandler(DashObjButton_MouseUp);
                    break;
                case TypeObjectEn.Switch:
                    dashObj.Click += new EventHandler(DashObjSwitch_Click);
                    break;
                case TypeObjectEn.SlideBar:
                case TypeObjectEn.VerticalSlider:
                    // Joined before the slider's own mouse-up, which clears OnChange, so the value
                    // it is let go at still goes out.
                    dashObj.Controls[0].MouseUp += (s, e) => SliderValueSend(dashObj);
                    break;
                case TypeObjectEn.TextIndicator:
                    // Only a text indicator whose first extra parameter reads "false" opens the
                    // input box on click; the others only display.
                    if (dashObj.ExtraParametrValue[0].ToString() == "false") { dashObj.Click += new EventHandler(DashObjTextIndicator_Click); }
                    break;
                case TypeObjectEn.Faceplate:
                    FaceplateObj faceplateObj = (FaceplateObj)dashObj;
                    faceplateObj.FaceplateVersion = faceplateObj.FaceplateIndex;
                    faceplateObj.BackColor = FaceplateList[faceplateObj.FaceplateIndex].BackgroundColor;
                    faceplateObj.UpdateDashObjList(FaceplateList[faceplateObj.FaceplateIndex].DashObjList);
                    // A faceplate whose first extra parameter reads "false" starts hidden; a
                    // button with its faceplate ID can show it.
                    faceplateObj.Visible = faceplateObj.ExtraParametrValue[0].ToString() != "false";
                    break;
                case TypeObjectEn.DataLoggerCSV:
                    // The logger's first extra parameter is its write interval in milliseconds.
                    ComponentTimerAdd(dashObj, int.Parse(dashObj.ExtraParametrValue[0].ToString()), DataLoggerWrite);
                    break;
                case TypeObjectEn.TrandChart:
                    TrendSamples[dashObj] = new List<float>();
                    // The eighth extra parameter is the sample interval in milliseconds;
                    // TrendSample uses the same value to size its sample window.
                    ComponentTimerAdd(dashObj, int.Parse(dashObj.ExtraParametrValue[7].ToString()), TrendSample);
                    break;
            }
        }

        private void ComponentTimerAdd(DashObj dashObj, int Interval, Action<DashObj> Tick)
        {
            Timer timer = new Timer();
            // Timer.Interval must be positive, so 0 or a negative setting becomes 1 ms.
            timer.Interval = Math.Max(Interval, 1);
            // The closure binds this widget, so each timer serves exactly one widget.
            timer.Tick += (s, e) => Tick(dashObj);
            ComponentTimers.Add(timer);
        }

        /// <summary>
        /// Shows the screen's background and only its own widgets, in their layer order; a screen
        /// number past the last screen is refused.
        /// </summary>
        internal void ShowScreen(int ScreenN)
        {
            // The shown screen and ScreenSelectedInd stay as they were when the number is refused.
            if (ScreenN < 0 || ScreenN >= ScreenList.Count) { labelStatus.Text = "No Screen № " + ScreenN; return; }
            ScreenSelectedInd = ScreenN;
            Screen Scrn = ScreenList[ScreenN];
            panelScreen.SuspendLayout();
            // Clear takes the previous screen's widgets off the panel without disposing them, so
            // they can be added again later; an open input box goes too.
            panelScreen.Controls.Clear();
            // The third and fourth screen parameters are width and height: 800 × 600 at scale 1.0
            // gives an 800 × 600 panel.
            panelScreen.Size = new Size((int)(int.Parse(Scrn.ScreenParametrValue[2].ToString()) * ScreenScaleK), (int)(int.Parse(Scrn.ScreenParametrValue[3].ToString()) * ScreenScaleK));
            panelScreen.BackColor = Scrn.BackgroundColor;
            // The eighth parameter is used as the image only when the seventh reads "true".
            panelScreen.BackgroundImage = Scrn.ScreenParametrValue[6].ToString() == "true" ? (Image)Scrn.ScreenParametrValue[7] : null;
            // Widgets are added in ascending order of their sixth parameter, the layer; faceplate
            // members are left out because their faceplate shows them.
            foreach (DashObj dashObj in DashObjList.Where(o => o.ScreenIndex == ScreenN && !o.OnFaceplate).OrderBy(o => int.Parse(o.ParametrValue[5].ToString())))
            {
                // Alarm sounds, loggers and property changers have no visible part; they keep
                // working while off the panel.
                if (dashObj.TypeObject != TypeObjectEn.AlarmSound && dashObj.TypeObject != TypeObjectEn.DataLoggerCSV && dashObj.TypeObject != TypeObjectEn.PropertyChanger)
                {
                    panelScreen.Controls.Add(dashObj);
                }
            }
            panelScreen.ResumeLayout();
        }

        #region Tags

        internal TagHandler GetTagHandler(string TagID)
        {
            // Returns null when no tag has this ID, and every caller checks for that.
            return TagHandlerList.FirstOrDefault(h => h.CurrentTag.TagParametrValue[0].ToString() == TagID);
        }

        /// <summary>
        /// A pack "tag ID:value", as the Tag Simulator sends it and as each pack of the serial link
        /// arrives without its closing ";". A pack naming no tag, or with an empty value or one
        /// that the tag's type can't take, changes nothing.
        /// </summary>
        public void SimulateReceivePack(string Pack)
        {
            // Splits at the first colon only, so "7: 12.5" gives tag "7" and value "12.5"; a later
            // colon stays in the value.
            int Colon = Pack.IndexOf(':');
            if (Colon < 0) { return; }
            TagHandler handler = GetTagHandler(Pack.Substring(0, Colon).Trim());
            if (handler != null) { TagValueSet(handler, Pack.Substring(Colon + 1).Trim()); }
        }

        /// <summary>
        /// The value as the tag's type carries it: Bool "1"/"0", Int a whole number, Float a
        /// number, String the text; null when it can't be.
        /// </summary>
        internal static string TagValueText(Tag CurrentTag, string Value)
        {
            double Number;
            // Invariant culture makes "12.5" a number on any system locale, while "12,5" is not
            // one.
            bool IsNumber = double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out Number);
            switch (CurrentTag.TypeTag)
            {
                // Any nonzero number is "1": "2.0" gives "1", "0.0" gives "0", and "true" gives
                // null because it is not a number.
                case TypeTagEn.Bool: return IsNumber ? (Number != 0 ? "1" : "0") : null;
                // Math.Round rounds halves to even by default: "2.5" gives "2" and "3.5" gives
                // "4".
                case TypeTagEn.Int: return IsNumber ? Math.Round(Number).ToString(CultureInfo.InvariantCulture) : null;
                case TypeTagEn.Float: return IsNumber ? Number.ToString(CultureInfo.InvariantCulture) : null;
                // String tags, and any other type, take the text unchanged.
                default: return Value;
            }
        }

        private bool TagValueSet(TagHandler handler, string Value)
        {
            // An empty value is refused before conversion, so no tag, not even a String tag, can
            // be set to "".
            string TagValue = Value == "" ? null : TagValueText(handler.CurrentTag, Value);
            if (TagValue == null) { return false; }
            handler.CurrentValue = TagValue;
            handler.UpdateDashObjValues(DashObjList, ScreenScaleK);
            foreach (DashObj dashObj in handler.CurrentDashObj)
            {
                // Alarm sounds start or stop from the value the handler has just given them.
                if (dashObj.TypeObject == TypeObjectEn.AlarmSound) { AlarmSoundUpdate(dashObj); }
            }
            // Widgets inside a faceplate are not direct children of panelScreen, so each faceplate
            // is repainted to show their new values.
            foreach (Control control in panelScreen.Controls)
            {
                if (control is FaceplateObj) { control.Invalidate(); }
            }
            // True only when the value was accepted; SendTagValue writes to the serial port only
            // in that case.
            return true;
        }

        /// <summary>
        /// A value set by an operator control goes to its tag's handler, so every widget on the
        /// tag follows, and out on the serial link when it is open; the Modbus outputs read it at
        /// their next poll. A control with no tag only shows the value.
        /// </summary>
        internal void SendTagValue(DashObj dashObj, string Value)
        {
            // A control without a tag, or whose tag is not in the project, just shows the value
            // itself.
            TagHandler handler = dashObj.TagSelected ? GetTagHandler(dashObj.TagID.ToString()) : null;
            if (handler == null)
            {
                dashObj.Value = Value;
                dashObj.Invalidate();
                return;
            }
            if (TagValueSet(handler, Value) && serialPort != null && serialPort.IsOpen)
            {
                // Sends the converted value in the same "ID:value;" form the receiver parses: a
                // switch on tag 3 turned on sends "3:1;".
                serialPort.Write(dashObj.TagID + ":" + handler.CurrentValue + ";");
            }
        }

        private void DeviceValueRead(int TagID, string Value)
        {
            // BeginInvoke posts the pack to the form's UI thread, so device values take the same
            // path as serial packs whichever thread reports them.
            BeginInvoke(new Action(() => SimulateReceivePack(TagID + ":" + Value)));
        }

        #endregion

        #region Operator controls

        private void DashObjButton_MouseDown(object sender, MouseEventArgs e)
        {
            DashObj button = (DashObj)sender;
            // A press sends "1" and the release sends "0", so a button on a Bool tag acts as a
            // momentary contact.
            SendTagValue(button, "1");
            // The fifth extra parameter names a faceplate ID; each press toggles the visibility of
            // the faceplates on the current screen whose faceplate's second parameter matches it.
            string FaceplateID = button.ExtraParametrValue[4] == null ? "" : button.ExtraParametrValue[4].ToString();
            if (FaceplateID != "")
            {
                foreach (Control control in panelScreen.Controls)
                {
                    FaceplateObj faceplateObj = control as FaceplateObj;
                    if (faceplateObj != null && FaceplateList[faceplateObj.FaceplateIndex].FaceplateParametrValue[1].ToString() == FaceplateID)
                    {
                        faceplateObj.Visible = !faceplateObj.Visible;
                    }
                }
            }
        }

        private void DashObjButton_MouseUp(object sender, MouseEventArgs e)
        {
            DashObj button = (DashObj)sender;
            SendTagValue(button, "0");
            // The first extra parameter is a target screen number, shown after "0" has been sent;
            // a text that is not a whole number makes int.Parse throw.
            string ScreenN = button.ExtraParametrValue[0] == null ? "" : button.ExtraParametrValue[0].ToString();
            if (ScreenN != "")
            {
                ShowScreen(int.Parse(ScreenN));
            }
        }

        private void DashObjSwitch_Click(object sender, EventArgs e)
        {
            DashObj switchObj = (DashObj)sender;
            // Toggles from the shown value: "1" sends "0", and any other value sends "1".
            SendTagValue(switchObj, switchObj.Value == "1" ? "0" : "1");
        }

        private void DashObjTextIndicator_Click(object sender, EventArgs e)
        {
            DashObj textIndicator = (DashObj)sender;
            InputTextBox.Tag = textIndicator;
            InputTextBox.Text = textIndicator.Value;
            // Both controls sit on panelScreen, so the indicator's bounds put the box right over
            // it.
            InputTextBox.Bounds = textIndicator.Bounds;
            panelScreen.Controls.Add(InputTextBox);
            InputTextBox.BringToFront();
            InputTextBox.Focus();
        }

        private void InputTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter commits the text and Escape drops it; either way the box leaves the panel,
                // and the indicator is updated only by SendTagValue.
                panelScreen.Controls.Remove(InputTextBox);
                SendTagValue((DashObj)InputTextBox.Tag, InputTextBox.Text);
            }
            if (e.KeyCode == Keys.Escape)
            {
                panelScreen.Controls.Remove(InputTextBox);
            }
        }

        #endregion

        #region Runtime

        private void PlayerForm_Load(object sender, EventArgs e)
        {
            // A project that failed to load starts no timers, pollers or port.
            if (Project == null) { return; }
            if (Project.StartFullscreen)
            {
                FormBorderStyle = FormBorderStyle.None;
                WindowState = FormWindowState.Maximized;
            }
            if (Project.AutoConnect)
            {
                try
                {
                    // A port that can't be opened is only reported; the Tag Simulator and the
                    // devices still feed the tags.
                    serialPort = new SerialPort(Project.SelectedCom, int.Parse(Project.SelectedBaudrate));
                    serialPort.Open();
                }
                catch (Exception ex)
                {
                    labelStatus.Text = "Port " + Project.SelectedCom + " can't be opened: " + ex.Message;
                }
            }
            foreach (Timer timer in ComponentTimers) { timer.Start(); }
            foreach (DevicePoller poller in DevicePollerList) { poller.Start(); }
            timerRuntime.Start();
            timerSecond.Start();
        }

        private void PlayerForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the tick-driven senders before the port closes below, so no tick writes to a
            // closed port.
            timerRuntime.Stop();
            foreach (Timer timer in ComponentTimers) { timer.Stop(); }
            foreach (DevicePoller poller in DevicePollerList) { poller.Stop(); }
            foreach (SoundPlayer player in AlarmPlayers.Values) { player.Stop(); }
            if (serialPort != null && serialPort.IsOpen) { serialPort.Close(); }
        }

        /// <summary>
        /// Reads what the serial link brought, pack by pack up to each ";", and passes on the
        /// sliders' values while they are moved; shows the devices' connection state.
        /// </summary>
        private void timerRuntime_Tick(object sender, EventArgs e)
        {
            if (serialPort != null && serialPort.IsOpen && serialPort.BytesToRead > 0)
            {
                // Everything up to each ";" is one pack and the remainder waits: the buffer
                // "1:5;2:" handles "1:5" and keeps "2:" until its ";" arrives.
                ReceiveBuffer += serialPort.ReadExisting();
                int End;
                while ((End = ReceiveBuffer.IndexOf(';')) >= 0)
                {
                    SimulateReceivePack(ReceiveBuffer.Substring(0, End));
                    ReceiveBuffer = ReceiveBuffer.Substring(End + 1);
                }
            }
            foreach (DashObj dashObj in DashObjList)
            {
                // Called for every widget on each 50 ms tick; SliderValueSend ignores all but
                // sliders being moved.
                SliderValueSend(dashObj);
            }
            if (DevicePollerList.Count > 0)
            {
                // Pairs each poller with the device at the same index.
                labelDevices.Text = string.Join("  ", DevicePollerList.Select((p, i) => DeviceList[i].DeviceName + (p.Connected ? ": connected" : ": not connected")));
            }
        }

        /// <summary>
        /// A slider that is being moved sends its value when its tag doesn't hold it yet.
        /// </summary>
        private void SliderValueSend(DashObj dashObj)
        {
            // OnChange is set only while the slider is being moved.
            bool OnChange = (dashObj is SlideBar && ((SlideBar)dashObj).OnChange) || (dashObj is VerticalSlider && ((VerticalSlider)dashObj).OnChange);
            TagHandler handler = OnChange && dashObj.TagSelected ? GetTagHandler(dashObj.TagID.ToString()) : null;
            // Sends only when the tag doesn't hold the slider's value yet, so a slider held still
            // does not send again every tick.
            if (handler != null && handler.CurrentValue != dashObj.Value)
            {
                SendTagValue(dashObj, dashObj.Value);
            }
        }

        private void timerSecond_Tick(object sender, EventArgs e)
        {
            foreach (Control control in panelScreen.Controls)
            {
                // Clock and date widgets repaint once a second to show the current time.
                if (control is SystemTime || control is SystemDate) { control.Invalidate(); }
            }
        }

        private void AlarmSoundUpdate(DashObj alarmSound)
        {
            SoundPlayer player;
            // TryGetValue leaves player null when this alarm is not sounding.
            AlarmPlayers.TryGetValue(alarmSound, out player);
            try
            {
                // Starts looping only on "1", when nothing is playing yet and the first extra
                // parameter holds a sound location; a value other than "0" or "1" changes nothing.
                if (alarmSound.Value == "1" && player == null && alarmSound.ExtraParametrValue[0] != null)
                {
                    player = new SoundPlayer(alarmSound.ExtraParametrValue[0].ToString());
                    AlarmPlayers[alarmSound] = player;
                    player.PlayLooping();
                }
                if (alarmSound.Value == "0" && player != null)
                {
                    AlarmPlayers.Remove(alarmSound);
                    player.Stop();
                }
            }
            catch (Exception ex)
            {
                // A sound that can't be loaded or played is reported in the status bar instead of
                // being thrown.
                labelStatus.Text = "Alarm sound: " + ex.Message;
            }
        }

        /// <summary>
        /// Appends date, time and the tag's value to the logger's .csv file (named after the
        /// logger) in its folder, creating the folder if it is missing.
        /// </summary>
        internal void DataLoggerWrite(DashObj logger)
        {
            // The path is built by joining text: folder "D:\logs\" and logger name "Pump1" give
            // "D:\logs\Pump1.csv".
            string Folder = logger.ExtraParametrValue[1].ToString();
            try
            {
                Directory.CreateDirectory(Folder);
                DateTime Now = DateTime.Now;
                // Each line reads "yyyy-MM-dd,HH:mm:ss,value" in the logger's current value.
                File.AppendAllText(Folder + logger.ParametrValue[4] + ".csv", Now.ToString("yyyy-MM-dd") + "," + Now.ToString("HH:mm:ss") + "," + logger.Value + Environment.NewLine);
            }
            catch (Exception ex)
            {
                labelStatus.Text = "Data logger: " + ex.Message;
            }
        }

        /// <summary>
        /// Keeps the chart's tag samples over its time period and hands them over for a repaint.
        /// </summary>
        internal void TrendSample(DashObj chart)
        {
            // The list is created in DashObjRuntimeInit for every trend chart.
            List<float> Samples = TrendSamples[chart];
            float Sample;
            // A value that is not a number adds no sample, but the chart is still refreshed.
            if (float.TryParse(chart.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out Sample)) { Samples.Add(Sample); }
            // The third extra parameter is the period in seconds: 60 s at a 500 ms interval keeps
            // 60 × 1000 / 500 + 1 = 121 samples; Math.Max keeps a 0 interval from dividing by
            // zero.
            int MaxSamples = int.Parse(chart.ExtraParametrValue[2].ToString()) * 1000 / Math.Max(int.Parse(chart.ExtraParametrValue[7].ToString()), 1) + 1;
            // The oldest samples are dropped first, and the chart then gets a copy, so later
            // changes to this list don't reach it.
            if (Samples.Count > MaxSamples) { Samples.RemoveRange(0, Samples.Count - MaxSamples); }
            ((TrandChart)chart).GetValueCollection(new List<float>(Samples));
            chart.Invalidate();
        }

        private void tagSimulatorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The simulator gets this form and feeds values through SimulateReceivePack; it opens
            // without blocking, so several can be open at once.
            new TagSimulator(this).Show();
        }

        #endregion
    }
}
