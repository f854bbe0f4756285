/*
 * Sets up the main window of a desktop tool that monitors and configures a pair of radios over a
 * serial or TCP link. The constructor does every setup step in order: it builds the controls,
 * fills the connection pickers (mode, serial port, baud rate) and applies the first selection,
 * hosts the production-test form in a tab page, and points both maps at a tile provider. It then
 * creates two one-shot timers, builds the window title, fills the device-configuration pickers,
 * loads the saved TCP defaults and binds the hop-table and mask-override lists to their grids.
 * Last, it puts the local and remote display data through the timeout routine and raises
 * initializationComplete.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.Win32;

using Gdl90;
using Gdl90.SkyLink;

using CsvHelper;
using CsvHelper.Configuration;
using Newtonsoft.Json;
using System.Reflection.Emit;
using GMap.NET.MapProviders;
using static System.Net.Mime.MediaTypeNames;
using SharpKml;
using SharpKml.Base;
using SharpKml.Dom;
using System.Timers;
using static SkyLinkApp.MaskElement;
using static SkyLinkApp.SkyLinkApp;
using System.Net.Sockets;

namespace SkyLinkApp
{
    public partial class SkyLinkApp : Form
    {
        const byte NMEA_MAX_LENGTH = 90;    // Max possible length of NMEA sentence according to standard = 79, but we'll give ourselves some extra room (and boundary)

        /// <summary>
        /// The GDL90 receiver is declared but not created in this constructor, so it stays null
        /// until some other code assigns it.
        /// </summary>
        Gdl90.Receiver gdl90Receiver;
        /// <summary>
        /// The constructor sets this to null at its end, so no packets are forwarded to Wireshark
        /// until some other code creates a sender.
        /// </summary>
        Wireshark.WiresharkSender wiresharkSender;

        bool hiddenMode = false; //hide advanced controls if false
        public bool routeEnvelope = true;
        /// <summary>
        /// One-shot (AutoReset false) with a 1000 ms interval, so each Start gives exactly one
        /// Elapsed call. No SynchronizingObject is set here, so Elapsed runs on a thread-pool
        /// thread, not the UI thread.
        /// </summary>
        private System.Timers.Timer dataTimeoutTimer;
        /// <summary>
        /// Set up the same way as dataTimeoutTimer (one-shot, 1000 ms), but Elapsed goes to
        /// comDataChangedTimer_Tick.
        /// </summary>
        private System.Timers.Timer comDataChangedTimer;
        /// <summary>
        /// The BindingList is the grid's DataSource, so rows added to or removed from this list
        /// show up in hoppingTableGridView without a manual refresh.
        /// </summary>
        private BindingList<HopElement> hopTable;
        /// <summary>
        /// Backs maskOverrideGridView in the same way as hopTable backs the hopping grid.
        /// </summary>
        private BindingList<MaskElement> maskOverrideTable;
        /// <summary>
        /// One shared list of strings for the connection baud-rate picker and for the GPS and
        /// control-port pickers. The constructor looks up "115200" in it, which is index 7, so
        /// moving or removing that entry changes the default selection.
        /// </summary>
        readonly string[] baudRates = { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" };
        public string inputFilename;
        public string deviceConfigFilename;
        /// <summary>
        /// The constructor sets this back to 0 along with indexMaskedHopCfgDataTx.
        /// </summary>
        public byte indexMaskedHopCfgDataRx = 0;
        public byte indexMaskedHopCfgDataTx = 0;
        private bool updateIPFromReceivedSrcIP = false;
        /// <summary>
        /// The connection state starts as TCP, with the port and address below held as plain
        /// strings rather than parsed values.
        /// </summary>
        private COM_MODE currentReceiverType = SkyLinkApp.COM_MODE.TCP;
        private string currentIPPort = "23";
        private string currentIPAddress = "192.168.240.1";
        /// <summary>
        /// Typed as object and null at first; the serial port and baud rate stay untyped here.
        /// </summary>
        private object currentPort = null;
        private object currentBaudrate = null;
        byte numHopTableMsgs = 0;
        /// <summary>
        /// Created once in the constructor, so it exists before any connection is opened.
        /// </summary>
        CancellationTokenSource cancelToken;
        bool loggingEnabled = false;
        /// <summary>
        /// Built when the field is initialized, before the constructor body runs. The constructor
        /// fills it but does not add it to mainTabControl.
        /// </summary>
        TabPage prodTestTab = new System.Windows.Forms.TabPage();
        public bool firmwareUpdateInProgress = false;

        /// <summary>
        /// False until the final statement of the constructor, so it is true only after every setup
        /// step above has run.
        /// </summary>
        bool initializationComplete = false;
        /// <summary>
        /// Both radio-type fields start null, meaning no radio type has been recorded yet.
        /// </summary>
        System.Type lastLocalRadioType = null;
        System.Type lastRemoteRadioType = null;
        public string savedSerialPort = "";

        public string savedSerialBaudRate = "";

        /// <summary>
        /// Both Radio objects are created with the form, so localRadio and remoteRadio are never
        /// null after construction unless other code replaces them.
        /// </summary>
        public Radio localRadio = new Radio();
        public Radio remoteRadio = new Radio();

        /// <summary>
        /// Starts empty, and the constructor adds no entries.
        /// </summary>
        List<ComModeParms> comModeParmsList = new List<ComModeParms>();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataVisualization.Charting.Chart groundQueueTxChart;
        private System.Windows.Forms.GroupBox groundStatsGroupBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataVisualization.Charting.Chart groundQueueRxChart;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataVisualization.Charting.Chart groundRxDataRateChart;
        private System.Windows.Forms.DataVisualization.Charting.Chart groundTxDataRateChart;
        private System.Windows.Forms.GroupBox portSettingsGroup;
        private System.Windows.Forms.ComboBox comPortComboBox;
        private System.Windows.Forms.ComboBox baudRateComboBox;
        private System.Windows.Forms.Label comPortProtocolLabel;
        private System.Windows.Forms.Label comBaudPortLabel;
        private System.Windows.Forms.Label groundRxDataTotalLabel;
        private System.Windows.Forms.Label groundTxDataTotalLabel;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label groundRxFrameCountLabel;
        private System.Windows.Forms.Label groundTxFrameCountLabel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DataVisualization.Charting.Chart groundRxFrameRateChart;
        private System.Windows.Forms.DataVisualization.Charting.Chart groundTxFrameRateChart;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label groundRxQueueMaxLabel;
        private System.Windows.Forms.Label groundTxQueueMaxLabel;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label priGroundRadioMissedFrameCountLabel;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label priGroundRadioDataFrameCountLabel;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label priGroundRadioBeaconFrameCountLabel;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label priGroundRadioRSSILabel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button priGroundRadioLinkStatusLED;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label priAirborneRadioMissedFrameCountLabel;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label priAirborneRadioDataFrameCountLabel;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label priAirborneRadioBeaconFrameCountLabel;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label priAirborneRadioRSSILabel;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button priAirborneRadioLinkStatusLED;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label airborneRxQueueMaxLabel;
        private System.Windows.Forms.Label airborneTxQueueMaxLabel;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label airborneRxDataTotalLabel;
        private System.Windows.Forms.Label airborneTxDataTotalLabel;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label airborneRxFrameCountLabel;
        private System.Windows.Forms.Label airborneTxFrameCountLabel;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.DataVisualization.Charting.Chart airborneRxFrameRateChart;
        private System.Windows.Forms.DataVisualization.Charting.Chart airborneTxFrameRateChart;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.DataVisualization.Charting.Chart airborneRxDataRateChart;
        private System.Windows.Forms.DataVisualization.Charting.Chart airborneTxDataRateChart;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.DataVisualization.Charting.Chart airborneQueueRxChart;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.DataVisualization.Charting.Chart airborneQueueTxChart;
        private System.Windows.Forms.PictureBox pelviVelLogoPic;
        private System.Windows.Forms.TabControl mainTabControl;
        private System.Windows.Forms.TabPage statusTab;
        private System.Windows.Forms.TabPage ConfigTab;
        private System.Windows.Forms.TabPage MapTab;
        private GMap.NET.WindowsForms.GMapControl groundMap;
        private GMap.NET.WindowsForms.GMapControl airborneMap;
        private System.Windows.Forms.DataVisualization.Charting.Chart groundRadioRSSIChart;
        private System.Windows.Forms.DataVisualization.Charting.Chart airborneRadioRSSIChart;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label15;
        public System.Windows.Forms.Timer portTimer;
        private System.Windows.Forms.Label groundSVCountLabel;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label groundGPSAltitudeLabel;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label airborneLongitudeLabel;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label airborneLatitudeLabel;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label groundLongitudeLabel;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label groundLatitudeLabel;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label groundGPSFixTypeLabel;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label airborneGPSFixTypeLabel;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label airborneSVCountLabel;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label airborneGPSAltitudeLabel;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Button comPortStatusLED;
        private System.Windows.Forms.Button requestDeviceConfigButton;
        private System.Windows.Forms.NumericUpDown framerMTUNumericbox;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.ComboBox controlPortBaudRateCombobox;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.ComboBox gpsPortBaudRateCombobox;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.ComboBox userPortBaudRateCombobox;
        private System.Windows.Forms.Label utcPulsePolarity;
        private System.Windows.Forms.ComboBox utcPulsePolarityCombobox;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox stationTypeCombobox;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button saveDeviceConfigButton;
        private System.Windows.Forms.RadioButton framerStaleRadiobutton;
        private System.Windows.Forms.RadioButton framerIdleRadiobutton;
        private System.Windows.Forms.DataGridView hoppingTableGridView;
        private System.Windows.Forms.Button fileLoadHoppingTableButton;
        private System.Windows.Forms.BindingSource syncWordBindingSource;
        private System.Windows.Forms.Button randomlyGenerateHoppingTableButton;
        private System.Windows.Forms.Button fileSaveHoppingTableButton;
        private System.Windows.Forms.Button requestHopTableButton;
        private System.Windows.Forms.Button saveHopTableButton;
        private System.Windows.Forms.Button defaultISMHoppingTableButton;
        private System.Windows.Forms.Label secGroundRadioRSSILabel;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label secGroundRadioMissedFrameCountLabel;
        private System.Windows.Forms.Label secGroundRadioDataFrameCountLabel;
        private System.Windows.Forms.Label secGroundRadioBeaconFrameCountLabel;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Button secGroundRadioLinkStatusLED;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label secAirborneRadioMissedFrameCountLabel;
        private System.Windows.Forms.Label secAirborneRadioDataFrameCountLabel;
        private System.Windows.Forms.Label secAirborneRadioBeaconFrameCountLabel;
        private System.Windows.Forms.Label secAirborneRadioRSSILabel;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Button secAirborneRadioLinkStatusLED;
        private System.Windows.Forms.Label groundDroppedFrameCountLabel;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label airborneDroppedFrameCountLabel;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label slantRangeLabel;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.GroupBox testModeSettingGroupBox;
        private System.Windows.Forms.Button saveTestModeButton;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.NumericUpDown constantFrequencyNumericbox;
        private System.Windows.Forms.PictureBox TestIcon;
        private System.Windows.Forms.CheckBox constantFrequencyCheckbox;
        private System.Windows.Forms.CheckBox constantTransmissionCheckbox;
        private System.Windows.Forms.CheckBox modulationEnabledCheckbox;
        private System.Windows.Forms.CheckBox TestModeEnabledCheckbox;
        private System.Windows.Forms.Button getTestModeButton;
        private System.Windows.Forms.RadioButton TestModeReceiveRadioButton;
        private System.Windows.Forms.RadioButton TestModeTransmitRadioButton;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.CheckBox logStartCheckBoxButton;
        private System.Windows.Forms.Button logBrowseButton;
        private System.Windows.Forms.TextBox logFilenameTextBox;
        public System.Windows.Forms.ComboBox comModeComboBox;
        private System.Windows.Forms.Label label60;
        public IPAddressControlLib.IPAddressControl comIPAddressControl;
        public System.Windows.Forms.TextBox comIPPortTextBox;
        private System.Windows.Forms.CheckBox tsgModeCheckbox;
        private System.Windows.Forms.RadioButton csvLoggingRadioButton;
        private System.Windows.Forms.RadioButton kmlLoggingRadioButton;
        private System.Windows.Forms.Button generateDefaultMaskTable;
        private System.Windows.Forms.ComboBox operationalModeComboBox;
        private System.Windows.Forms.Label operationalModeLabel;
        private System.Windows.Forms.GroupBox operationalGroupBox;
        private System.Windows.Forms.Button getTxRxMaskFromDeviceButton;
        private System.Windows.Forms.DataGridView maskOverrideGridView;
        private System.Windows.Forms.Button saveTxRxMaskToDeviceButton;
        private System.Windows.Forms.Button saveTxRxMaskToFile;
        private System.Windows.Forms.Button loadTxRxMaskFromFileButton;
        private System.Windows.Forms.CheckBox useChannelMaskingCheckBox;
        private System.Windows.Forms.GroupBox maskOverrideGroupBox;
        private System.Windows.Forms.GroupBox hopTableGroupBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn htIndexColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn frequencyColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn syncWordColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn txMaskColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn rxMaskColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn txRxMaskIndexColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn TxEnabled;
        private System.Windows.Forms.DataGridViewCheckBoxColumn receiveEnabled;
        private System.Windows.Forms.GroupBox rxMaskOps;
        private System.Windows.Forms.Button rxInvertButton;
        private System.Windows.Forms.Button rxDisable23Button;
        private System.Windows.Forms.Button rxDisableOddButton;
        private System.Windows.Forms.Button rxDisableAllButton;
        private System.Windows.Forms.GroupBox transmitMaskOps;
        private System.Windows.Forms.Button txInvertButton;
        private System.Windows.Forms.Button txDisable23Button;
        private System.Windows.Forms.Button txDisableOddButton;
        private System.Windows.Forms.Button txDisableAllButton;
        private System.Windows.Forms.Label inputFilenameLabel;
        private System.Windows.Forms.Label hopFileLoadedLabel;
        private System.Windows.Forms.RadioButton wiresharkButton;
        private System.Windows.Forms.CheckBox routeControlToRemote;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label labelRemoteVersion;
        private System.Windows.Forms.Label labelLocalVersion;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label remoteFirmwareCrc;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label remoteHwId;
        private System.Windows.Forms.Label remoteFirmwareVersion;
        private System.Windows.Forms.Label serialNumberLabel;
        private System.Windows.Forms.Button getDeviceIdentificationButton;
        private System.Windows.Forms.Label localFirmwareCrc;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label hwIdLabel;
        private System.Windows.Forms.Label fwVersionLabel;
        private System.Windows.Forms.Label localHwId;
        private System.Windows.Forms.Label localFirmwareVersion;
        private System.Windows.Forms.Button fileSaveConfigButton;
        private System.Windows.Forms.Button fileLoadConfigButton;
        private System.Windows.Forms.Label configFileLoadedLabel;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Button comDeviceNameSaveButton;
        private System.Windows.Forms.ComboBox deviceNameComboBox;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.TextBox operationalModeTextBox;
        private System.Windows.Forms.Button getOperationalModeButton;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label localLatencyLabel;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label remoteLatencyLabel;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label skyStationSerialNumber;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label skyStationFirmwareCrc;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label skyStationHwId;
        private System.Windows.Forms.Label skyStationFirmwareVersion;
        private System.Windows.Forms.Button radioFwUpdateButton;
        private System.Windows.Forms.Button generateDeviceIdHopTableButton;
        private System.Windows.Forms.TextBox deviceIdInputTextBox;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.CheckBox txOffCheckBox;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox remoteDeviceIdTextBox;
        private System.Windows.Forms.TextBox localDeviceIdTextBox;
        private System.Windows.Forms.CheckBox useHopTableV2CheckBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label localBoardTemperature;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label remoteBoardTemperature;
        private System.Windows.Forms.Label localRadioTypeLabel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label remoteRadioTypeLabel;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Button loopbackTestButton;
        private System.Windows.Forms.Label remoteSecondaryFirmwareVersion;
        private System.Windows.Forms.Label localSecondaryFirmwareVersion;
        private System.Windows.Forms.GroupBox frequencyGroupBox;
        private System.Windows.Forms.NumericUpDown frequencyUpDownNumeric;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Button setFrequencyButton;
        private System.Windows.Forms.Button getFrequencyButton;
        private System.Windows.Forms.Label remotePPSSyncLabel;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label localPPSSyncLabel;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label localRadioStatusLabel;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label remoteRadioStatusLabel;
        private System.Windows.Forms.Label label85;

        public SkyLinkApp()
        {
            // Must run first: every control used below is created here, and touching one before
            // this call would throw a NullReferenceException.
            InitializeComponent();

            // The DataSource is the array of COM_MODE values, so the items are the enum values
            // themselves, and TCP is picked as the starting mode on the next line.
            comModeComboBox.DataSource = Enum.GetValues(typeof(COM_MODE));
            comModeComboBox.SetSelectedItem(COM_MODE.TCP);  //SKYL-868  

            // Set up port selection controls
            string[] ports = SerialPort.GetPortNames();
            // GetPortNames lists the serial ports present right now. With none present the list
            // stays empty, SelectedIndex stays -1, and the updatePortAndRate call below is
            // skipped.
            comPortComboBox.Items.AddRange(ports);
            if (ports.Length > 0)
                comPortComboBox.SelectedIndex = 0;

            cancelToken = new CancellationTokenSource();

            baudRateComboBox.Items.AddRange(baudRates);
            // IndexOf returns 7 for "115200". If that string were missing it would return -1 and
            // leave no baud rate selected.
            baudRateComboBox.SelectedIndex = Array.IndexOf(baudRates, "115200");
            // SelectionChangeCommitted fires only when the user changes the selection, not when
            // SelectedIndex is set from code. That is why the programmatic selections above do not
            // reach this handler and why updatePortAndRate is called directly below.
            comPortComboBox.SelectionChangeCommitted += updatePortAndRateWithConfigReset;
            baudRateComboBox.SelectionChangeCommitted += updatePortAndRateWithConfigReset;

            // Applies the first port and the 115200 rate with a null EventArgs. This uses the
            // plain update, not the config-reset handler wired for user changes.
            if (comPortComboBox.Items.Count > 0)
                this.updatePortAndRate(this, null);

            // The production test form is hosted as a child control; TopLevel must be false before
            // a Form can be added to another control's Controls collection. The tab page is only
            // populated here and is not added to mainTabControl in this constructor.
            ProdTestForm prodTestTabControl = new ProdTestForm(this);
            prodTestTabControl.TopLevel = false;
            // A Form that is not top-level starts hidden, so Visible has to be set before the
            // hosted form appears inside its tab page.
            prodTestTabControl.Visible = true;
            prodTestTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            prodTestTab.Controls.Add(prodTestTabControl);
            prodTestTab.Text = "Production Test";

            // Call update function to ensure strings/types are initialized correctly
            comModeComboBox_SelectionChangeCommitted(this, null);

            // Both maps share the OpenStreetMap provider singleton and differ only in what they
            // show.
            groundMap.MapProvider = GMap.NET.MapProviders.OpenStreetMapProvider.Instance;
            airborneMap.MapProvider = GMap.NET.MapProviders.OpenStreetMapProvider.Instance;

            // Starts no countdown yet; only Start arms the one-second one-shot.
            dataTimeoutTimer = new System.Timers.Timer();
            dataTimeoutTimer.Interval = 1000;
            dataTimeoutTimer.AutoReset = false;
            dataTimeoutTimer.Elapsed += dataTimeoutTimer_Tick;

            // Same one-shot pattern as the data timeout timer, kept separate so the two countdowns
            // do not reset each other.
            comDataChangedTimer = new System.Timers.Timer();
            comDataChangedTimer.Interval = 1000;
            comDataChangedTimer.AutoReset = false;
            comDataChangedTimer.Elapsed += comDataChangedTimer_Tick;

            // set the title to include computer name and local IP address
            string computerName = Dns.GetHostName();
            Version ver = Assembly.GetExecutingAssembly().GetName().Version;
            // Adds to the designer title rather than replacing it, giving "Title v2.5: host : ip",
            // where ip is whatever GetLocalIPAddress returns.
            this.Text = string.Format("{0} v{1}.{2}: {3} : {4}", this.Text, ver.Major, ver.Minor, computerName, GetLocalIPAddress());
            
            // Both pickers take their items straight from enum values, so the selected item can be
            // cast back to ConfigReportMessage.StationType or UTCPulseType.
            stationTypeCombobox.DataSource = Enum.GetValues(typeof(ConfigReportMessage.StationType));
            utcPulsePolarityCombobox.DataSource = Enum.GetValues(typeof(ConfigReportMessage.UTCPulseType));
            // Every rate up to 921600 is added. Higher rates are added only when the mode combo's
            // SelectedText property reads "Serial" at this point. For example, 115200 is always
            // added, while a rate above 921600 depends on that check.
            foreach (uint rate in ConfigReportMessage.baudRates)
            {
                if (rate <= 921600)
                    userPortBaudRateCombobox.Items.Add(rate.ToString());
                else if (comModeComboBox.SelectedText == "Serial")
                    userPortBaudRateCombobox.Items.Add(rate.ToString());

            }
            // The GPS and control-port pickers reuse the same baudRates list but get no
            // SelectedIndex here, so they start with nothing selected.
            gpsPortBaudRateCombobox.Items.AddRange(baudRates);
            controlPortBaudRateCombobox.Items.AddRange(baudRates);

            //Load TCP information
            comIPAddressControl.Text = Properties.Settings.Default["DefaultIpAddress"].ToString();
            comIPPortTextBox.Text = Properties.Settings.Default["DefaultPort"].ToString();
            // Call update function to ensure strings/types are initialized correctly
            if (Properties.Settings.Default["DefaultComType"].ToString() == "TCP")
                comModeComboBox.SetSelectedItem(COM_MODE.TCP);

            hopTable = new BindingList<HopElement>();

            // With auto-generation off, only the columns defined in the designer appear. Each one
            // is tied to a HopElement property by name, and a name that matches no property leaves
            // that column's cells empty.
            hoppingTableGridView.AutoGenerateColumns = false;
            hoppingTableGridView.Columns["syncWordColumn"].DataPropertyName = "Syncword";
            hoppingTableGridView.Columns["frequencyColumn"].DataPropertyName = "Frequency_Hz";
            hoppingTableGridView.Columns["htIndexColumn"].DataPropertyName = "index";
            hoppingTableGridView.Columns["txMaskColumn"].DataPropertyName = "txEn";
            hoppingTableGridView.Columns["rxMaskColumn"].DataPropertyName = "rxEn";
            // Assigned after the DataPropertyName mappings, so the grid binds with its columns
            // already mapped.
            hoppingTableGridView.DataSource = hopTable;

            // Sets both mask indices back to 0, which is the same as their field initializers.
            indexMaskedHopCfgDataTx = 0;
            indexMaskedHopCfgDataRx = 0;


            // Only two columns are mapped by name here. Unlike the hopping grid,
            // AutoGenerateColumns is not set for this grid in this constructor.
            maskOverrideTable = new BindingList<MaskElement>();
            maskOverrideGridView.Columns["TxEnabled"].DataPropertyName = "transmitEnabled";
            maskOverrideGridView.Columns["txRxMaskIndexColumn"].DataPropertyName = "index";

            // hiddenMode is still false from its field initializer, so during construction the
            // else branch always runs and the columns at index 3 and 4 start hidden, whatever the
            // checkbox says.
            if (useChannelMaskingCheckBox.Checked && hiddenMode)
            {
                // Columns are picked by position, not by name, so reordering the designer columns
                // would change which two this shows or hides.
                hoppingTableGridView.Columns[3].Visible = true;
                hoppingTableGridView.Columns[4].Visible = true;
            }
            else
            {
                hoppingTableGridView.Columns[3].Visible = false;
                hoppingTableGridView.Columns[4].Visible = false;
            }
            // Bound after the column mappings above, which matches the order used for the hopping
            // grid.
            maskOverrideGridView.DataSource = maskOverrideTable;
            // The window opens in its normal look; diagnostic controls appear on the logo double-click.
            updateHiddenModeControls();

            // Runs the timeout routine for both the local and the remote data groups before any
            // data has arrived, so the two groups start from the same state.
            timeoutFormData(FormDataGroup.Local_Data);
            timeoutFormData(FormDataGroup.Remote_Data);

            // Stays null until some other code creates the sender.
            wiresharkSender = null;
            // Set last, after every control, list and timer above is in place.
            initializationComplete = true;

        }  // End of Constructor
    }
}
