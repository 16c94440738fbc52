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
        private System.Windows.Forms.PictureBox FaceplateAddPictureBox = new System.Windows.Forms.PictureBox();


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

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.ScreenEditPage = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.panelScreenSelector = new System.Windows.Forms.Panel();
            this.splitContainer19 = new System.Windows.Forms.SplitContainer();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonNewScreen = new System.Windows.Forms.Button();
            this.tableLayoutPanelScreens = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer9 = new System.Windows.Forms.SplitContainer();
            this.tabControlSelector = new System.Windows.Forms.TabControl();
            this.tabPageDynamicObjSelector = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelDynamics = new System.Windows.Forms.TableLayoutPanel();
            this.tabPageStaticObjSelector = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelStatics = new System.Windows.Forms.TableLayoutPanel();
            this.tabPageComponentObjSelector = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelComponent = new System.Windows.Forms.TableLayoutPanel();
            this.tabPageFaceplateObjSelector = new System.Windows.Forms.TabPage();
            this.panelFaceplate = new System.Windows.Forms.Panel();
            this.tableLayoutPanelFaceplate = new System.Windows.Forms.TableLayoutPanel();
            this.buttonNewFaceplate = new System.Windows.Forms.Button();
            this.tableLayoutPanelComponents = new System.Windows.Forms.TableLayoutPanel();
            this.labelComponents = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panelProjectPage = new System.Windows.Forms.Panel();
            this.panelNewScreen = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxNewScreenName = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBoxScreenResolutions = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxScreenWidth = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxScreenHeight = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.pictureBoxScreenBackColor = new System.Windows.Forms.PictureBox();
            this.buttonAddNewScreen = new System.Windows.Forms.Button();
            this.buttonCancelNewScreen = new System.Windows.Forms.Button();
            this.panelNewFaceplate = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.textBoxNewFaceplateName = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBoxNewFaceplateWidth = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxNewFaceplateHeight = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.pictureBoxNewFaceplateBackcolor = new System.Windows.Forms.PictureBox();
            this.buttonAddNewFaceplate = new System.Windows.Forms.Button();
            this.buttonCancelNewFaceplate = new System.Windows.Forms.Button();
            this.panelPropertyChanger = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxObjectID = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxPropertyName = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.labelTypeParametr = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelSelectedTag = new System.Windows.Forms.Label();
            this.labelTagType = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxEnabled = new System.Windows.Forms.ComboBox();
            this.panelObjectPropChanger = new System.Windows.Forms.Panel();
            this.buttonAcceptPropChanger = new System.Windows.Forms.Button();
            this.buttonClosePropChanger = new System.Windows.Forms.Button();
            this.panelDash = new System.Windows.Forms.Panel();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.panelScreenProperty = new System.Windows.Forms.Panel();
            this.dataGridViewScreenSettings = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelScreenProperty = new System.Windows.Forms.Label();
            this.panelFaceplateProperty = new System.Windows.Forms.Panel();
            this.dataGridViewFaceplateSettings = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelFaceplateProperty = new System.Windows.Forms.Label();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.panelObjectProperty = new System.Windows.Forms.Panel();
            this.dataGridViewSettings = new System.Windows.Forms.DataGridView();
            this.Properties = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label19 = new System.Windows.Forms.Label();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.panelSelectTag = new System.Windows.Forms.Panel();
            this.labelSelectTag = new System.Windows.Forms.Label();
            this.labelSupportTagType = new System.Windows.Forms.Label();
            this.labelSupportTagType_2 = new System.Windows.Forms.Label();
            this.labelSelect = new System.Windows.Forms.Label();
            this.treeViewTagSelector = new System.Windows.Forms.TreeView();
            this.labelTagName = new System.Windows.Forms.Label();
            this.textBoxTagName = new System.Windows.Forms.TextBox();
            this.buttonAcceptSelectTag = new System.Windows.Forms.Button();
            this.buttonResetTag = new System.Windows.Forms.Button();
            this.panelProjectComment = new System.Windows.Forms.Panel();
            this.labelProjecyComment = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxProjectName = new System.Windows.Forms.TextBox();
            this.TagsPage = new System.Windows.Forms.TabPage();
            this.splitContainer10 = new System.Windows.Forms.SplitContainer();
            this.panelTagGroup = new System.Windows.Forms.Panel();
            this.splitContainer13 = new System.Windows.Forms.SplitContainer();
            this.labelTagGroup = new System.Windows.Forms.Label();
            this.buttonNewTagGroup = new System.Windows.Forms.Button();
            this.buttonDeleteTagGroup = new System.Windows.Forms.Button();
            this.tableLayoutPanelTagGroup = new System.Windows.Forms.TableLayoutPanel();
            this.panelTagTable = new System.Windows.Forms.Panel();
            this.splitContainer11 = new System.Windows.Forms.SplitContainer();
            this.labelTagTable = new System.Windows.Forms.Label();
            this.buttonNewTag = new System.Windows.Forms.Button();
            this.buttonDeleteTag = new System.Windows.Forms.Button();
            this.buttonCopyTag = new System.Windows.Forms.Button();
            this.buttonPasteTag = new System.Windows.Forms.Button();
            this.dataGridViewTagTable = new System.Windows.Forms.DataGridView();
            this.TagNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TagName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DevicesPage = new System.Windows.Forms.TabPage();
            this.panelAddChainedTag = new System.Windows.Forms.Panel();
            this.labelNamePanelUnitProp = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.treeViewChainedTag = new System.Windows.Forms.TreeView();
            this.label30 = new System.Windows.Forms.Label();
            this.textBoxTGname = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.textBoxRegN = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.comboBoxIOType = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.comboBoxRepresentType = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.comboBoxMSBLSB = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.textBoxMinValue = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.textBoxMaxValue = new System.Windows.Forms.TextBox();
            this.buttonEquals = new System.Windows.Forms.Button();
            this.label35 = new System.Windows.Forms.Label();
            this.textBoxMinTagValue = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.textBoxMaxTagValue = new System.Windows.Forms.TextBox();
            this.buttonAddChainedT = new System.Windows.Forms.Button();
            this.buttonCancelChainedTag = new System.Windows.Forms.Button();
            this.splitContainer12 = new System.Windows.Forms.SplitContainer();
            this.panel4 = new System.Windows.Forms.Panel();
            this.splitContainer14 = new System.Windows.Forms.SplitContainer();
            this.label20 = new System.Windows.Forms.Label();
            this.buttonNewDevice = new System.Windows.Forms.Button();
            this.buttonDeleteDevice = new System.Windows.Forms.Button();
            this.tableLayoutPanelDevices = new System.Windows.Forms.TableLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.splitContainer15 = new System.Windows.Forms.SplitContainer();
            this.label21 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.textBoxDeviceName = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.comboBoxProtocolType = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.textBoxDeviceAddress = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.textBoxPullInterval = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.textBoxStartAddress = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.comboBoxPullOnePack = new System.Windows.Forms.ComboBox();
            this.labelComPortRTU = new System.Windows.Forms.Label();
            this.comboBoxComPortRTU = new System.Windows.Forms.ComboBox();
            this.labelBaudrateRTU = new System.Windows.Forms.Label();
            this.textBoxBaudrateRTU = new System.Windows.Forms.TextBox();
            this.labelRegistersN = new System.Windows.Forms.Label();
            this.textBoxRegisters = new System.Windows.Forms.TextBox();
            this.labelCommand = new System.Windows.Forms.Label();
            this.comboBoxModbusCommand = new System.Windows.Forms.ComboBox();
            this.buttonAcceptDeviceProp = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.splitContainer16 = new System.Windows.Forms.SplitContainer();
            this.buttonAddChainedTag = new System.Windows.Forms.Button();
            this.buttonEditChainedTag = new System.Windows.Forms.Button();
            this.buttonDeleteChainTag = new System.Windows.Forms.Button();
            this.dataGridViewChainedTags = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTagType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnShift = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitContainer8 = new System.Windows.Forms.SplitContainer();
            this.labelReady = new System.Windows.Forms.Label();
            this.labelProcess = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labelMouseX = new System.Windows.Forms.Label();
            this.labelMouseX_Amount = new System.Windows.Forms.Label();
            this.labelMouseY = new System.Windows.Forms.Label();
            this.labelMouseY_Amount = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonSaveAs = new System.Windows.Forms.Button();
            this.buttonUndo = new System.Windows.Forms.Button();
            this.buttonRedo = new System.Windows.Forms.Button();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.buttonPaste = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonGrid = new System.Windows.Forms.Button();
            this.buttonSettings = new System.Windows.Forms.Button();
            this.comboBoxScreenScale = new System.Windows.Forms.ComboBox();
            this.comboBoxSelectedObject = new System.Windows.Forms.ComboBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UndoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RedoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GridVisibleStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.screenScaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutASCADAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ProjectStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveAsStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CloseStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UndoStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RedoStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CutStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ObjectStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.splitContainer17 = new System.Windows.Forms.SplitContainer();
            this.splitContainer18 = new System.Windows.Forms.SplitContainer();
            this.splitContainer20 = new System.Windows.Forms.SplitContainer();
            this.splitContainer21 = new System.Windows.Forms.SplitContainer();
            this.splitContainer22 = new System.Windows.Forms.SplitContainer();
            this.splitContainer23 = new System.Windows.Forms.SplitContainer();
            this.splitContainer24 = new System.Windows.Forms.SplitContainer();
            this.splitContainer25 = new System.Windows.Forms.SplitContainer();
            this.splitContainer26 = new System.Windows.Forms.SplitContainer();
            this.splitContainer27 = new System.Windows.Forms.SplitContainer();
            this.timerSysTick = new System.Windows.Forms.Timer(this.components);
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewScreenSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFaceplateSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTagTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewChainedTags)).BeginInit();
            this.tabControl.SuspendLayout();
            this.ScreenEditPage.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.panelScreenSelector.SuspendLayout();
            this.splitContainer19.Panel1.SuspendLayout();
            this.splitContainer19.Panel2.SuspendLayout();
            this.splitContainer19.SuspendLayout();
            this.splitContainer9.Panel1.SuspendLayout();
            this.splitContainer9.Panel2.SuspendLayout();
            this.splitContainer9.SuspendLayout();
            this.tabControlSelector.SuspendLayout();
            this.tabPageDynamicObjSelector.SuspendLayout();
            this.tabPageStaticObjSelector.SuspendLayout();
            this.tabPageComponentObjSelector.SuspendLayout();
            this.tabPageFaceplateObjSelector.SuspendLayout();
            this.panelFaceplate.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panelProjectPage.SuspendLayout();
            this.panelNewScreen.SuspendLayout();
            this.panelNewFaceplate.SuspendLayout();
            this.panelPropertyChanger.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.panelScreenProperty.SuspendLayout();
            this.panelFaceplateProperty.SuspendLayout();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.panelObjectProperty.SuspendLayout();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.panelSelectTag.SuspendLayout();
            this.panelProjectComment.SuspendLayout();
            this.TagsPage.SuspendLayout();
            this.splitContainer10.Panel1.SuspendLayout();
            this.splitContainer10.Panel2.SuspendLayout();
            this.splitContainer10.SuspendLayout();
            this.panelTagGroup.SuspendLayout();
            this.splitContainer13.Panel1.SuspendLayout();
            this.splitContainer13.Panel2.SuspendLayout();
            this.splitContainer13.SuspendLayout();
            this.panelTagTable.SuspendLayout();
            this.splitContainer11.Panel1.SuspendLayout();
            this.splitContainer11.Panel2.SuspendLayout();
            this.splitContainer11.SuspendLayout();
            this.DevicesPage.SuspendLayout();
            this.panelAddChainedTag.SuspendLayout();
            this.splitContainer12.Panel1.SuspendLayout();
            this.splitContainer12.Panel2.SuspendLayout();
            this.splitContainer12.SuspendLayout();
            this.panel4.SuspendLayout();
            this.splitContainer14.Panel1.SuspendLayout();
            this.splitContainer14.Panel2.SuspendLayout();
            this.splitContainer14.SuspendLayout();
            this.panel5.SuspendLayout();
            this.splitContainer15.Panel1.SuspendLayout();
            this.splitContainer15.Panel2.SuspendLayout();
            this.splitContainer15.SuspendLayout();
            this.panel6.SuspendLayout();
            this.splitContainer16.Panel1.SuspendLayout();
            this.splitContainer16.Panel2.SuspendLayout();
            this.splitContainer16.SuspendLayout();
            this.panel2.SuspendLayout();
            this.splitContainer8.Panel1.SuspendLayout();
            this.splitContainer8.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.ScreenEditPage);
            this.tabControl.Controls.Add(this.TagsPage);
            this.tabControl.Controls.Add(this.DevicesPage);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 62);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1280, 714);
            this.tabControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControl_MouseDown);
            this.tabControl.MouseEnter += new System.EventHandler(this.tabControl_MouseEnter);
            this.tabControl.MouseHover += new System.EventHandler(this.tabControl_MouseHover);
            // 
            // ScreenEditPage
            // 
            this.ScreenEditPage.Controls.Add(this.splitContainer1);
            this.ScreenEditPage.BackColor = System.Drawing.Color.Gainsboro;
            this.ScreenEditPage.Location = new System.Drawing.Point(4, 25);
            this.ScreenEditPage.Name = "ScreenEditPage";
            this.ScreenEditPage.Size = new System.Drawing.Size(1272, 685);
            this.ScreenEditPage.Text = "Screen Edit";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer3);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Size = new System.Drawing.Size(1272, 685);
            this.splitContainer1.SplitterDistance = 290;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Panel1.Controls.Add(this.panelScreenSelector);
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer9);
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Size = new System.Drawing.Size(290, 685);
            this.splitContainer3.SplitterDistance = 210;
            // 
            // panelScreenSelector
            // 
            this.panelScreenSelector.Controls.Add(this.splitContainer19);
            this.panelScreenSelector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelScreenSelector.Name = "panelScreenSelector";
            this.panelScreenSelector.Size = new System.Drawing.Size(290, 210);
            // 
            // splitContainer19
            // 
            this.splitContainer19.Panel1.Controls.Add(this.label1);
            this.splitContainer19.Panel1.Controls.Add(this.buttonNewScreen);
            this.splitContainer19.Panel2.Controls.Add(this.tableLayoutPanelScreens);
            this.splitContainer19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer19.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer19.IsSplitterFixed = true;
            this.splitContainer19.Name = "splitContainer19";
            this.splitContainer19.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer19.Panel2.AutoScroll = true;
            this.splitContainer19.Size = new System.Drawing.Size(290, 210);
            this.splitContainer19.SplitterDistance = 34;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(6, 8);
            this.label1.Name = "label1";
            this.label1.Text = "Screens";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // buttonNewScreen
            // 
            this.buttonNewScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNewScreen.Location = new System.Drawing.Point(180, 3);
            this.buttonNewScreen.Name = "buttonNewScreen";
            this.buttonNewScreen.Size = new System.Drawing.Size(104, 28);
            this.buttonNewScreen.Text = "New Screen";
            this.buttonNewScreen.Click += new System.EventHandler(this.buttonNewScreen_Click);
            // 
            // tableLayoutPanelScreens
            // 
            this.tableLayoutPanelScreens.AutoSize = true;
            this.tableLayoutPanelScreens.ColumnCount = 2;
            this.tableLayoutPanelScreens.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tableLayoutPanelScreens.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelScreens.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelScreens.Name = "tableLayoutPanelScreens";
            this.tableLayoutPanelScreens.Size = new System.Drawing.Size(200, 10);
            // 
            // splitContainer9
            // 
            this.splitContainer9.Panel1.Controls.Add(this.tabControlSelector);
            this.splitContainer9.Panel2.Controls.Add(this.tableLayoutPanelComponents);
            this.splitContainer9.Panel2.Controls.Add(this.labelComponents);
            this.splitContainer9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer9.Name = "splitContainer9";
            this.splitContainer9.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer9.Panel2.AutoScroll = true;
            this.splitContainer9.Size = new System.Drawing.Size(290, 471);
            this.splitContainer9.SplitterDistance = 330;
            // 
            // tabControlSelector
            // 
            this.tabControlSelector.Controls.Add(this.tabPageDynamicObjSelector);
            this.tabControlSelector.Controls.Add(this.tabPageStaticObjSelector);
            this.tabControlSelector.Controls.Add(this.tabPageComponentObjSelector);
            this.tabControlSelector.Controls.Add(this.tabPageFaceplateObjSelector);
            this.tabControlSelector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlSelector.Multiline = true;
            this.tabControlSelector.Name = "tabControlSelector";
            this.tabControlSelector.SelectedIndex = 0;
            this.tabControlSelector.Size = new System.Drawing.Size(290, 330);
            // 
            // tabPageDynamicObjSelector
            // 
            this.tabPageDynamicObjSelector.Controls.Add(this.tableLayoutPanelDynamics);
            this.tabPageDynamicObjSelector.AutoScroll = true;
            this.tabPageDynamicObjSelector.BackColor = System.Drawing.Color.Gainsboro;
            this.tabPageDynamicObjSelector.Location = new System.Drawing.Point(4, 25);
            this.tabPageDynamicObjSelector.Name = "tabPageDynamicObjSelector";
            this.tabPageDynamicObjSelector.Size = new System.Drawing.Size(282, 301);
            this.tabPageDynamicObjSelector.Text = "Dynamic";
            // 
            // tableLayoutPanelDynamics
            // 
            this.tableLayoutPanelDynamics.AutoSize = true;
            this.tableLayoutPanelDynamics.ColumnCount = 2;
            this.tableLayoutPanelDynamics.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 61F));
            this.tableLayoutPanelDynamics.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelDynamics.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelDynamics.Name = "tableLayoutPanelDynamics";
            this.tableLayoutPanelDynamics.Size = new System.Drawing.Size(200, 10);
            // 
            // tabPageStaticObjSelector
            // 
            this.tabPageStaticObjSelector.Controls.Add(this.tableLayoutPanelStatics);
            this.tabPageStaticObjSelector.AutoScroll = true;
            this.tabPageStaticObjSelector.BackColor = System.Drawing.Color.Gainsboro;
            this.tabPageStaticObjSelector.Location = new System.Drawing.Point(4, 25);
            this.tabPageStaticObjSelector.Name = "tabPageStaticObjSelector";
            this.tabPageStaticObjSelector.Size = new System.Drawing.Size(282, 301);
            this.tabPageStaticObjSelector.Text = "Static";
            // 
            // tableLayoutPanelStatics
            // 
            this.tableLayoutPanelStatics.AutoSize = true;
            this.tableLayoutPanelStatics.ColumnCount = 2;
            this.tableLayoutPanelStatics.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 61F));
            this.tableLayoutPanelStatics.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelStatics.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelStatics.Name = "tableLayoutPanelStatics";
            this.tableLayoutPanelStatics.Size = new System.Drawing.Size(200, 10);
            // 
            // tabPageComponentObjSelector
            // 
            this.tabPageComponentObjSelector.Controls.Add(this.tableLayoutPanelComponent);
            this.tabPageComponentObjSelector.AutoScroll = true;
            this.tabPageComponentObjSelector.BackColor = System.Drawing.Color.Gainsboro;
            this.tabPageComponentObjSelector.Location = new System.Drawing.Point(4, 25);
            this.tabPageComponentObjSelector.Name = "tabPageComponentObjSelector";
            this.tabPageComponentObjSelector.Size = new System.Drawing.Size(282, 301);
            this.tabPageComponentObjSelector.Text = "Components";
            // 
            // tableLayoutPanelComponent
            // 
            this.tableLayoutPanelComponent.AutoSize = true;
            this.tableLayoutPanelComponent.ColumnCount = 2;
            this.tableLayoutPanelComponent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 61F));
            this.tableLayoutPanelComponent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelComponent.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelComponent.Name = "tableLayoutPanelComponent";
            this.tableLayoutPanelComponent.Size = new System.Drawing.Size(200, 10);
            // 
            // tabPageFaceplateObjSelector
            // 
            this.tabPageFaceplateObjSelector.Controls.Add(this.panelFaceplate);
            this.tabPageFaceplateObjSelector.BackColor = System.Drawing.Color.Gainsboro;
            this.tabPageFaceplateObjSelector.Location = new System.Drawing.Point(4, 25);
            this.tabPageFaceplateObjSelector.Name = "tabPageFaceplateObjSelector";
            this.tabPageFaceplateObjSelector.Size = new System.Drawing.Size(282, 301);
            this.tabPageFaceplateObjSelector.Text = "Faceplates";
            // 
            // panelFaceplate
            // 
            this.panelFaceplate.Controls.Add(this.tableLayoutPanelFaceplate);
            this.panelFaceplate.Controls.Add(this.buttonNewFaceplate);
            this.panelFaceplate.AutoScroll = true;
            this.panelFaceplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFaceplate.Name = "panelFaceplate";
            this.panelFaceplate.Size = new System.Drawing.Size(282, 301);
            // 
            // tableLayoutPanelFaceplate
            // 
            this.tableLayoutPanelFaceplate.AutoSize = true;
            this.tableLayoutPanelFaceplate.ColumnCount = 2;
            this.tableLayoutPanelFaceplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanelFaceplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFaceplate.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelFaceplate.Name = "tableLayoutPanelFaceplate";
            this.tableLayoutPanelFaceplate.Size = new System.Drawing.Size(200, 10);
            // 
            // buttonNewFaceplate
            // 
            this.buttonNewFaceplate.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonNewFaceplate.Location = new System.Drawing.Point(0, 0);
            this.buttonNewFaceplate.Name = "buttonNewFaceplate";
            this.buttonNewFaceplate.Size = new System.Drawing.Size(282, 28);
            this.buttonNewFaceplate.Text = "New Faceplate";
            this.buttonNewFaceplate.Click += new System.EventHandler(this.buttonNewFaceplate_Click);
            // 
            // tableLayoutPanelComponents
            // 
            this.tableLayoutPanelComponents.AutoSize = true;
            this.tableLayoutPanelComponents.ColumnCount = 2;
            this.tableLayoutPanelComponents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanelComponents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelComponents.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelComponents.Name = "tableLayoutPanelComponents";
            this.tableLayoutPanelComponents.Size = new System.Drawing.Size(200, 10);
            // 
            // labelComponents
            // 
            this.labelComponents.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelComponents.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelComponents.Name = "labelComponents";
            this.labelComponents.Size = new System.Drawing.Size(290, 24);
            this.labelComponents.Text = "Project components";
            this.labelComponents.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Panel1.Controls.Add(this.panelProjectPage);
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Size = new System.Drawing.Size(978, 685);
            this.splitContainer2.SplitterDistance = 664;
            // 
            // panelProjectPage
            // 
            this.panelProjectPage.Controls.Add(this.panelNewScreen);
            this.panelProjectPage.Controls.Add(this.panelNewFaceplate);
            this.panelProjectPage.Controls.Add(this.panelPropertyChanger);
            this.panelProjectPage.Controls.Add(this.panelDash);
            this.panelProjectPage.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panelProjectPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelProjectPage.Name = "panelProjectPage";
            this.panelProjectPage.Size = new System.Drawing.Size(664, 685);
            // 
            // panelNewScreen
            // 
            this.panelNewScreen.Controls.Add(this.label11);
            this.panelNewScreen.Controls.Add(this.label10);
            this.panelNewScreen.Controls.Add(this.textBoxNewScreenName);
            this.panelNewScreen.Controls.Add(this.label13);
            this.panelNewScreen.Controls.Add(this.comboBoxScreenResolutions);
            this.panelNewScreen.Controls.Add(this.label8);
            this.panelNewScreen.Controls.Add(this.textBoxScreenWidth);
            this.panelNewScreen.Controls.Add(this.label9);
            this.panelNewScreen.Controls.Add(this.textBoxScreenHeight);
            this.panelNewScreen.Controls.Add(this.label15);
            this.panelNewScreen.Controls.Add(this.pictureBoxScreenBackColor);
            this.panelNewScreen.Controls.Add(this.buttonAddNewScreen);
            this.panelNewScreen.Controls.Add(this.buttonCancelNewScreen);
            this.panelNewScreen.BackColor = System.Drawing.Color.Gainsboro;
            this.panelNewScreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelNewScreen.Location = new System.Drawing.Point(180, 60);
            this.panelNewScreen.Name = "panelNewScreen";
            this.panelNewScreen.Size = new System.Drawing.Size(320, 236);
            this.panelNewScreen.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label11.Location = new System.Drawing.Point(10, 8);
            this.label11.Name = "label11";
            this.label11.Text = "New Screen";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 40);
            this.label10.Name = "label10";
            this.label10.Text = "Name:";
            // 
            // textBoxNewScreenName
            // 
            this.textBoxNewScreenName.Location = new System.Drawing.Point(120, 37);
            this.textBoxNewScreenName.Name = "textBoxNewScreenName";
            this.textBoxNewScreenName.Size = new System.Drawing.Size(185, 23);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 72);
            this.label13.Name = "label13";
            this.label13.Text = "Resolution:";
            // 
            // comboBoxScreenResolutions
            // 
            this.comboBoxScreenResolutions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxScreenResolutions.FormattingEnabled = true;
            this.comboBoxScreenResolutions.Location = new System.Drawing.Point(120, 69);
            this.comboBoxScreenResolutions.Name = "comboBoxScreenResolutions";
            this.comboBoxScreenResolutions.Size = new System.Drawing.Size(185, 24);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 104);
            this.label8.Name = "label8";
            this.label8.Text = "Width:";
            // 
            // textBoxScreenWidth
            // 
            this.textBoxScreenWidth.Location = new System.Drawing.Point(120, 101);
            this.textBoxScreenWidth.Name = "textBoxScreenWidth";
            this.textBoxScreenWidth.Size = new System.Drawing.Size(70, 23);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 136);
            this.label9.Name = "label9";
            this.label9.Text = "Height:";
            // 
            // textBoxScreenHeight
            // 
            this.textBoxScreenHeight.Location = new System.Drawing.Point(120, 133);
            this.textBoxScreenHeight.Name = "textBoxScreenHeight";
            this.textBoxScreenHeight.Size = new System.Drawing.Size(70, 23);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 167);
            this.label15.Name = "label15";
            this.label15.Text = "Background:";
            // 
            // pictureBoxScreenBackColor
            // 
            this.pictureBoxScreenBackColor.BackColor = System.Drawing.Color.Black;
            this.pictureBoxScreenBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxScreenBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxScreenBackColor.Location = new System.Drawing.Point(120, 164);
            this.pictureBoxScreenBackColor.Name = "pictureBoxScreenBackColor";
            this.pictureBoxScreenBackColor.Size = new System.Drawing.Size(70, 24);
            // 
            // buttonAddNewScreen
            // 
            this.buttonAddNewScreen.Location = new System.Drawing.Point(120, 198);
            this.buttonAddNewScreen.Name = "buttonAddNewScreen";
            this.buttonAddNewScreen.Size = new System.Drawing.Size(90, 28);
            this.buttonAddNewScreen.Text = "Add";
            this.buttonAddNewScreen.Click += new System.EventHandler(this.buttonAddNewScreen_Click);
            // 
            // buttonCancelNewScreen
            // 
            this.buttonCancelNewScreen.Location = new System.Drawing.Point(215, 198);
            this.buttonCancelNewScreen.Name = "buttonCancelNewScreen";
            this.buttonCancelNewScreen.Size = new System.Drawing.Size(90, 28);
            this.buttonCancelNewScreen.Text = "Cancel";
            this.buttonCancelNewScreen.Click += new System.EventHandler(this.buttonCancelNewScreen_Click);
            // 
            // panelNewFaceplate
            // 
            this.panelNewFaceplate.Controls.Add(this.label12);
            this.panelNewFaceplate.Controls.Add(this.label14);
            this.panelNewFaceplate.Controls.Add(this.textBoxNewFaceplateName);
            this.panelNewFaceplate.Controls.Add(this.label16);
            this.panelNewFaceplate.Controls.Add(this.textBoxNewFaceplateWidth);
            this.panelNewFaceplate.Controls.Add(this.label17);
            this.panelNewFaceplate.Controls.Add(this.textBoxNewFaceplateHeight);
            this.panelNewFaceplate.Controls.Add(this.label18);
            this.panelNewFaceplate.Controls.Add(this.pictureBoxNewFaceplateBackcolor);
            this.panelNewFaceplate.Controls.Add(this.buttonAddNewFaceplate);
            this.panelNewFaceplate.Controls.Add(this.buttonCancelNewFaceplate);
            this.panelNewFaceplate.BackColor = System.Drawing.Color.Gainsboro;
            this.panelNewFaceplate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelNewFaceplate.Location = new System.Drawing.Point(180, 320);
            this.panelNewFaceplate.Name = "panelNewFaceplate";
            this.panelNewFaceplate.Size = new System.Drawing.Size(320, 204);
            this.panelNewFaceplate.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label12.Location = new System.Drawing.Point(10, 8);
            this.label12.Name = "label12";
            this.label12.Text = "New Faceplate";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 40);
            this.label14.Name = "label14";
            this.label14.Text = "Name:";
            // 
            // textBoxNewFaceplateName
            // 
            this.textBoxNewFaceplateName.Location = new System.Drawing.Point(120, 37);
            this.textBoxNewFaceplateName.Name = "textBoxNewFaceplateName";
            this.textBoxNewFaceplateName.Size = new System.Drawing.Size(185, 23);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 72);
            this.label16.Name = "label16";
            this.label16.Text = "Width:";
            // 
            // textBoxNewFaceplateWidth
            // 
            this.textBoxNewFaceplateWidth.Location = new System.Drawing.Point(120, 69);
            this.textBoxNewFaceplateWidth.Name = "textBoxNewFaceplateWidth";
            this.textBoxNewFaceplateWidth.Size = new System.Drawing.Size(70, 23);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 104);
            this.label17.Name = "label17";
            this.label17.Text = "Height:";
            // 
            // textBoxNewFaceplateHeight
            // 
            this.textBoxNewFaceplateHeight.Location = new System.Drawing.Point(120, 101);
            this.textBoxNewFaceplateHeight.Name = "textBoxNewFaceplateHeight";
            this.textBoxNewFaceplateHeight.Size = new System.Drawing.Size(70, 23);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 135);
            this.label18.Name = "label18";
            this.label18.Text = "Background:";
            // 
            // pictureBoxNewFaceplateBackcolor
            // 
            this.pictureBoxNewFaceplateBackcolor.BackColor = System.Drawing.Color.Black;
            this.pictureBoxNewFaceplateBackcolor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxNewFaceplateBackcolor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxNewFaceplateBackcolor.Location = new System.Drawing.Point(120, 132);
            this.pictureBoxNewFaceplateBackcolor.Name = "pictureBoxNewFaceplateBackcolor";
            this.pictureBoxNewFaceplateBackcolor.Size = new System.Drawing.Size(70, 24);
            // 
            // buttonAddNewFaceplate
            // 
            this.buttonAddNewFaceplate.Location = new System.Drawing.Point(120, 166);
            this.buttonAddNewFaceplate.Name = "buttonAddNewFaceplate";
            this.buttonAddNewFaceplate.Size = new System.Drawing.Size(90, 28);
            this.buttonAddNewFaceplate.Text = "Add";
            this.buttonAddNewFaceplate.Click += new System.EventHandler(this.buttonAddNewFaceplate_Click);
            // 
            // buttonCancelNewFaceplate
            // 
            this.buttonCancelNewFaceplate.Location = new System.Drawing.Point(215, 166);
            this.buttonCancelNewFaceplate.Name = "buttonCancelNewFaceplate";
            this.buttonCancelNewFaceplate.Size = new System.Drawing.Size(90, 28);
            this.buttonCancelNewFaceplate.Text = "Cancel";
            this.buttonCancelNewFaceplate.Click += new System.EventHandler(this.buttonCancelNewFaceplate_Click);
            // 
            // panelPropertyChanger
            // 
            this.panelPropertyChanger.Controls.Add(this.label22);
            this.panelPropertyChanger.Controls.Add(this.label7);
            this.panelPropertyChanger.Controls.Add(this.comboBoxObjectID);
            this.panelPropertyChanger.Controls.Add(this.label4);
            this.panelPropertyChanger.Controls.Add(this.comboBoxPropertyName);
            this.panelPropertyChanger.Controls.Add(this.label2);
            this.panelPropertyChanger.Controls.Add(this.labelTypeParametr);
            this.panelPropertyChanger.Controls.Add(this.label6);
            this.panelPropertyChanger.Controls.Add(this.labelSelectedTag);
            this.panelPropertyChanger.Controls.Add(this.labelTagType);
            this.panelPropertyChanger.Controls.Add(this.label5);
            this.panelPropertyChanger.Controls.Add(this.comboBoxEnabled);
            this.panelPropertyChanger.Controls.Add(this.panelObjectPropChanger);
            this.panelPropertyChanger.Controls.Add(this.buttonAcceptPropChanger);
            this.panelPropertyChanger.Controls.Add(this.buttonClosePropChanger);
            this.panelPropertyChanger.BackColor = System.Drawing.Color.Gainsboro;
            this.panelPropertyChanger.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPropertyChanger.Location = new System.Drawing.Point(71, 200);
            this.panelPropertyChanger.Name = "panelPropertyChanger";
            this.panelPropertyChanger.Size = new System.Drawing.Size(522, 264);
            this.panelPropertyChanger.Visible = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label22.Location = new System.Drawing.Point(10, 8);
            this.label22.Name = "label22";
            this.label22.Text = "Property Changer";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 40);
            this.label7.Name = "label7";
            this.label7.Text = "Object ID:";
            // 
            // comboBoxObjectID
            // 
            this.comboBoxObjectID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxObjectID.FormattingEnabled = true;
            this.comboBoxObjectID.Location = new System.Drawing.Point(120, 37);
            this.comboBoxObjectID.Name = "comboBoxObjectID";
            this.comboBoxObjectID.Size = new System.Drawing.Size(140, 24);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 72);
            this.label4.Name = "label4";
            this.label4.Text = "Property:";
            // 
            // comboBoxPropertyName
            // 
            this.comboBoxPropertyName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPropertyName.FormattingEnabled = true;
            this.comboBoxPropertyName.Location = new System.Drawing.Point(120, 69);
            this.comboBoxPropertyName.Name = "comboBoxPropertyName";
            this.comboBoxPropertyName.Size = new System.Drawing.Size(140, 24);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 104);
            this.label2.Name = "label2";
            this.label2.Text = "Property type:";
            // 
            // labelTypeParametr
            // 
            this.labelTypeParametr.AutoSize = true;
            this.labelTypeParametr.Location = new System.Drawing.Point(120, 104);
            this.labelTypeParametr.Name = "labelTypeParametr";
            this.labelTypeParametr.Text = "-";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 136);
            this.label6.Name = "label6";
            this.label6.Text = "Tag:";
            // 
            // labelSelectedTag
            // 
            this.labelSelectedTag.AutoSize = true;
            this.labelSelectedTag.Location = new System.Drawing.Point(120, 136);
            this.labelSelectedTag.Name = "labelSelectedTag";
            this.labelSelectedTag.Text = "-";
            // 
            // labelTagType
            // 
            this.labelTagType.AutoSize = true;
            this.labelTagType.Location = new System.Drawing.Point(120, 156);
            this.labelTagType.Name = "labelTagType";
            this.labelTagType.Text = "-";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 187);
            this.label5.Name = "label5";
            this.label5.Text = "Enabled:";
            // 
            // comboBoxEnabled
            // 
            this.comboBoxEnabled.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEnabled.FormattingEnabled = true;
            this.comboBoxEnabled.Items.AddRange(new object[] {
            "false",
            "true"});
            this.comboBoxEnabled.Location = new System.Drawing.Point(120, 184);
            this.comboBoxEnabled.Name = "comboBoxEnabled";
            this.comboBoxEnabled.Size = new System.Drawing.Size(140, 24);
            // 
            // panelObjectPropChanger
            // 
            this.panelObjectPropChanger.AutoScroll = true;
            this.panelObjectPropChanger.BackColor = System.Drawing.Color.White;
            this.panelObjectPropChanger.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelObjectPropChanger.Location = new System.Drawing.Point(275, 37);
            this.panelObjectPropChanger.Name = "panelObjectPropChanger";
            this.panelObjectPropChanger.Size = new System.Drawing.Size(235, 175);
            // 
            // buttonAcceptPropChanger
            // 
            this.buttonAcceptPropChanger.Location = new System.Drawing.Point(275, 222);
            this.buttonAcceptPropChanger.Name = "buttonAcceptPropChanger";
            this.buttonAcceptPropChanger.Size = new System.Drawing.Size(112, 30);
            this.buttonAcceptPropChanger.Text = "Accept";
            this.buttonAcceptPropChanger.Click += new System.EventHandler(this.buttonAcceptPropChanger_Click);
            // 
            // buttonClosePropChanger
            // 
            this.buttonClosePropChanger.Location = new System.Drawing.Point(398, 222);
            this.buttonClosePropChanger.Name = "buttonClosePropChanger";
            this.buttonClosePropChanger.Size = new System.Drawing.Size(112, 30);
            this.buttonClosePropChanger.Text = "Close";
            this.buttonClosePropChanger.Click += new System.EventHandler(this.buttonClosePropChanger_Click);
            // 
            // panelDash
            // 
            this.panelDash.BackColor = System.Drawing.Color.Black;
            this.panelDash.Location = new System.Drawing.Point(20, 20);
            this.panelDash.Name = "panelDash";
            this.panelDash.Size = new System.Drawing.Size(640, 360);
            this.panelDash.Visible = false;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Panel1.Controls.Add(this.panelScreenProperty);
            this.splitContainer4.Panel1.Controls.Add(this.panelFaceplateProperty);
            this.splitContainer4.Panel2.Controls.Add(this.splitContainer5);
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer4.Size = new System.Drawing.Size(310, 685);
            this.splitContainer4.SplitterDistance = 185;
            // 
            // panelScreenProperty
            // 
            this.panelScreenProperty.Controls.Add(this.dataGridViewScreenSettings);
            this.panelScreenProperty.Controls.Add(this.labelScreenProperty);
            this.panelScreenProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelScreenProperty.Name = "panelScreenProperty";
            this.panelScreenProperty.Size = new System.Drawing.Size(310, 185);
            // 
            // dataGridViewScreenSettings
            // 
            this.dataGridViewScreenSettings.AllowUserToAddRows = false;
            this.dataGridViewScreenSettings.AllowUserToDeleteRows = false;
            this.dataGridViewScreenSettings.AllowUserToResizeRows = false;
            this.dataGridViewScreenSettings.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewScreenSettings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewScreenSettings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.dataGridViewScreenSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewScreenSettings.Name = "dataGridViewScreenSettings";
            this.dataGridViewScreenSettings.RowHeadersVisible = false;
            this.dataGridViewScreenSettings.Size = new System.Drawing.Size(300, 150);
            this.dataGridViewScreenSettings.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewScreenSettings_CellEndEdit);
            this.dataGridViewScreenSettings.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewScreenSettings_CellMouseDoubleClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Property";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 125;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = "Value";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // labelScreenProperty
            // 
            this.labelScreenProperty.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelScreenProperty.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelScreenProperty.Name = "labelScreenProperty";
            this.labelScreenProperty.Size = new System.Drawing.Size(310, 24);
            this.labelScreenProperty.Text = "Screen properties";
            this.labelScreenProperty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelFaceplateProperty
            // 
            this.panelFaceplateProperty.Controls.Add(this.dataGridViewFaceplateSettings);
            this.panelFaceplateProperty.Controls.Add(this.labelFaceplateProperty);
            this.panelFaceplateProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFaceplateProperty.Name = "panelFaceplateProperty";
            this.panelFaceplateProperty.Size = new System.Drawing.Size(310, 185);
            // 
            // dataGridViewFaceplateSettings
            // 
            this.dataGridViewFaceplateSettings.AllowUserToAddRows = false;
            this.dataGridViewFaceplateSettings.AllowUserToDeleteRows = false;
            this.dataGridViewFaceplateSettings.AllowUserToResizeRows = false;
            this.dataGridViewFaceplateSettings.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewFaceplateSettings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFaceplateSettings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            this.dataGridViewFaceplateSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewFaceplateSettings.Name = "dataGridViewFaceplateSettings";
            this.dataGridViewFaceplateSettings.RowHeadersVisible = false;
            this.dataGridViewFaceplateSettings.Size = new System.Drawing.Size(300, 150);
            this.dataGridViewFaceplateSettings.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewFaceplateSettings_CellEndEdit);
            this.dataGridViewFaceplateSettings.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewFaceplateSettings_CellMouseDoubleClick);
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Property";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 125;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn4.HeaderText = "Value";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // labelFaceplateProperty
            // 
            this.labelFaceplateProperty.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelFaceplateProperty.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelFaceplateProperty.Name = "labelFaceplateProperty";
            this.labelFaceplateProperty.Size = new System.Drawing.Size(310, 24);
            this.labelFaceplateProperty.Text = "Faceplate properties";
            this.labelFaceplateProperty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer5
            // 
            this.splitContainer5.Panel1.Controls.Add(this.panelObjectProperty);
            this.splitContainer5.Panel2.Controls.Add(this.splitContainer6);
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer5.Size = new System.Drawing.Size(310, 496);
            this.splitContainer5.SplitterDistance = 200;
            // 
            // panelObjectProperty
            // 
            this.panelObjectProperty.Controls.Add(this.dataGridViewSettings);
            this.panelObjectProperty.Controls.Add(this.label19);
            this.panelObjectProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelObjectProperty.Name = "panelObjectProperty";
            this.panelObjectProperty.Size = new System.Drawing.Size(310, 200);
            // 
            // dataGridViewSettings
            // 
            this.dataGridViewSettings.AllowUserToAddRows = false;
            this.dataGridViewSettings.AllowUserToDeleteRows = false;
            this.dataGridViewSettings.AllowUserToResizeRows = false;
            this.dataGridViewSettings.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewSettings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSettings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Properties,
            this.Column1});
            this.dataGridViewSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewSettings.Name = "dataGridViewSettings";
            this.dataGridViewSettings.RowHeadersVisible = false;
            this.dataGridViewSettings.Size = new System.Drawing.Size(300, 150);
            this.dataGridViewSettings.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSettings_CellEndEdit);
            this.dataGridViewSettings.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewSettings_CellMouseDoubleClick);
            // 
            // Properties
            // 
            this.Properties.HeaderText = "Property";
            this.Properties.Name = "Properties";
            this.Properties.ReadOnly = true;
            this.Properties.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Properties.Width = 125;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.HeaderText = "Value";
            this.Column1.Name = "Column1";
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // label19
            // 
            this.label19.Dock = System.Windows.Forms.DockStyle.Top;
            this.label19.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(310, 24);
            this.label19.Text = "Object properties";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer6
            // 
            this.splitContainer6.Panel1.Controls.Add(this.panelSelectTag);
            this.splitContainer6.Panel2.Controls.Add(this.panelProjectComment);
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer6.Size = new System.Drawing.Size(310, 292);
            this.splitContainer6.SplitterDistance = 226;
            // 
            // panelSelectTag
            // 
            this.panelSelectTag.Controls.Add(this.labelSelectTag);
            this.panelSelectTag.Controls.Add(this.labelSupportTagType);
            this.panelSelectTag.Controls.Add(this.labelSupportTagType_2);
            this.panelSelectTag.Controls.Add(this.labelSelect);
            this.panelSelectTag.Controls.Add(this.treeViewTagSelector);
            this.panelSelectTag.Controls.Add(this.labelTagName);
            this.panelSelectTag.Controls.Add(this.textBoxTagName);
            this.panelSelectTag.Controls.Add(this.buttonAcceptSelectTag);
            this.panelSelectTag.Controls.Add(this.buttonResetTag);
            this.panelSelectTag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSelectTag.Name = "panelSelectTag";
            this.panelSelectTag.Size = new System.Drawing.Size(310, 226);
            // 
            // labelSelectTag
            // 
            this.labelSelectTag.AutoSize = true;
            this.labelSelectTag.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelSelectTag.Location = new System.Drawing.Point(4, 3);
            this.labelSelectTag.Name = "labelSelectTag";
            this.labelSelectTag.Text = "Tag";
            // 
            // labelSupportTagType
            // 
            this.labelSupportTagType.AutoSize = true;
            this.labelSupportTagType.Location = new System.Drawing.Point(4, 23);
            this.labelSupportTagType.Name = "labelSupportTagType";
            this.labelSupportTagType.Text = "Types:";
            // 
            // labelSupportTagType_2
            // 
            this.labelSupportTagType_2.AutoSize = true;
            this.labelSupportTagType_2.Location = new System.Drawing.Point(56, 23);
            this.labelSupportTagType_2.Name = "labelSupportTagType_2";
            this.labelSupportTagType_2.Text = "";
            // 
            // labelSelect
            // 
            this.labelSelect.AutoSize = true;
            this.labelSelect.Location = new System.Drawing.Point(4, 41);
            this.labelSelect.Name = "labelSelect";
            this.labelSelect.Text = "Double-click a tag to select it:";
            // 
            // treeViewTagSelector
            // 
            this.treeViewTagSelector.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewTagSelector.Location = new System.Drawing.Point(4, 60);
            this.treeViewTagSelector.Name = "treeViewTagSelector";
            this.treeViewTagSelector.Size = new System.Drawing.Size(302, 96);
            this.treeViewTagSelector.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewTagSelector_NodeMouseDoubleClick);
            // 
            // labelTagName
            // 
            this.labelTagName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelTagName.AutoSize = true;
            this.labelTagName.Location = new System.Drawing.Point(4, 165);
            this.labelTagName.Name = "labelTagName";
            this.labelTagName.Text = "Tag:";
            // 
            // textBoxTagName
            // 
            this.textBoxTagName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxTagName.Location = new System.Drawing.Point(44, 162);
            this.textBoxTagName.Name = "textBoxTagName";
            this.textBoxTagName.ReadOnly = true;
            this.textBoxTagName.Size = new System.Drawing.Size(262, 23);
            // 
            // buttonAcceptSelectTag
            // 
            this.buttonAcceptSelectTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonAcceptSelectTag.Location = new System.Drawing.Point(4, 192);
            this.buttonAcceptSelectTag.Name = "buttonAcceptSelectTag";
            this.buttonAcceptSelectTag.Size = new System.Drawing.Size(148, 28);
            this.buttonAcceptSelectTag.Text = "Select";
            this.buttonAcceptSelectTag.Click += new System.EventHandler(this.buttonAcceptSelectTag_Click);
            // 
            // buttonResetTag
            // 
            this.buttonResetTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonResetTag.Location = new System.Drawing.Point(158, 192);
            this.buttonResetTag.Name = "buttonResetTag";
            this.buttonResetTag.Size = new System.Drawing.Size(148, 28);
            this.buttonResetTag.Text = "Reset";
            this.buttonResetTag.Click += new System.EventHandler(this.buttonResetTag_Click);
            // 
            // panelProjectComment
            // 
            this.panelProjectComment.Controls.Add(this.labelProjecyComment);
            this.panelProjectComment.Controls.Add(this.label3);
            this.panelProjectComment.Controls.Add(this.textBoxProjectName);
            this.panelProjectComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelProjectComment.Name = "panelProjectComment";
            this.panelProjectComment.Size = new System.Drawing.Size(310, 62);
            // 
            // labelProjecyComment
            // 
            this.labelProjecyComment.AutoSize = true;
            this.labelProjecyComment.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelProjecyComment.Location = new System.Drawing.Point(4, 3);
            this.labelProjecyComment.Name = "labelProjecyComment";
            this.labelProjecyComment.Text = "Project description";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 30);
            this.label3.Name = "label3";
            this.label3.Text = "Name:";
            // 
            // textBoxProjectName
            // 
            this.textBoxProjectName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxProjectName.Location = new System.Drawing.Point(52, 27);
            this.textBoxProjectName.Name = "textBoxProjectName";
            this.textBoxProjectName.Size = new System.Drawing.Size(254, 23);
            this.textBoxProjectName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxProjectName_KeyDown);
            // 
            // TagsPage
            // 
            this.TagsPage.Controls.Add(this.splitContainer10);
            this.TagsPage.BackColor = System.Drawing.Color.Gainsboro;
            this.TagsPage.Location = new System.Drawing.Point(4, 25);
            this.TagsPage.Name = "TagsPage";
            this.TagsPage.Size = new System.Drawing.Size(1272, 685);
            this.TagsPage.Text = "Tags";
            // 
            // splitContainer10
            // 
            this.splitContainer10.Panel1.Controls.Add(this.panelTagGroup);
            this.splitContainer10.Panel2.Controls.Add(this.panelTagTable);
            this.splitContainer10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer10.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer10.Name = "splitContainer10";
            this.splitContainer10.Size = new System.Drawing.Size(1272, 685);
            this.splitContainer10.SplitterDistance = 270;
            // 
            // panelTagGroup
            // 
            this.panelTagGroup.Controls.Add(this.splitContainer13);
            this.panelTagGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTagGroup.Name = "panelTagGroup";
            this.panelTagGroup.Size = new System.Drawing.Size(270, 685);
            // 
            // splitContainer13
            // 
            this.splitContainer13.Panel1.Controls.Add(this.labelTagGroup);
            this.splitContainer13.Panel1.Controls.Add(this.buttonNewTagGroup);
            this.splitContainer13.Panel1.Controls.Add(this.buttonDeleteTagGroup);
            this.splitContainer13.Panel2.Controls.Add(this.tableLayoutPanelTagGroup);
            this.splitContainer13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer13.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer13.IsSplitterFixed = true;
            this.splitContainer13.Name = "splitContainer13";
            this.splitContainer13.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer13.Panel2.AutoScroll = true;
            this.splitContainer13.Size = new System.Drawing.Size(270, 685);
            this.splitContainer13.SplitterDistance = 70;
            // 
            // labelTagGroup
            // 
            this.labelTagGroup.AutoSize = true;
            this.labelTagGroup.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTagGroup.Location = new System.Drawing.Point(6, 6);
            this.labelTagGroup.Name = "labelTagGroup";
            this.labelTagGroup.Text = "Tag Groups";
            // 
            // buttonNewTagGroup
            // 
            this.buttonNewTagGroup.Location = new System.Drawing.Point(6, 32);
            this.buttonNewTagGroup.Name = "buttonNewTagGroup";
            this.buttonNewTagGroup.Size = new System.Drawing.Size(124, 30);
            this.buttonNewTagGroup.Text = "New Group";
            this.buttonNewTagGroup.Click += new System.EventHandler(this.buttonNewTagGroup_Click);
            // 
            // buttonDeleteTagGroup
            // 
            this.buttonDeleteTagGroup.Location = new System.Drawing.Point(136, 32);
            this.buttonDeleteTagGroup.Name = "buttonDeleteTagGroup";
            this.buttonDeleteTagGroup.Size = new System.Drawing.Size(124, 30);
            this.buttonDeleteTagGroup.Text = "Delete Group";
            this.buttonDeleteTagGroup.Click += new System.EventHandler(this.buttonDeleteTagGroup_Click);
            // 
            // tableLayoutPanelTagGroup
            // 
            this.tableLayoutPanelTagGroup.AutoSize = true;
            this.tableLayoutPanelTagGroup.ColumnCount = 2;
            this.tableLayoutPanelTagGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanelTagGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTagGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelTagGroup.Name = "tableLayoutPanelTagGroup";
            this.tableLayoutPanelTagGroup.Size = new System.Drawing.Size(200, 10);
            // 
            // panelTagTable
            // 
            this.panelTagTable.Controls.Add(this.splitContainer11);
            this.panelTagTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTagTable.Name = "panelTagTable";
            this.panelTagTable.Size = new System.Drawing.Size(998, 685);
            // 
            // splitContainer11
            // 
            this.splitContainer11.Panel1.Controls.Add(this.labelTagTable);
            this.splitContainer11.Panel1.Controls.Add(this.buttonNewTag);
            this.splitContainer11.Panel1.Controls.Add(this.buttonDeleteTag);
            this.splitContainer11.Panel1.Controls.Add(this.buttonCopyTag);
            this.splitContainer11.Panel1.Controls.Add(this.buttonPasteTag);
            this.splitContainer11.Panel2.Controls.Add(this.dataGridViewTagTable);
            this.splitContainer11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer11.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer11.IsSplitterFixed = true;
            this.splitContainer11.Name = "splitContainer11";
            this.splitContainer11.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer11.Size = new System.Drawing.Size(998, 685);
            this.splitContainer11.SplitterDistance = 70;
            // 
            // labelTagTable
            // 
            this.labelTagTable.AutoSize = true;
            this.labelTagTable.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTagTable.Location = new System.Drawing.Point(6, 6);
            this.labelTagTable.Name = "labelTagTable";
            this.labelTagTable.Text = "Tags";
            // 
            // buttonNewTag
            // 
            this.buttonNewTag.Location = new System.Drawing.Point(6, 32);
            this.buttonNewTag.Name = "buttonNewTag";
            this.buttonNewTag.Size = new System.Drawing.Size(110, 30);
            this.buttonNewTag.Text = "New Tag";
            this.buttonNewTag.Click += new System.EventHandler(this.buttonNewTag_Click);
            // 
            // buttonDeleteTag
            // 
            this.buttonDeleteTag.Location = new System.Drawing.Point(122, 32);
            this.buttonDeleteTag.Name = "buttonDeleteTag";
            this.buttonDeleteTag.Size = new System.Drawing.Size(110, 30);
            this.buttonDeleteTag.Text = "Delete Tag";
            this.buttonDeleteTag.Click += new System.EventHandler(this.buttonDeleteTag_Click);
            // 
            // buttonCopyTag
            // 
            this.buttonCopyTag.Location = new System.Drawing.Point(238, 32);
            this.buttonCopyTag.Name = "buttonCopyTag";
            this.buttonCopyTag.Size = new System.Drawing.Size(110, 30);
            this.buttonCopyTag.Text = "Copy";
            this.buttonCopyTag.Click += new System.EventHandler(this.buttonCopyTag_Click);
            // 
            // buttonPasteTag
            // 
            this.buttonPasteTag.Location = new System.Drawing.Point(354, 32);
            this.buttonPasteTag.Name = "buttonPasteTag";
            this.buttonPasteTag.Size = new System.Drawing.Size(110, 30);
            this.buttonPasteTag.Text = "Paste";
            this.buttonPasteTag.Click += new System.EventHandler(this.buttonPasteTag_Click);
            // 
            // dataGridViewTagTable
            // 
            this.dataGridViewTagTable.AllowUserToAddRows = false;
            this.dataGridViewTagTable.AllowUserToDeleteRows = false;
            this.dataGridViewTagTable.AllowUserToResizeRows = false;
            this.dataGridViewTagTable.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewTagTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTagTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TagNum,
            this.TagName,
            this.Type,
            this.Address});
            this.dataGridViewTagTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewTagTable.Name = "dataGridViewTagTable";
            this.dataGridViewTagTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewTagTable.Size = new System.Drawing.Size(300, 150);
            this.dataGridViewTagTable.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTagTable_CellEndEdit);
            this.dataGridViewTagTable.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewTagTable_CellMouseClick);
            // 
            // TagNum
            // 
            this.TagNum.HeaderText = "ID";
            this.TagNum.Name = "TagNum";
            this.TagNum.ReadOnly = true;
            this.TagNum.Width = 70;
            // 
            // TagName
            // 
            this.TagName.HeaderText = "Name";
            this.TagName.Name = "TagName";
            this.TagName.Width = 260;
            // 
            // Type
            // 
            this.Type.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Type.HeaderText = "Type";
            this.Type.Name = "Type";
            this.Type.Width = 120;
            // 
            // Address
            // 
            this.Address.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Address.HeaderText = "Group";
            this.Address.Name = "Address";
            this.Address.ReadOnly = true;
            // 
            // DevicesPage
            // 
            this.DevicesPage.Controls.Add(this.panelAddChainedTag);
            this.DevicesPage.Controls.Add(this.splitContainer12);
            this.DevicesPage.BackColor = System.Drawing.Color.Gainsboro;
            this.DevicesPage.Location = new System.Drawing.Point(4, 25);
            this.DevicesPage.Name = "DevicesPage";
            this.DevicesPage.Size = new System.Drawing.Size(1272, 685);
            this.DevicesPage.Text = "Devices";
            // 
            // panelAddChainedTag
            // 
            this.panelAddChainedTag.Controls.Add(this.labelNamePanelUnitProp);
            this.panelAddChainedTag.Controls.Add(this.label29);
            this.panelAddChainedTag.Controls.Add(this.treeViewChainedTag);
            this.panelAddChainedTag.Controls.Add(this.label30);
            this.panelAddChainedTag.Controls.Add(this.textBoxTGname);
            this.panelAddChainedTag.Controls.Add(this.label31);
            this.panelAddChainedTag.Controls.Add(this.textBoxRegN);
            this.panelAddChainedTag.Controls.Add(this.label37);
            this.panelAddChainedTag.Controls.Add(this.comboBoxIOType);
            this.panelAddChainedTag.Controls.Add(this.label27);
            this.panelAddChainedTag.Controls.Add(this.comboBoxRepresentType);
            this.panelAddChainedTag.Controls.Add(this.label38);
            this.panelAddChainedTag.Controls.Add(this.comboBoxMSBLSB);
            this.panelAddChainedTag.Controls.Add(this.label32);
            this.panelAddChainedTag.Controls.Add(this.textBoxMinValue);
            this.panelAddChainedTag.Controls.Add(this.label34);
            this.panelAddChainedTag.Controls.Add(this.textBoxMaxValue);
            this.panelAddChainedTag.Controls.Add(this.buttonEquals);
            this.panelAddChainedTag.Controls.Add(this.label35);
            this.panelAddChainedTag.Controls.Add(this.textBoxMinTagValue);
            this.panelAddChainedTag.Controls.Add(this.label36);
            this.panelAddChainedTag.Controls.Add(this.textBoxMaxTagValue);
            this.panelAddChainedTag.Controls.Add(this.buttonAddChainedT);
            this.panelAddChainedTag.Controls.Add(this.buttonCancelChainedTag);
            this.panelAddChainedTag.BackColor = System.Drawing.Color.Gainsboro;
            this.panelAddChainedTag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelAddChainedTag.Location = new System.Drawing.Point(300, 245);
            this.panelAddChainedTag.Name = "panelAddChainedTag";
            this.panelAddChainedTag.Size = new System.Drawing.Size(640, 354);
            this.panelAddChainedTag.Visible = false;
            // 
            // labelNamePanelUnitProp
            // 
            this.labelNamePanelUnitProp.AutoSize = true;
            this.labelNamePanelUnitProp.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelNamePanelUnitProp.Location = new System.Drawing.Point(10, 8);
            this.labelNamePanelUnitProp.Name = "labelNamePanelUnitProp";
            this.labelNamePanelUnitProp.Text = "Add chained Tag";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(10, 36);
            this.label29.Name = "label29";
            this.label29.Text = "Tags (double-click one):";
            // 
            // treeViewChainedTag
            // 
            this.treeViewChainedTag.Location = new System.Drawing.Point(10, 56);
            this.treeViewChainedTag.Name = "treeViewChainedTag";
            this.treeViewChainedTag.Size = new System.Drawing.Size(250, 230);
            this.treeViewChainedTag.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewChainedTag_NodeMouseDoubleClick);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(10, 298);
            this.label30.Name = "label30";
            this.label30.Text = "Tag:";
            // 
            // textBoxTGname
            // 
            this.textBoxTGname.Location = new System.Drawing.Point(50, 295);
            this.textBoxTGname.Name = "textBoxTGname";
            this.textBoxTGname.ReadOnly = true;
            this.textBoxTGname.Size = new System.Drawing.Size(210, 23);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(285, 39);
            this.label31.Name = "label31";
            this.label31.Text = "Register №:";
            // 
            // textBoxRegN
            // 
            this.textBoxRegN.Location = new System.Drawing.Point(420, 36);
            this.textBoxRegN.Name = "textBoxRegN";
            this.textBoxRegN.Size = new System.Drawing.Size(200, 23);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(285, 69);
            this.label37.Name = "label37";
            this.label37.Text = "IO type:";
            // 
            // comboBoxIOType
            // 
            this.comboBoxIOType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIOType.FormattingEnabled = true;
            this.comboBoxIOType.Items.AddRange(new object[] {
            "Input",
            "Output"});
            this.comboBoxIOType.Location = new System.Drawing.Point(420, 66);
            this.comboBoxIOType.Name = "comboBoxIOType";
            this.comboBoxIOType.Size = new System.Drawing.Size(200, 24);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(285, 99);
            this.label27.Name = "label27";
            this.label27.Text = "Representation:";
            // 
            // comboBoxRepresentType
            // 
            this.comboBoxRepresentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRepresentType.FormattingEnabled = true;
            this.comboBoxRepresentType.Items.AddRange(new object[] {
            "uint [16]",
            "int [16]",
            "bit [1]",
            "uint [32]",
            "int [32]",
            "float [32]"});
            this.comboBoxRepresentType.Location = new System.Drawing.Point(420, 96);
            this.comboBoxRepresentType.Name = "comboBoxRepresentType";
            this.comboBoxRepresentType.Size = new System.Drawing.Size(200, 24);
            this.comboBoxRepresentType.SelectedIndexChanged += new System.EventHandler(this.comboBoxRepresentType_SelectedIndexChanged);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(285, 129);
            this.label38.Name = "label38";
            this.label38.Text = "Byte order:";
            // 
            // comboBoxMSBLSB
            // 
            this.comboBoxMSBLSB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMSBLSB.FormattingEnabled = true;
            this.comboBoxMSBLSB.Items.AddRange(new object[] {
            "A:B",
            "B:A"});
            this.comboBoxMSBLSB.Location = new System.Drawing.Point(420, 126);
            this.comboBoxMSBLSB.Name = "comboBoxMSBLSB";
            this.comboBoxMSBLSB.Size = new System.Drawing.Size(200, 24);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(285, 159);
            this.label32.Name = "label32";
            this.label32.Text = "Raw min:";
            // 
            // textBoxMinValue
            // 
            this.textBoxMinValue.Location = new System.Drawing.Point(420, 156);
            this.textBoxMinValue.Name = "textBoxMinValue";
            this.textBoxMinValue.Size = new System.Drawing.Size(200, 23);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(285, 189);
            this.label34.Name = "label34";
            this.label34.Text = "Raw max:";
            // 
            // textBoxMaxValue
            // 
            this.textBoxMaxValue.Location = new System.Drawing.Point(420, 186);
            this.textBoxMaxValue.Name = "textBoxMaxValue";
            this.textBoxMaxValue.Size = new System.Drawing.Size(200, 23);
            // 
            // buttonEquals
            // 
            this.buttonEquals.Location = new System.Drawing.Point(420, 216);
            this.buttonEquals.Name = "buttonEquals";
            this.buttonEquals.Size = new System.Drawing.Size(200, 26);
            this.buttonEquals.Text = "Tag limits = raw limits";
            this.buttonEquals.Click += new System.EventHandler(this.buttonEquals_Click);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(285, 251);
            this.label35.Name = "label35";
            this.label35.Text = "Tag min:";
            // 
            // textBoxMinTagValue
            // 
            this.textBoxMinTagValue.Location = new System.Drawing.Point(420, 248);
            this.textBoxMinTagValue.Name = "textBoxMinTagValue";
            this.textBoxMinTagValue.Size = new System.Drawing.Size(200, 23);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(285, 281);
            this.label36.Name = "label36";
            this.label36.Text = "Tag max:";
            // 
            // textBoxMaxTagValue
            // 
            this.textBoxMaxTagValue.Location = new System.Drawing.Point(420, 278);
            this.textBoxMaxTagValue.Name = "textBoxMaxTagValue";
            this.textBoxMaxTagValue.Size = new System.Drawing.Size(200, 23);
            // 
            // buttonAddChainedT
            // 
            this.buttonAddChainedT.Location = new System.Drawing.Point(420, 312);
            this.buttonAddChainedT.Name = "buttonAddChainedT";
            this.buttonAddChainedT.Size = new System.Drawing.Size(97, 30);
            this.buttonAddChainedT.Text = "Add";
            this.buttonAddChainedT.Click += new System.EventHandler(this.buttonAddChainedT_Click);
            // 
            // buttonCancelChainedTag
            // 
            this.buttonCancelChainedTag.Location = new System.Drawing.Point(523, 312);
            this.buttonCancelChainedTag.Name = "buttonCancelChainedTag";
            this.buttonCancelChainedTag.Size = new System.Drawing.Size(97, 30);
            this.buttonCancelChainedTag.Text = "Close";
            this.buttonCancelChainedTag.Click += new System.EventHandler(this.buttonCancelChainedTag_Click);
            // 
            // splitContainer12
            // 
            this.splitContainer12.Panel1.Controls.Add(this.panel4);
            this.splitContainer12.Panel2.Controls.Add(this.panel5);
            this.splitContainer12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer12.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer12.Name = "splitContainer12";
            this.splitContainer12.Size = new System.Drawing.Size(1272, 685);
            this.splitContainer12.SplitterDistance = 270;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.splitContainer14);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(270, 685);
            // 
            // splitContainer14
            // 
            this.splitContainer14.Panel1.Controls.Add(this.label20);
            this.splitContainer14.Panel1.Controls.Add(this.buttonNewDevice);
            this.splitContainer14.Panel1.Controls.Add(this.buttonDeleteDevice);
            this.splitContainer14.Panel2.Controls.Add(this.tableLayoutPanelDevices);
            this.splitContainer14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer14.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer14.IsSplitterFixed = true;
            this.splitContainer14.Name = "splitContainer14";
            this.splitContainer14.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer14.Panel2.AutoScroll = true;
            this.splitContainer14.Size = new System.Drawing.Size(270, 685);
            this.splitContainer14.SplitterDistance = 70;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label20.Location = new System.Drawing.Point(6, 6);
            this.label20.Name = "label20";
            this.label20.Text = "Devices";
            // 
            // buttonNewDevice
            // 
            this.buttonNewDevice.Location = new System.Drawing.Point(6, 32);
            this.buttonNewDevice.Name = "buttonNewDevice";
            this.buttonNewDevice.Size = new System.Drawing.Size(124, 30);
            this.buttonNewDevice.Text = "New Device";
            this.buttonNewDevice.Click += new System.EventHandler(this.buttonNewDevice_Click);
            // 
            // buttonDeleteDevice
            // 
            this.buttonDeleteDevice.Location = new System.Drawing.Point(136, 32);
            this.buttonDeleteDevice.Name = "buttonDeleteDevice";
            this.buttonDeleteDevice.Size = new System.Drawing.Size(124, 30);
            this.buttonDeleteDevice.Text = "Delete Device";
            this.buttonDeleteDevice.Click += new System.EventHandler(this.buttonDeleteDevice_Click);
            // 
            // tableLayoutPanelDevices
            // 
            this.tableLayoutPanelDevices.AutoSize = true;
            this.tableLayoutPanelDevices.ColumnCount = 2;
            this.tableLayoutPanelDevices.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanelDevices.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelDevices.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelDevices.Name = "tableLayoutPanelDevices";
            this.tableLayoutPanelDevices.Size = new System.Drawing.Size(200, 10);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.splitContainer15);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(998, 685);
            // 
            // splitContainer15
            // 
            this.splitContainer15.Panel1.Controls.Add(this.label21);
            this.splitContainer15.Panel1.Controls.Add(this.label24);
            this.splitContainer15.Panel1.Controls.Add(this.textBoxDeviceName);
            this.splitContainer15.Panel1.Controls.Add(this.label23);
            this.splitContainer15.Panel1.Controls.Add(this.comboBoxProtocolType);
            this.splitContainer15.Panel1.Controls.Add(this.label26);
            this.splitContainer15.Panel1.Controls.Add(this.textBoxDeviceAddress);
            this.splitContainer15.Panel1.Controls.Add(this.label28);
            this.splitContainer15.Panel1.Controls.Add(this.textBoxPullInterval);
            this.splitContainer15.Panel1.Controls.Add(this.label25);
            this.splitContainer15.Panel1.Controls.Add(this.textBoxStartAddress);
            this.splitContainer15.Panel1.Controls.Add(this.label33);
            this.splitContainer15.Panel1.Controls.Add(this.comboBoxPullOnePack);
            this.splitContainer15.Panel1.Controls.Add(this.labelComPortRTU);
            this.splitContainer15.Panel1.Controls.Add(this.comboBoxComPortRTU);
            this.splitContainer15.Panel1.Controls.Add(this.labelBaudrateRTU);
            this.splitContainer15.Panel1.Controls.Add(this.textBoxBaudrateRTU);
            this.splitContainer15.Panel1.Controls.Add(this.labelRegistersN);
            this.splitContainer15.Panel1.Controls.Add(this.textBoxRegisters);
            this.splitContainer15.Panel1.Controls.Add(this.labelCommand);
            this.splitContainer15.Panel1.Controls.Add(this.comboBoxModbusCommand);
            this.splitContainer15.Panel1.Controls.Add(this.buttonAcceptDeviceProp);
            this.splitContainer15.Panel2.Controls.Add(this.panel6);
            this.splitContainer15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer15.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer15.Name = "splitContainer15";
            this.splitContainer15.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer15.Size = new System.Drawing.Size(998, 685);
            this.splitContainer15.SplitterDistance = 235;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label21.Location = new System.Drawing.Point(6, 6);
            this.label21.Name = "label21";
            this.label21.Text = "Device properties";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 39);
            this.label24.Name = "label24";
            this.label24.Text = "Device name:";
            // 
            // textBoxDeviceName
            // 
            this.textBoxDeviceName.Location = new System.Drawing.Point(160, 36);
            this.textBoxDeviceName.Name = "textBoxDeviceName";
            this.textBoxDeviceName.Size = new System.Drawing.Size(200, 23);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(390, 39);
            this.label23.Name = "label23";
            this.label23.Text = "Protocol:";
            // 
            // comboBoxProtocolType
            // 
            this.comboBoxProtocolType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProtocolType.FormattingEnabled = true;
            this.comboBoxProtocolType.Items.AddRange(new object[] {
            "Modbus RTU",
            "Modbus TCP"});
            this.comboBoxProtocolType.Location = new System.Drawing.Point(550, 36);
            this.comboBoxProtocolType.Name = "comboBoxProtocolType";
            this.comboBoxProtocolType.Size = new System.Drawing.Size(200, 24);
            this.comboBoxProtocolType.SelectedIndexChanged += new System.EventHandler(this.comboBoxProtocolType_SelectedIndexChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(6, 71);
            this.label26.Name = "label26";
            this.label26.Text = "Address (ID / IP):";
            // 
            // textBoxDeviceAddress
            // 
            this.textBoxDeviceAddress.Location = new System.Drawing.Point(160, 68);
            this.textBoxDeviceAddress.Name = "textBoxDeviceAddress";
            this.textBoxDeviceAddress.Size = new System.Drawing.Size(200, 23);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(390, 71);
            this.label28.Name = "label28";
            this.label28.Text = "Poll interval, ms:";
            // 
            // textBoxPullInterval
            // 
            this.textBoxPullInterval.Location = new System.Drawing.Point(550, 68);
            this.textBoxPullInterval.Name = "textBoxPullInterval";
            this.textBoxPullInterval.Size = new System.Drawing.Size(200, 23);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 103);
            this.label25.Name = "label25";
            this.label25.Text = "Start address:";
            // 
            // textBoxStartAddress
            // 
            this.textBoxStartAddress.Location = new System.Drawing.Point(160, 100);
            this.textBoxStartAddress.Name = "textBoxStartAddress";
            this.textBoxStartAddress.Size = new System.Drawing.Size(200, 23);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(390, 103);
            this.label33.Name = "label33";
            this.label33.Text = "Poll in one pack:";
            // 
            // comboBoxPullOnePack
            // 
            this.comboBoxPullOnePack.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPullOnePack.FormattingEnabled = true;
            this.comboBoxPullOnePack.Items.AddRange(new object[] {
            "No",
            "Yes"});
            this.comboBoxPullOnePack.Location = new System.Drawing.Point(550, 100);
            this.comboBoxPullOnePack.Name = "comboBoxPullOnePack";
            this.comboBoxPullOnePack.Size = new System.Drawing.Size(200, 24);
            this.comboBoxPullOnePack.SelectedIndexChanged += new System.EventHandler(this.comboBoxPullOnePack_SelectedIndexChanged);
            // 
            // labelComPortRTU
            // 
            this.labelComPortRTU.AutoSize = true;
            this.labelComPortRTU.Location = new System.Drawing.Point(6, 135);
            this.labelComPortRTU.Name = "labelComPortRTU";
            this.labelComPortRTU.Text = "COM port:";
            // 
            // comboBoxComPortRTU
            // 
            this.comboBoxComPortRTU.FormattingEnabled = true;
            this.comboBoxComPortRTU.Location = new System.Drawing.Point(160, 132);
            this.comboBoxComPortRTU.Name = "comboBoxComPortRTU";
            this.comboBoxComPortRTU.Size = new System.Drawing.Size(200, 24);
            this.comboBoxComPortRTU.MouseClick += new System.Windows.Forms.MouseEventHandler(this.comboBoxComPortRTU_MouseClick);
            // 
            // labelBaudrateRTU
            // 
            this.labelBaudrateRTU.AutoSize = true;
            this.labelBaudrateRTU.Location = new System.Drawing.Point(390, 135);
            this.labelBaudrateRTU.Name = "labelBaudrateRTU";
            this.labelBaudrateRTU.Text = "Baudrate:";
            // 
            // textBoxBaudrateRTU
            // 
            this.textBoxBaudrateRTU.Location = new System.Drawing.Point(550, 132);
            this.textBoxBaudrateRTU.Name = "textBoxBaudrateRTU";
            this.textBoxBaudrateRTU.Size = new System.Drawing.Size(200, 23);
            // 
            // labelRegistersN
            // 
            this.labelRegistersN.AutoSize = true;
            this.labelRegistersN.Location = new System.Drawing.Point(6, 167);
            this.labelRegistersN.Name = "labelRegistersN";
            this.labelRegistersN.Text = "Registers in pack:";
            // 
            // textBoxRegisters
            // 
            this.textBoxRegisters.Location = new System.Drawing.Point(160, 164);
            this.textBoxRegisters.Name = "textBoxRegisters";
            this.textBoxRegisters.Size = new System.Drawing.Size(200, 23);
            // 
            // labelCommand
            // 
            this.labelCommand.AutoSize = true;
            this.labelCommand.Location = new System.Drawing.Point(390, 167);
            this.labelCommand.Name = "labelCommand";
            this.labelCommand.Text = "Command:";
            // 
            // comboBoxModbusCommand
            // 
            this.comboBoxModbusCommand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModbusCommand.FormattingEnabled = true;
            this.comboBoxModbusCommand.Items.AddRange(new object[] {
            "(0x01) Read Coil Status",
            "(0x02) Read Input Status",
            "(0x03) Read Holding Registers",
            "(0x04) Read Input Registers",
            "(0x05) Write Single Coil",
            "(0x06) Write Single Register",
            "(0x0F) Write Multiple Coils",
            "(0x10) Write Multiple Registers"});
            this.comboBoxModbusCommand.Location = new System.Drawing.Point(550, 164);
            this.comboBoxModbusCommand.Name = "comboBoxModbusCommand";
            this.comboBoxModbusCommand.Size = new System.Drawing.Size(260, 24);
            this.comboBoxModbusCommand.SelectedIndexChanged += new System.EventHandler(this.comboBoxModbusCommand_SelectedIndexChanged);
            // 
            // buttonAcceptDeviceProp
            // 
            this.buttonAcceptDeviceProp.Enabled = false;
            this.buttonAcceptDeviceProp.Location = new System.Drawing.Point(160, 198);
            this.buttonAcceptDeviceProp.Name = "buttonAcceptDeviceProp";
            this.buttonAcceptDeviceProp.Size = new System.Drawing.Size(200, 30);
            this.buttonAcceptDeviceProp.Text = "Accept";
            this.buttonAcceptDeviceProp.Click += new System.EventHandler(this.buttonAcceptDeviceProp_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.splitContainer16);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(998, 446);
            // 
            // splitContainer16
            // 
            this.splitContainer16.Panel1.Controls.Add(this.buttonAddChainedTag);
            this.splitContainer16.Panel1.Controls.Add(this.buttonEditChainedTag);
            this.splitContainer16.Panel1.Controls.Add(this.buttonDeleteChainTag);
            this.splitContainer16.Panel2.Controls.Add(this.dataGridViewChainedTags);
            this.splitContainer16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer16.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer16.IsSplitterFixed = true;
            this.splitContainer16.Name = "splitContainer16";
            this.splitContainer16.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer16.Size = new System.Drawing.Size(998, 446);
            this.splitContainer16.SplitterDistance = 42;
            // 
            // buttonAddChainedTag
            // 
            this.buttonAddChainedTag.Enabled = false;
            this.buttonAddChainedTag.Location = new System.Drawing.Point(6, 6);
            this.buttonAddChainedTag.Name = "buttonAddChainedTag";
            this.buttonAddChainedTag.Size = new System.Drawing.Size(150, 30);
            this.buttonAddChainedTag.Text = "Add chained tag";
            this.buttonAddChainedTag.Click += new System.EventHandler(this.buttonAddChainedTag_Click);
            // 
            // buttonEditChainedTag
            // 
            this.buttonEditChainedTag.Enabled = false;
            this.buttonEditChainedTag.Location = new System.Drawing.Point(162, 6);
            this.buttonEditChainedTag.Name = "buttonEditChainedTag";
            this.buttonEditChainedTag.Size = new System.Drawing.Size(150, 30);
            this.buttonEditChainedTag.Text = "Edit";
            this.buttonEditChainedTag.Click += new System.EventHandler(this.buttonEditChainedTag_Click);
            // 
            // buttonDeleteChainTag
            // 
            this.buttonDeleteChainTag.Enabled = false;
            this.buttonDeleteChainTag.Location = new System.Drawing.Point(318, 6);
            this.buttonDeleteChainTag.Name = "buttonDeleteChainTag";
            this.buttonDeleteChainTag.Size = new System.Drawing.Size(150, 30);
            this.buttonDeleteChainTag.Text = "Delete";
            this.buttonDeleteChainTag.Click += new System.EventHandler(this.buttonDeleteChainTag_Click);
            // 
            // dataGridViewChainedTags
            // 
            this.dataGridViewChainedTags.AllowUserToAddRows = false;
            this.dataGridViewChainedTags.AllowUserToDeleteRows = false;
            this.dataGridViewChainedTags.AllowUserToResizeRows = false;
            this.dataGridViewChainedTags.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewChainedTags.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewChainedTags.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.ColumnTagType,
            this.ColumnShift,
            this.Column6,
            this.Column7,
            this.Column4,
            this.Column3,
            this.Column2,
            this.Column8,
            this.Column9});
            this.dataGridViewChainedTags.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewChainedTags.MultiSelect = false;
            this.dataGridViewChainedTags.Name = "dataGridViewChainedTags";
            this.dataGridViewChainedTags.ReadOnly = true;
            this.dataGridViewChainedTags.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewChainedTags.Size = new System.Drawing.Size(300, 150);
            this.dataGridViewChainedTags.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewChainedTags_CellEndEdit);
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "ID";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn5.Width = 50;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "Tag name";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn6.Width = 140;
            // 
            // ColumnTagType
            // 
            this.ColumnTagType.HeaderText = "Tag type";
            this.ColumnTagType.Name = "ColumnTagType";
            this.ColumnTagType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnTagType.Width = 80;
            // 
            // ColumnShift
            // 
            this.ColumnShift.HeaderText = "Register";
            this.ColumnShift.Name = "ColumnShift";
            this.ColumnShift.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnShift.Width = 70;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Representation";
            this.Column6.Name = "Column6";
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column6.Width = 110;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "IO type";
            this.Column7.Name = "Column7";
            this.Column7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column7.Width = 70;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Byte order";
            this.Column4.Name = "Column4";
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column4.Width = 85;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Raw min";
            this.Column3.Name = "Column3";
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width = 80;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Raw max";
            this.Column2.Name = "Column2";
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width = 80;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Tag min";
            this.Column8.Name = "Column8";
            this.Column8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column8.Width = 80;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Tag max";
            this.Column9.Name = "Column9";
            this.Column9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column9.Width = 80;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.splitContainer8);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 776);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1280, 24);
            // 
            // splitContainer8
            // 
            this.splitContainer8.Panel1.Controls.Add(this.labelReady);
            this.splitContainer8.Panel1.Controls.Add(this.labelProcess);
            this.splitContainer8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer8.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer8.IsSplitterFixed = true;
            this.splitContainer8.Name = "splitContainer8";
            this.splitContainer8.Size = new System.Drawing.Size(1060, 24);
            this.splitContainer8.SplitterDistance = 756;
            // 
            // labelReady
            // 
            this.labelReady.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelReady.Location = new System.Drawing.Point(70, 0);
            this.labelReady.Name = "labelReady";
            this.labelReady.Size = new System.Drawing.Size(686, 24);
            this.labelReady.Text = "Ready";
            this.labelReady.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelReady.Click += new System.EventHandler(this.labelReady_Click);
            // 
            // labelProcess
            // 
            this.labelProcess.AutoSize = true;
            this.labelProcess.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelProcess.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelProcess.Name = "labelProcess";
            this.labelProcess.Text = "Action[0]:";
            this.labelProcess.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelProcess.Click += new System.EventHandler(this.labelProcess_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.labelMouseX);
            this.panel3.Controls.Add(this.labelMouseX_Amount);
            this.panel3.Controls.Add(this.labelMouseY);
            this.panel3.Controls.Add(this.labelMouseY_Amount);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(1060, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(220, 24);
            // 
            // labelMouseX
            // 
            this.labelMouseX.AutoSize = true;
            this.labelMouseX.Location = new System.Drawing.Point(6, 4);
            this.labelMouseX.Name = "labelMouseX";
            this.labelMouseX.Text = "X:";
            // 
            // labelMouseX_Amount
            // 
            this.labelMouseX_Amount.AutoSize = true;
            this.labelMouseX_Amount.Location = new System.Drawing.Point(28, 4);
            this.labelMouseX_Amount.Name = "labelMouseX_Amount";
            this.labelMouseX_Amount.Text = "0";
            // 
            // labelMouseY
            // 
            this.labelMouseY.AutoSize = true;
            this.labelMouseY.Location = new System.Drawing.Point(100, 4);
            this.labelMouseY.Name = "labelMouseY";
            this.labelMouseY.Text = "Y:";
            // 
            // labelMouseY_Amount
            // 
            this.labelMouseY_Amount.AutoSize = true;
            this.labelMouseY_Amount.Location = new System.Drawing.Point(122, 4);
            this.labelMouseY_Amount.Name = "labelMouseY_Amount";
            this.labelMouseY_Amount.Text = "0";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonOpen);
            this.panel1.Controls.Add(this.buttonSave);
            this.panel1.Controls.Add(this.buttonSaveAs);
            this.panel1.Controls.Add(this.buttonUndo);
            this.panel1.Controls.Add(this.buttonRedo);
            this.panel1.Controls.Add(this.buttonCopy);
            this.panel1.Controls.Add(this.buttonPaste);
            this.panel1.Controls.Add(this.buttonDelete);
            this.panel1.Controls.Add(this.buttonGrid);
            this.panel1.Controls.Add(this.buttonSettings);
            this.panel1.Controls.Add(this.comboBoxScreenScale);
            this.panel1.Controls.Add(this.comboBoxSelectedObject);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1280, 38);
            // 
            // buttonOpen
            // 
            this.buttonOpen.Location = new System.Drawing.Point(6, 5);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(70, 28);
            this.buttonOpen.Text = "Open";
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(80, 5);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(70, 28);
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonSaveAs
            // 
            this.buttonSaveAs.Location = new System.Drawing.Point(154, 5);
            this.buttonSaveAs.Name = "buttonSaveAs";
            this.buttonSaveAs.Size = new System.Drawing.Size(80, 28);
            this.buttonSaveAs.Text = "Save As";
            this.buttonSaveAs.Click += new System.EventHandler(this.buttonSaveAs_Click);
            // 
            // buttonUndo
            // 
            this.buttonUndo.Enabled = false;
            this.buttonUndo.Location = new System.Drawing.Point(244, 5);
            this.buttonUndo.Name = "buttonUndo";
            this.buttonUndo.Size = new System.Drawing.Size(70, 28);
            this.buttonUndo.Text = "Undo";
            this.buttonUndo.Click += new System.EventHandler(this.buttonUndo_Click);
            // 
            // buttonRedo
            // 
            this.buttonRedo.Enabled = false;
            this.buttonRedo.Location = new System.Drawing.Point(318, 5);
            this.buttonRedo.Name = "buttonRedo";
            this.buttonRedo.Size = new System.Drawing.Size(70, 28);
            this.buttonRedo.Text = "Redo";
            this.buttonRedo.Click += new System.EventHandler(this.buttonRedo_Click);
            // 
            // buttonCopy
            // 
            this.buttonCopy.Enabled = false;
            this.buttonCopy.Location = new System.Drawing.Point(398, 5);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(70, 28);
            this.buttonCopy.Text = "Copy";
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonPaste
            // 
            this.buttonPaste.Enabled = false;
            this.buttonPaste.Location = new System.Drawing.Point(472, 5);
            this.buttonPaste.Name = "buttonPaste";
            this.buttonPaste.Size = new System.Drawing.Size(70, 28);
            this.buttonPaste.Text = "Paste";
            this.buttonPaste.Click += new System.EventHandler(this.buttonPaste_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(546, 5);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(70, 28);
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonGrid
            // 
            this.buttonGrid.Location = new System.Drawing.Point(626, 5);
            this.buttonGrid.Name = "buttonGrid";
            this.buttonGrid.Size = new System.Drawing.Size(95, 28);
            this.buttonGrid.Text = "Show Grid";
            this.buttonGrid.Click += new System.EventHandler(this.buttonGrid_Click);
            // 
            // buttonSettings
            // 
            this.buttonSettings.Location = new System.Drawing.Point(725, 5);
            this.buttonSettings.Name = "buttonSettings";
            this.buttonSettings.Size = new System.Drawing.Size(85, 28);
            this.buttonSettings.Text = "Settings";
            this.buttonSettings.Click += new System.EventHandler(this.buttonSettings_Click);
            // 
            // comboBoxScreenScale
            // 
            this.comboBoxScreenScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxScreenScale.FormattingEnabled = true;
            this.comboBoxScreenScale.Items.AddRange(new object[] {
            "25%",
            "50%",
            "75%",
            "100%",
            "125%",
            "150%",
            "200%",
            "300%"});
            this.comboBoxScreenScale.Location = new System.Drawing.Point(820, 7);
            this.comboBoxScreenScale.Name = "comboBoxScreenScale";
            this.comboBoxScreenScale.Size = new System.Drawing.Size(80, 24);
            this.comboBoxScreenScale.SelectedIndexChanged += new System.EventHandler(this.comboBoxScreenScale_SelectedIndexChanged);
            // 
            // comboBoxSelectedObject
            // 
            this.comboBoxSelectedObject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSelectedObject.FormattingEnabled = true;
            this.comboBoxSelectedObject.Location = new System.Drawing.Point(910, 7);
            this.comboBoxSelectedObject.Name = "comboBoxSelectedObject";
            this.comboBoxSelectedObject.Size = new System.Drawing.Size(320, 24);
            this.comboBoxSelectedObject.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectedObject_SelectedIndexChanged);
            this.comboBoxSelectedObject.MouseClick += new System.Windows.Forms.MouseEventHandler(this.comboBoxSelectedObject_MouseClick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ProjectToolStripMenuItem,
            this.EditToolStripMenuItem,
            this.ViewStripMenuItem,
            this.toolStripMenuSettings,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1280, 24);
            // 
            // ProjectToolStripMenuItem
            // 
            this.ProjectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenToolStripMenuItem,
            this.SaveToolStripMenuItem,
            this.SaveAsToolStripMenuItem,
            this.CloseToolStripMenuItem});
            this.ProjectToolStripMenuItem.Name = "ProjectToolStripMenuItem";
            this.ProjectToolStripMenuItem.Text = "Project";
            // 
            // OpenToolStripMenuItem
            // 
            this.OpenToolStripMenuItem.Name = "OpenToolStripMenuItem";
            this.OpenToolStripMenuItem.Text = "Open...";
            // 
            // SaveToolStripMenuItem
            // 
            this.SaveToolStripMenuItem.Name = "SaveToolStripMenuItem";
            this.SaveToolStripMenuItem.Text = "Save";
            // 
            // SaveAsToolStripMenuItem
            // 
            this.SaveAsToolStripMenuItem.Name = "SaveAsToolStripMenuItem";
            this.SaveAsToolStripMenuItem.Text = "Save As...";
            // 
            // CloseToolStripMenuItem
            // 
            this.CloseToolStripMenuItem.Name = "CloseToolStripMenuItem";
            this.CloseToolStripMenuItem.Text = "Close";
            this.CloseToolStripMenuItem.Click += new System.EventHandler(this.CloseToolStripMenuItem_Click);
            // 
            // EditToolStripMenuItem
            // 
            this.EditToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UndoToolStripMenuItem,
            this.RedoToolStripMenuItem,
            this.CutToolStripMenuItem,
            this.CopyToolStripMenuItem,
            this.PasteToolStripMenuItem,
            this.DeleteToolStripMenuItem});
            this.EditToolStripMenuItem.Name = "EditToolStripMenuItem";
            this.EditToolStripMenuItem.Text = "Edit";
            // 
            // UndoToolStripMenuItem
            // 
            this.UndoToolStripMenuItem.Name = "UndoToolStripMenuItem";
            this.UndoToolStripMenuItem.Text = "Undo";
            // 
            // RedoToolStripMenuItem
            // 
            this.RedoToolStripMenuItem.Name = "RedoToolStripMenuItem";
            this.RedoToolStripMenuItem.Text = "Redo";
            // 
            // CutToolStripMenuItem
            // 
            this.CutToolStripMenuItem.Name = "CutToolStripMenuItem";
            this.CutToolStripMenuItem.Text = "Cut";
            // 
            // CopyToolStripMenuItem
            // 
            this.CopyToolStripMenuItem.Name = "CopyToolStripMenuItem";
            this.CopyToolStripMenuItem.Text = "Copy";
            // 
            // PasteToolStripMenuItem
            // 
            this.PasteToolStripMenuItem.Name = "PasteToolStripMenuItem";
            this.PasteToolStripMenuItem.Text = "Paste";
            // 
            // DeleteToolStripMenuItem
            // 
            this.DeleteToolStripMenuItem.Name = "DeleteToolStripMenuItem";
            this.DeleteToolStripMenuItem.Text = "Delete";
            // 
            // ViewStripMenuItem
            // 
            this.ViewStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GridVisibleStripMenuItem,
            this.scaToolStripMenuItem,
            this.screenScaleToolStripMenuItem});
            this.ViewStripMenuItem.Name = "ViewStripMenuItem";
            this.ViewStripMenuItem.Text = "View";
            // 
            // GridVisibleStripMenuItem
            // 
            this.GridVisibleStripMenuItem.Name = "GridVisibleStripMenuItem";
            this.GridVisibleStripMenuItem.Text = "Show Grid";
            // 
            // scaToolStripMenuItem
            // 
            this.scaToolStripMenuItem.Name = "scaToolStripMenuItem";
            this.scaToolStripMenuItem.Text = "Zoom In";
            this.scaToolStripMenuItem.Click += new System.EventHandler(this.scaToolStripMenuItem_Click);
            // 
            // screenScaleToolStripMenuItem
            // 
            this.screenScaleToolStripMenuItem.Name = "screenScaleToolStripMenuItem";
            this.screenScaleToolStripMenuItem.Text = "Zoom Out";
            this.screenScaleToolStripMenuItem.Click += new System.EventHandler(this.screenScaleToolStripMenuItem_Click);
            // 
            // toolStripMenuSettings
            // 
            this.toolStripMenuSettings.Name = "toolStripMenuSettings";
            this.toolStripMenuSettings.Text = "Settings";
            this.toolStripMenuSettings.Click += new System.EventHandler(this.toolStripMenuSettings_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutASCADAToolStripMenuItem});
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "Help";
            // 
            // aboutASCADAToolStripMenuItem
            // 
            this.aboutASCADAToolStripMenuItem.Name = "aboutASCADAToolStripMenuItem";
            this.aboutASCADAToolStripMenuItem.Text = "About ASCADA";
            this.aboutASCADAToolStripMenuItem.Click += new System.EventHandler(this.aboutASCADAToolStripMenuItem_Click);
            // 
            // ProjectStripMenuItem
            // 
            this.ProjectStripMenuItem.Name = "ProjectStripMenuItem";
            this.ProjectStripMenuItem.Text = "Project";
            // 
            // OpenStripMenuItem
            // 
            this.OpenStripMenuItem.Name = "OpenStripMenuItem";
            this.OpenStripMenuItem.Text = "Open";
            // 
            // SaveStripMenuItem
            // 
            this.SaveStripMenuItem.Name = "SaveStripMenuItem";
            this.SaveStripMenuItem.Text = "Save";
            // 
            // SaveAsStripMenuItem
            // 
            this.SaveAsStripMenuItem.Name = "SaveAsStripMenuItem";
            this.SaveAsStripMenuItem.Text = "Save As";
            // 
            // CloseStripMenuItem
            // 
            this.CloseStripMenuItem.Name = "CloseStripMenuItem";
            this.CloseStripMenuItem.Text = "Close";
            // 
            // EditStripMenuItem
            // 
            this.EditStripMenuItem.Name = "EditStripMenuItem";
            this.EditStripMenuItem.Text = "Edit";
            // 
            // UndoStripMenuItem
            // 
            this.UndoStripMenuItem.Name = "UndoStripMenuItem";
            this.UndoStripMenuItem.Text = "Undo";
            // 
            // RedoStripMenuItem
            // 
            this.RedoStripMenuItem.Name = "RedoStripMenuItem";
            this.RedoStripMenuItem.Text = "Redo";
            // 
            // CutStripMenuItem
            // 
            this.CutStripMenuItem.Name = "CutStripMenuItem";
            this.CutStripMenuItem.Text = "Cut";
            // 
            // CopyStripMenuItem
            // 
            this.CopyStripMenuItem.Name = "CopyStripMenuItem";
            this.CopyStripMenuItem.Text = "Copy";
            // 
            // PasteStripMenuItem
            // 
            this.PasteStripMenuItem.Name = "PasteStripMenuItem";
            this.PasteStripMenuItem.Text = "Paste";
            // 
            // DeleteStripMenuItem
            // 
            this.DeleteStripMenuItem.Name = "DeleteStripMenuItem";
            this.DeleteStripMenuItem.Text = "Delete";
            // 
            // ObjectStripMenuItem
            // 
            this.ObjectStripMenuItem.Name = "ObjectStripMenuItem";
            this.ObjectStripMenuItem.Text = "Object";
            // 
            // timerSysTick
            // 
            this.timerSysTick.Interval = 100;
            this.timerSysTick.Tick += new System.EventHandler(this.timerSysTick_Tick);
            // 
            // EditorForm
            // 
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(1024, 700);
            this.Name = "EditorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ASCADA - Editor";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.EditorForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewScreenSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFaceplateSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTagTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewChainedTags)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.splitContainer8.ResumeLayout(false);
            this.splitContainer8.PerformLayout();
            this.splitContainer8.Panel1.ResumeLayout(false);
            this.splitContainer8.Panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.splitContainer16.ResumeLayout(false);
            this.splitContainer16.PerformLayout();
            this.splitContainer16.Panel2.ResumeLayout(false);
            this.splitContainer16.Panel2.PerformLayout();
            this.splitContainer16.Panel1.ResumeLayout(false);
            this.splitContainer16.Panel1.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.splitContainer15.ResumeLayout(false);
            this.splitContainer15.PerformLayout();
            this.splitContainer15.Panel2.ResumeLayout(false);
            this.splitContainer15.Panel2.PerformLayout();
            this.splitContainer15.Panel1.ResumeLayout(false);
            this.splitContainer15.Panel1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.splitContainer14.ResumeLayout(false);
            this.splitContainer14.PerformLayout();
            this.splitContainer14.Panel2.ResumeLayout(false);
            this.splitContainer14.Panel2.PerformLayout();
            this.splitContainer14.Panel1.ResumeLayout(false);
            this.splitContainer14.Panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.splitContainer12.ResumeLayout(false);
            this.splitContainer12.PerformLayout();
            this.splitContainer12.Panel2.ResumeLayout(false);
            this.splitContainer12.Panel2.PerformLayout();
            this.splitContainer12.Panel1.ResumeLayout(false);
            this.splitContainer12.Panel1.PerformLayout();
            this.panelAddChainedTag.ResumeLayout(false);
            this.panelAddChainedTag.PerformLayout();
            this.DevicesPage.ResumeLayout(false);
            this.DevicesPage.PerformLayout();
            this.splitContainer11.ResumeLayout(false);
            this.splitContainer11.PerformLayout();
            this.splitContainer11.Panel2.ResumeLayout(false);
            this.splitContainer11.Panel2.PerformLayout();
            this.splitContainer11.Panel1.ResumeLayout(false);
            this.splitContainer11.Panel1.PerformLayout();
            this.panelTagTable.ResumeLayout(false);
            this.panelTagTable.PerformLayout();
            this.splitContainer13.ResumeLayout(false);
            this.splitContainer13.PerformLayout();
            this.splitContainer13.Panel2.ResumeLayout(false);
            this.splitContainer13.Panel2.PerformLayout();
            this.splitContainer13.Panel1.ResumeLayout(false);
            this.splitContainer13.Panel1.PerformLayout();
            this.panelTagGroup.ResumeLayout(false);
            this.panelTagGroup.PerformLayout();
            this.splitContainer10.ResumeLayout(false);
            this.splitContainer10.PerformLayout();
            this.splitContainer10.Panel2.ResumeLayout(false);
            this.splitContainer10.Panel2.PerformLayout();
            this.splitContainer10.Panel1.ResumeLayout(false);
            this.splitContainer10.Panel1.PerformLayout();
            this.TagsPage.ResumeLayout(false);
            this.TagsPage.PerformLayout();
            this.panelProjectComment.ResumeLayout(false);
            this.panelProjectComment.PerformLayout();
            this.panelSelectTag.ResumeLayout(false);
            this.panelSelectTag.PerformLayout();
            this.splitContainer6.ResumeLayout(false);
            this.splitContainer6.PerformLayout();
            this.splitContainer6.Panel2.ResumeLayout(false);
            this.splitContainer6.Panel2.PerformLayout();
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel1.PerformLayout();
            this.panelObjectProperty.ResumeLayout(false);
            this.panelObjectProperty.PerformLayout();
            this.splitContainer5.ResumeLayout(false);
            this.splitContainer5.PerformLayout();
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.Panel2.PerformLayout();
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel1.PerformLayout();
            this.panelFaceplateProperty.ResumeLayout(false);
            this.panelFaceplateProperty.PerformLayout();
            this.panelScreenProperty.ResumeLayout(false);
            this.panelScreenProperty.PerformLayout();
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer4.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.Panel2.PerformLayout();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.panelPropertyChanger.ResumeLayout(false);
            this.panelPropertyChanger.PerformLayout();
            this.panelNewFaceplate.ResumeLayout(false);
            this.panelNewFaceplate.PerformLayout();
            this.panelNewScreen.ResumeLayout(false);
            this.panelNewScreen.PerformLayout();
            this.panelProjectPage.ResumeLayout(false);
            this.panelProjectPage.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer2.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.panelFaceplate.ResumeLayout(false);
            this.panelFaceplate.PerformLayout();
            this.tabPageFaceplateObjSelector.ResumeLayout(false);
            this.tabPageFaceplateObjSelector.PerformLayout();
            this.tabPageComponentObjSelector.ResumeLayout(false);
            this.tabPageComponentObjSelector.PerformLayout();
            this.tabPageStaticObjSelector.ResumeLayout(false);
            this.tabPageStaticObjSelector.PerformLayout();
            this.tabPageDynamicObjSelector.ResumeLayout(false);
            this.tabPageDynamicObjSelector.PerformLayout();
            this.tabControlSelector.ResumeLayout(false);
            this.tabControlSelector.PerformLayout();
            this.splitContainer9.ResumeLayout(false);
            this.splitContainer9.PerformLayout();
            this.splitContainer9.Panel2.ResumeLayout(false);
            this.splitContainer9.Panel2.PerformLayout();
            this.splitContainer9.Panel1.ResumeLayout(false);
            this.splitContainer9.Panel1.PerformLayout();
            this.splitContainer19.ResumeLayout(false);
            this.splitContainer19.PerformLayout();
            this.splitContainer19.Panel2.ResumeLayout(false);
            this.splitContainer19.Panel2.PerformLayout();
            this.splitContainer19.Panel1.ResumeLayout(false);
            this.splitContainer19.Panel1.PerformLayout();
            this.panelScreenSelector.ResumeLayout(false);
            this.panelScreenSelector.PerformLayout();
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer3.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.ScreenEditPage.ResumeLayout(false);
            this.ScreenEditPage.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabControl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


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
                DashObjKeyDownMove("Up");
            }
            if (e.KeyCode == Keys.S)
            {
                DashObjKeyDownMove("Down");
            }
            if (e.KeyCode == Keys.A)
            {
                DashObjKeyDownMove("Left");
            }
            if (e.KeyCode == Keys.D)
            {
                DashObjKeyDownMove("Right");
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
            SelectorDataInit();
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
            localPen.Dispose(); localBrush.Dispose();

            DashObjSelectIntoBorder(new Point(x1,y1),new Point(x2,y2));
        }
        private Color InverseColor(Color PrevColor,int Alpha)
        {
            Color Inverted = Color.Black;
            byte R = PrevColor.R;
            byte G = PrevColor.G;
            byte B = PrevColor.B;
            Inverted = Color.FromArgb(Alpha, 255 - R, 255 - G, 255 - B);
            return Inverted;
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
                localDialog.Dispose();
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
