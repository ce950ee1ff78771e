/*
 * Windows Forms window that reads and writes settings on one terminal through a single zkemkeeper
 * SDK object, and exports or clears the terminal's event log. The connect handler opens the TCP
 * link and records the result in bIsConnected. It then reads the device clock once and starts a
 * one-second timer. The other device handlers first call IsDeviceDisconnected, then call the SDK
 * with iMachineNumber, and report through txtShow, a message box or ShowErrorMessage; setters take
 * their input from the shared txtSet box, and most follow a successful write with RefreshData. The
 * export path reads the event count, asks for a file, stores the platform and product code in two
 * fields, loads the log and passes it to ReadBwEvents or ReadTftEvents, whose TerminalEvent
 * objects are written one per line. Closing the form disconnects if the link is still open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using System.Globalization;
using System.IO;

namespace Device
{
    /// <summary>
    /// Main window. It connects to one terminal over TCP/IP through a single CZKEM instance, and
    /// every handler except the voice list checks bIsConnected before calling the SDK.
    /// </summary>
    public class DeviceMain : Form
    {
        //Create Standalone SDK class dynamicly.
        public zkemkeeper.CZKEM axCZKEM1 = new zkemkeeper.CZKEMClass();

        /// <summary>
        /// Owns the device-time timer, which is created with this container, so disposing it in
        /// Dispose stops the ticks before the device link is closed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox gbSettings;
        private GroupBox gbConnection;
        private Label lblState;
        private TabControl tcSettingsTabs;
        private TabPage tpGetOptions;
        private Button btnGetPlatform;
        private Button btnGetSerialNumber;
        private Button btnGetIPSettings;
        private Button btnGetVendor;
        /// <summary>
        /// Read-only output for the Get options tab. Each getter replaces its text on success,
        /// except btnGetDeviceIP_Click, which builds it from three reads.
        /// </summary>
        private TextBox txtShow;
        private Button btnGetFirmwareVersion;
        private Button btnGetProductCode;
        private Button btnGetDeviceMAC;
        private Button btnGetSDKVersion;
        private TabPage tpSetOptions;
        private Label lblInputValue;
        /// <summary>
        /// Single input box shared by every setter on the Set options tab. Each handler reads it on
        /// click, some as trimmed text and some through Convert.ToInt32, so the same text can be
        /// sent by one button and rejected by another.
        /// </summary>
        private TextBox txtSet;
        private Button btnSetDeviceIP;
        private TabPage tpStatus;
        /// <summary>
        /// Its item order defines the status index that btnGetDeviceStatus_Click sends.
        /// </summary>
        private ComboBox cbMemoryStatus;
        private TextBox txtGetDeviceStatus;
        private TextBox txtGetDeviceInfo;
        private Button btnGetDeviceStatus;
        /// <summary>
        /// Its item order defines the info index that btnGetDeviceInfo_Click sends, and so also the
        /// decoding chosen in that handler's switch.
        /// </summary>
        private ComboBox cbInfo;
        private Button btnGetDeviceInfo;
        private TabPage tpControl;
        private Button btnPowerOffDevice;
        private Button btnRestartDevice;
        private Label lblPort;
        /// <summary>
        /// Its caption is compared with the sDisconnect resource to choose between connecting and
        /// disconnecting.
        /// </summary>
        private Button btnConnect;
        /// <summary>
        /// Read and converted with Convert.ToInt32 only when a connection is opened.
        /// </summary>
        private TextBox txtPort;
        private Label lblIP;
        private PictureBox pbLogo;
        private Button btnClearAllData;
        private Button btnSetLockDelay;
        private Button btnChangeTo9;
        private Button btn1nThreshold;
        private Button btnSetGateway;
        private Button btnSetNetworkMask;
        private Label lblInfo;
        private Label lblMemoryStatus;
        private Button btnRepRecDelay;
        private TabPage tpSound;
        /// <summary>
        /// The selected position is passed to the SDK as the voice index for playback, custom voice
        /// upload and custom voice delete.
        /// </summary>
        private ComboBox cbVoiceType;
        private Button btnDelCustomVoice;
        private Button btnSetCustomVoice;
        /// <summary>
        /// Only FileName is read, and only after the dialog returns OK.
        /// </summary>
        private OpenFileDialog dlgSelectWav;
        private Label lblSetVolume;
        private Button btnApplyVolume;
        /// <summary>
        /// Maximum 109, start value 100. See hsbSetVolume_Scroll for the range a user can reach by
        /// dragging.
        /// </summary>
        private HScrollBar hsbSetVolume;
        private Button btnGetVolume;
        private Label lblSoundList;
        private Label lblVolumeValue;
        private Label lblRestartToApplySettings1;
        private Label lblRestartToApplySettings2;
        private Button btnSetPort;
        private Button btnBeep;
        private TextBox txtIP;
        private Label lblDeviceTime;
        /// <summary>
        /// Ticks every 1000 ms. It is enabled only after a successful connect and disabled by the
        /// disconnect branch.
        /// </summary>
        private Timer timerDeviceTimeUpdater;
        private Button btnCardOnlyEnable;
        private Button btnCardOnlyDisable;
        private Button buttonExportEvents;
        private Button buttonEventsClear;
        private Button button1;
        /// <summary>
        /// Bounded 1..10000 with a default of 1. Its value is the user number that
        /// buttonDeleteUser_Click deletes.
        /// </summary>
        private NumericUpDown numericUpDownUserNumber;
        private Button buttonDeleteUser;
        /// <summary>
        /// Read from the device at connect time, then advanced one second per timer tick.
        /// </summary>
        public DateTime dtDeviceTime;
        /// <summary>
        /// Written by ShowErrorMessage through GetLastError and then displayed in its message.
        /// </summary>
        private int idwErrorCode;
        /// <summary>
        /// The connect handler resets this to 1. Every SDK call on this form passes it.
        /// </summary>
        private int iMachineNumber = 1;
        /// <summary>
        /// Set from the Connect_Net result and cleared by the disconnect branch of
        /// btnConnect_Click. Dispose also reads it to decide whether to call Disconnect.
        /// </summary>
        private bool bIsConnected = false;//the boolean value identifies whether the device is connected

        private const string sCurrentValue = " Текущее значение: ";
        /// <summary>
        /// Looks up UI strings by key in Device.Properties.Strings. GetString returns null for a
        /// missing key, and string concatenation turns null into an empty string, so a missing key
        /// shortens a message instead of throwing.
        /// </summary>
        private ResourceManager resManager = new ResourceManager("Device.Properties.Strings", Assembly.GetExecutingAssembly());
        /// <summary>
        /// Set at the start of each export and read by ReadTftEvents and ReadBwEvents.
        /// </summary>
        private ZkPlatform _ZkPlatform;
        /// <summary>
        /// Set at export time. ReadTftEvents compares it against "Finger Pass V8".
        /// </summary>
        private string _ProductCode = "";

        /// <summary>
        /// Builds the controls only. Nothing talks to the device until the connect button is used.
        /// </summary>
        public DeviceMain()
        {
            InitializeComponent();
        }

        private void DeviceMain_Load(object sender, EventArgs e)
        {
            // Reads the version resource of the running executable for the window title.
            FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            // This title is overwritten by the voice upload and delete handlers.
            this.Text = "Device Control Utility v." + myFileVersionInfo.FileVersion;
        }

        /// <summary>
        /// Refreshes the device time label once a second while the timer is enabled.
        /// </summary>
        private void timerDeviceTimeUpdater_Tick(object sender, EventArgs e)
        {
            // Advances the copy read at connect time; the device is not asked again.
            dtDeviceTime = dtDeviceTime.AddSeconds(1);
            // The G format prints a short date and a long time in the current culture, after the
            // localised sDeviceTime prefix.
            lblDeviceTime.Text = string.Format("{0}: {1:G}", resManager.GetString("sDeviceTime"), dtDeviceTime);
        }

        /// <summary>
        /// Targets the value "0" for the OnlyPINCard option. It reads the option first and stops
        /// with a notice when the device already holds that value, so a redundant write is not
        /// sent.
        /// </summary>
        private void btnCardOnlyEnable_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            // The wait cursor is reset on every exit path below, including the early return.
            this.Cursor = Cursors.WaitCursor;

            string data = null;
            // Writes "0" to OnlyPINCard unless the device already reports "0". If the write fails,
            // no message is shown.
            if (axCZKEM1.GetSysOption(iMachineNumber, "OnlyPINCard", out data))
            {
                // This is an exact string comparison. A reply such as " 0" does not match, so a
                // write is attempted.
                if (data == "0")
                {
                    MessageBox.Show("Multifactor is disabled");
                    this.Cursor = Cursors.Default;
                    return;
                }
                // No RefreshData follows this write, unlike most setters on this form.
                if (axCZKEM1.SetSysOption(iMachineNumber, "OnlyPINCard", "0"))
                {
                    MessageBox.Show(resManager.GetString("sSuccessfullySet") + "Multifactor" + resManager.GetString("sCurrentValue") + "Disabled", resManager.GetString("sOperationReturnedSuccess"));
                }
            }
            else
            {
                // Only a failed read of the option reaches the error display.
                ShowErrorMessage();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Mirror of btnCardOnlyEnable_Click: same option, same read-then-write steps, with the
        /// target value "1".
        /// </summary>
        private void btnCardOnlyDisable_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            this.Cursor = Cursors.WaitCursor;

            string data = null;
            // Writes "1" to OnlyPINCard unless the device already reports "1". If the write fails,
            // no message is shown.
            if (axCZKEM1.GetSysOption(iMachineNumber, "OnlyPINCard", out data))
            {
                if (data == "1")
                {
                    MessageBox.Show("Multifactor is enabled");
                    this.Cursor = Cursors.Default;
                    return;
                }
                if (axCZKEM1.SetSysOption(iMachineNumber, "OnlyPINCard", "1"))
                {
                    MessageBox.Show(resManager.GetString("sSuccessfullySet") + "Multifactor" + resManager.GetString("sCurrentValue") + "Enabled", resManager.GetString("sOperationReturnedSuccess"));
                }
            }
            else
            {
                ShowErrorMessage();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Deletes the enrollment data for the number in numericUpDownUserNumber through two
        /// DeleteEnrollData calls that differ only in the last argument. Any exception, such as a
        /// COM error raised by the SDK, is caught and its message shown, so the form stays usable.
        /// </summary>
        private void buttonDeleteUser_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;
            try
            {
                // The spinner limits the number to 1..10000, so the cast cannot overflow.
                int iNumber = (int)numericUpDownUserNumber.Value;
                bool result;
                // The code passes the same iMachineNumber as both the first and the third
                // argument.
                result = axCZKEM1.DeleteEnrollData(iMachineNumber, iNumber, iMachineNumber, 11);
                // Only the second call's result reaches the message. A failure of the first call
                // is overwritten and not shown.
                result = axCZKEM1.DeleteEnrollData(iMachineNumber, iNumber, iMachineNumber, 10);

                // Shows the raw boolean, True or False, without reading an error code.
                MessageBox.Show("DeleteEnrollData= " + result.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs in this order: components first, which stops the timer, then the device link if
        /// bIsConnected still says it is open, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Closing the window while connected ends the session here, so the user does not have
            // to press disconnect first.
            if (bIsConnected)
                axCZKEM1.Disconnect();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in the standard Windows Forms designer pattern.
        /// ComponentResourceManager applies captions, sizes and positions from the form's resources
        /// by control name, and the three combo boxes get their items from numbered resource keys.
        /// The Click, Scroll, SelectedIndexChanged, Tick and Load handlers are attached here;
        /// btnGetIPSettings is wired to btnGetDeviceIP_Click. Controls are added between
        /// SuspendLayout and ResumeLayout pairs, so layout runs once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DeviceMain));
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.tcSettingsTabs = new System.Windows.Forms.TabControl();
            this.tpGetOptions = new System.Windows.Forms.TabPage();
            this.btnGetPlatform = new System.Windows.Forms.Button();
            this.btnGetSerialNumber = new System.Windows.Forms.Button();
            this.btnGetIPSettings = new System.Windows.Forms.Button();
            this.btnGetVendor = new System.Windows.Forms.Button();
            this.txtShow = new System.Windows.Forms.TextBox();
            this.btnGetFirmwareVersion = new System.Windows.Forms.Button();
            this.btnGetProductCode = new System.Windows.Forms.Button();
            this.btnGetDeviceMAC = new System.Windows.Forms.Button();
            this.btnGetSDKVersion = new System.Windows.Forms.Button();
            this.tpSetOptions = new System.Windows.Forms.TabPage();
            this.btnBeep = new System.Windows.Forms.Button();
            this.btnSetPort = new System.Windows.Forms.Button();
            this.lblRestartToApplySettings1 = new System.Windows.Forms.Label();
            this.btnCardOnlyDisable = new System.Windows.Forms.Button();
            this.btnCardOnlyEnable = new System.Windows.Forms.Button();
            this.btnRepRecDelay = new System.Windows.Forms.Button();
            this.btn1nThreshold = new System.Windows.Forms.Button();
            this.btnChangeTo9 = new System.Windows.Forms.Button();
            this.btnSetGateway = new System.Windows.Forms.Button();
            this.btnSetNetworkMask = new System.Windows.Forms.Button();
            this.btnSetLockDelay = new System.Windows.Forms.Button();
            this.lblInputValue = new System.Windows.Forms.Label();
            this.txtSet = new System.Windows.Forms.TextBox();
            this.btnSetDeviceIP = new System.Windows.Forms.Button();
            this.tpSound = new System.Windows.Forms.TabPage();
            this.lblRestartToApplySettings2 = new System.Windows.Forms.Label();
            this.lblVolumeValue = new System.Windows.Forms.Label();
            this.lblSoundList = new System.Windows.Forms.Label();
            this.btnGetVolume = new System.Windows.Forms.Button();
            this.lblSetVolume = new System.Windows.Forms.Label();
            this.btnApplyVolume = new System.Windows.Forms.Button();
            this.hsbSetVolume = new System.Windows.Forms.HScrollBar();
            this.btnDelCustomVoice = new System.Windows.Forms.Button();
            this.btnSetCustomVoice = new System.Windows.Forms.Button();
            this.cbVoiceType = new System.Windows.Forms.ComboBox();
            this.tpStatus = new System.Windows.Forms.TabPage();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblMemoryStatus = new System.Windows.Forms.Label();
            this.cbMemoryStatus = new System.Windows.Forms.ComboBox();
            this.txtGetDeviceStatus = new System.Windows.Forms.TextBox();
            this.txtGetDeviceInfo = new System.Windows.Forms.TextBox();
            this.btnGetDeviceStatus = new System.Windows.Forms.Button();
            this.cbInfo = new System.Windows.Forms.ComboBox();
            this.btnGetDeviceInfo = new System.Windows.Forms.Button();
            this.tpControl = new System.Windows.Forms.TabPage();
            this.numericUpDownUserNumber = new System.Windows.Forms.NumericUpDown();
            this.buttonDeleteUser = new System.Windows.Forms.Button();
            this.buttonEventsClear = new System.Windows.Forms.Button();
            this.buttonExportEvents = new System.Windows.Forms.Button();
            this.btnClearAllData = new System.Windows.Forms.Button();
            this.btnPowerOffDevice = new System.Windows.Forms.Button();
            this.btnRestartDevice = new System.Windows.Forms.Button();
            this.gbConnection = new System.Windows.Forms.GroupBox();
            this.lblDeviceTime = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.btnConnect = new System.Windows.Forms.Button();
            this.lblState = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.lblIP = new System.Windows.Forms.Label();
            this.dlgSelectWav = new System.Windows.Forms.OpenFileDialog();
            this.timerDeviceTimeUpdater = new System.Windows.Forms.Timer(this.components);
            this.gbSettings.SuspendLayout();
            this.tcSettingsTabs.SuspendLayout();
            this.tpGetOptions.SuspendLayout();
            this.tpSetOptions.SuspendLayout();
            this.tpSound.SuspendLayout();
            this.tpStatus.SuspendLayout();
            this.tpControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUserNumber)).BeginInit();
            this.gbConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // gbSettings
            // 
            resources.ApplyResources(this.gbSettings, "gbSettings");
            this.gbSettings.Controls.Add(this.tcSettingsTabs);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.TabStop = false;
            // 
            // tcSettingsTabs
            // 
            resources.ApplyResources(this.tcSettingsTabs, "tcSettingsTabs");
            this.tcSettingsTabs.Controls.Add(this.tpGetOptions);
            this.tcSettingsTabs.Controls.Add(this.tpSetOptions);
            this.tcSettingsTabs.Controls.Add(this.tpSound);
            this.tcSettingsTabs.Controls.Add(this.tpStatus);
            this.tcSettingsTabs.Controls.Add(this.tpControl);
            this.tcSettingsTabs.Name = "tcSettingsTabs";
            this.tcSettingsTabs.SelectedIndex = 0;
            // 
            // tpGetOptions
            // 
            resources.ApplyResources(this.tpGetOptions, "tpGetOptions");
            this.tpGetOptions.Controls.Add(this.btnGetPlatform);
            this.tpGetOptions.Controls.Add(this.btnGetSerialNumber);
            this.tpGetOptions.Controls.Add(this.btnGetIPSettings);
            this.tpGetOptions.Controls.Add(this.btnGetVendor);
            this.tpGetOptions.Controls.Add(this.txtShow);
            this.tpGetOptions.Controls.Add(this.btnGetFirmwareVersion);
            this.tpGetOptions.Controls.Add(this.btnGetProductCode);
            this.tpGetOptions.Controls.Add(this.btnGetDeviceMAC);
            this.tpGetOptions.Controls.Add(this.btnGetSDKVersion);
            this.tpGetOptions.Name = "tpGetOptions";
            this.tpGetOptions.UseVisualStyleBackColor = true;
            // 
            // btnGetPlatform
            // 
            resources.ApplyResources(this.btnGetPlatform, "btnGetPlatform");
            this.btnGetPlatform.Name = "btnGetPlatform";
            this.btnGetPlatform.UseVisualStyleBackColor = true;
            this.btnGetPlatform.Click += new System.EventHandler(this.btnGetPlatform_Click);
            // 
            // btnGetSerialNumber
            // 
            resources.ApplyResources(this.btnGetSerialNumber, "btnGetSerialNumber");
            this.btnGetSerialNumber.Name = "btnGetSerialNumber";
            this.btnGetSerialNumber.UseVisualStyleBackColor = true;
            this.btnGetSerialNumber.Click += new System.EventHandler(this.btnGetSerialNumber_Click);
            // 
            // btnGetIPSettings
            // 
            resources.ApplyResources(this.btnGetIPSettings, "btnGetIPSettings");
            this.btnGetIPSettings.Name = "btnGetIPSettings";
            this.btnGetIPSettings.UseVisualStyleBackColor = true;
            this.btnGetIPSettings.Click += new System.EventHandler(this.btnGetDeviceIP_Click);
            // 
            // btnGetVendor
            // 
            resources.ApplyResources(this.btnGetVendor, "btnGetVendor");
            this.btnGetVendor.Name = "btnGetVendor";
            this.btnGetVendor.UseVisualStyleBackColor = true;
            this.btnGetVendor.Click += new System.EventHandler(this.btnGetVendor_Click);
            // 
            // txtShow
            // 
            resources.ApplyResources(this.txtShow, "txtShow");
            this.txtShow.BackColor = System.Drawing.Color.White;
            this.txtShow.ForeColor = System.Drawing.Color.Blue;
            this.txtShow.Name = "txtShow";
            this.txtShow.ReadOnly = true;
            // 
            // btnGetFirmwareVersion
            // 
            resources.ApplyResources(this.btnGetFirmwareVersion, "btnGetFirmwareVersion");
            this.btnGetFirmwareVersion.Name = "btnGetFirmwareVersion";
            this.btnGetFirmwareVersion.UseVisualStyleBackColor = true;
            this.btnGetFirmwareVersion.Click += new System.EventHandler(this.btnGetFirmwareVersion_Click);
            // 
            // btnGetProductCode
            // 
            resources.ApplyResources(this.btnGetProductCode, "btnGetProductCode");
            this.btnGetProductCode.Name = "btnGetProductCode";
            this.btnGetProductCode.UseVisualStyleBackColor = true;
            this.btnGetProductCode.Click += new System.EventHandler(this.btnGetProductCode_Click);
            // 
            // btnGetDeviceMAC
            // 
            resources.ApplyResources(this.btnGetDeviceMAC, "btnGetDeviceMAC");
            this.btnGetDeviceMAC.Name = "btnGetDeviceMAC";
            this.btnGetDeviceMAC.UseVisualStyleBackColor = true;
            this.btnGetDeviceMAC.Click += new System.EventHandler(this.btnGetDeviceMAC_Click);
            // 
            // btnGetSDKVersion
            // 
            resources.ApplyResources(this.btnGetSDKVersion, "btnGetSDKVersion");
            this.btnGetSDKVersion.Name = "btnGetSDKVersion";
            this.btnGetSDKVersion.UseVisualStyleBackColor = true;
            this.btnGetSDKVersion.Click += new System.EventHandler(this.btnGetSDKVersion_Click);
            // 
            // tpSetOptions
            // 
            resources.ApplyResources(this.tpSetOptions, "tpSetOptions");
            this.tpSetOptions.Controls.Add(this.btnBeep);
            this.tpSetOptions.Controls.Add(this.btnSetPort);
            this.tpSetOptions.Controls.Add(this.lblRestartToApplySettings1);
            this.tpSetOptions.Controls.Add(this.btnCardOnlyDisable);
            this.tpSetOptions.Controls.Add(this.btnCardOnlyEnable);
            this.tpSetOptions.Controls.Add(this.btnRepRecDelay);
            this.tpSetOptions.Controls.Add(this.btn1nThreshold);
            this.tpSetOptions.Controls.Add(this.btnChangeTo9);
            this.tpSetOptions.Controls.Add(this.btnSetGateway);
            this.tpSetOptions.Controls.Add(this.btnSetNetworkMask);
            this.tpSetOptions.Controls.Add(this.btnSetLockDelay);
            this.tpSetOptions.Controls.Add(this.lblInputValue);
            this.tpSetOptions.Controls.Add(this.txtSet);
            this.tpSetOptions.Controls.Add(this.btnSetDeviceIP);
            this.tpSetOptions.Name = "tpSetOptions";
            this.tpSetOptions.UseVisualStyleBackColor = true;
            // 
            // btnBeep
            // 
            resources.ApplyResources(this.btnBeep, "btnBeep");
            this.btnBeep.Name = "btnBeep";
            this.btnBeep.UseVisualStyleBackColor = true;
            this.btnBeep.Click += new System.EventHandler(this.btnBeep_Click);
            // 
            // btnSetPort
            // 
            resources.ApplyResources(this.btnSetPort, "btnSetPort");
            this.btnSetPort.Name = "btnSetPort";
            this.btnSetPort.UseVisualStyleBackColor = true;
            this.btnSetPort.Click += new System.EventHandler(this.btnSetPort_Click);
            // 
            // lblRestartToApplySettings1
            // 
            resources.ApplyResources(this.lblRestartToApplySettings1, "lblRestartToApplySettings1");
            this.lblRestartToApplySettings1.ForeColor = System.Drawing.Color.Red;
            this.lblRestartToApplySettings1.Name = "lblRestartToApplySettings1";
            // 
            // btnCardOnlyDisable
            // 
            resources.ApplyResources(this.btnCardOnlyDisable, "btnCardOnlyDisable");
            this.btnCardOnlyDisable.Name = "btnCardOnlyDisable";
            this.btnCardOnlyDisable.UseVisualStyleBackColor = true;
            this.btnCardOnlyDisable.Click += new System.EventHandler(this.btnCardOnlyDisable_Click);
            // 
            // btnCardOnlyEnable
            // 
            resources.ApplyResources(this.btnCardOnlyEnable, "btnCardOnlyEnable");
            this.btnCardOnlyEnable.Name = "btnCardOnlyEnable";
            this.btnCardOnlyEnable.UseVisualStyleBackColor = true;
            this.btnCardOnlyEnable.Click += new System.EventHandler(this.btnCardOnlyEnable_Click);
            // 
            // btnRepRecDelay
            // 
            resources.ApplyResources(this.btnRepRecDelay, "btnRepRecDelay");
            this.btnRepRecDelay.Name = "btnRepRecDelay";
            this.btnRepRecDelay.UseVisualStyleBackColor = true;
            this.btnRepRecDelay.Click += new System.EventHandler(this.btnRepRecDelay_Click);
            // 
            // btn1nThreshold
            // 
            resources.ApplyResources(this.btn1nThreshold, "btn1nThreshold");
            this.btn1nThreshold.Name = "btn1nThreshold";
            this.btn1nThreshold.UseVisualStyleBackColor = true;
            this.btn1nThreshold.Click += new System.EventHandler(this.btn1nThreshold_Click);
            // 
            // btnChangeTo9
            // 
            resources.ApplyResources(this.btnChangeTo9, "btnChangeTo9");
            this.btnChangeTo9.Name = "btnChangeTo9";
            this.btnChangeTo9.UseVisualStyleBackColor = true;
            this.btnChangeTo9.Click += new System.EventHandler(this.btnChangeTo9_Click);
            // 
            // btnSetGateway
            // 
            resources.ApplyResources(this.btnSetGateway, "btnSetGateway");
            this.btnSetGateway.Name = "btnSetGateway";
            this.btnSetGateway.UseVisualStyleBackColor = true;
            this.btnSetGateway.Click += new System.EventHandler(this.btnSetGateway_Click);
            // 
            // btnSetNetworkMask
            // 
            resources.ApplyResources(this.btnSetNetworkMask, "btnSetNetworkMask");
            this.btnSetNetworkMask.Name = "btnSetNetworkMask";
            this.btnSetNetworkMask.UseVisualStyleBackColor = true;
            this.btnSetNetworkMask.Click += new System.EventHandler(this.btnSetNetworkMask_Click);
            // 
            // btnSetLockDelay
            // 
            resources.ApplyResources(this.btnSetLockDelay, "btnSetLockDelay");
            this.btnSetLockDelay.Name = "btnSetLockDelay";
            this.btnSetLockDelay.UseVisualStyleBackColor = true;
            this.btnSetLockDelay.Click += new System.EventHandler(this.btnSetLockDelay_Click);
            // 
            // lblInputValue
            // 
            resources.ApplyResources(this.lblInputValue, "lblInputValue");
            this.lblInputValue.ForeColor = System.Drawing.Color.Black;
            this.lblInputValue.Name = "lblInputValue";
            // 
            // txtSet
            // 
            resources.ApplyResources(this.txtSet, "txtSet");
            this.txtSet.BackColor = System.Drawing.Color.White;
            this.txtSet.ForeColor = System.Drawing.Color.Blue;
            this.txtSet.Name = "txtSet";
            // 
            // btnSetDeviceIP
            // 
            resources.ApplyResources(this.btnSetDeviceIP, "btnSetDeviceIP");
            this.btnSetDeviceIP.Name = "btnSetDeviceIP";
            this.btnSetDeviceIP.UseVisualStyleBackColor = true;
            this.btnSetDeviceIP.Click += new System.EventHandler(this.btnSetDeviceIP_Click);
            // 
            // tpSound
            // 
            resources.ApplyResources(this.tpSound, "tpSound");
            this.tpSound.Controls.Add(this.lblRestartToApplySettings2);
            this.tpSound.Controls.Add(this.lblVolumeValue);
            this.tpSound.Controls.Add(this.lblSoundList);
            this.tpSound.Controls.Add(this.btnGetVolume);
            this.tpSound.Controls.Add(this.lblSetVolume);
            this.tpSound.Controls.Add(this.btnApplyVolume);
            this.tpSound.Controls.Add(this.hsbSetVolume);
            this.tpSound.Controls.Add(this.btnDelCustomVoice);
            this.tpSound.Controls.Add(this.btnSetCustomVoice);
            this.tpSound.Controls.Add(this.cbVoiceType);
            this.tpSound.Name = "tpSound";
            this.tpSound.UseVisualStyleBackColor = true;
            // 
            // lblRestartToApplySettings2
            // 
            resources.ApplyResources(this.lblRestartToApplySettings2, "lblRestartToApplySettings2");
            this.lblRestartToApplySettings2.ForeColor = System.Drawing.Color.Red;
            this.lblRestartToApplySettings2.Name = "lblRestartToApplySettings2";
            // 
            // lblVolumeValue
            // 
            resources.ApplyResources(this.lblVolumeValue, "lblVolumeValue");
            this.lblVolumeValue.ForeColor = System.Drawing.Color.Black;
            this.lblVolumeValue.Name = "lblVolumeValue";
            // 
            // lblSoundList
            // 
            resources.ApplyResources(this.lblSoundList, "lblSoundList");
            this.lblSoundList.ForeColor = System.Drawing.Color.Black;
            this.lblSoundList.Name = "lblSoundList";
            // 
            // btnGetVolume
            // 
            resources.ApplyResources(this.btnGetVolume, "btnGetVolume");
            this.btnGetVolume.Name = "btnGetVolume";
            this.btnGetVolume.UseVisualStyleBackColor = true;
            this.btnGetVolume.Click += new System.EventHandler(this.btnGetVolume_Click);
            // 
            // lblSetVolume
            // 
            resources.ApplyResources(this.lblSetVolume, "lblSetVolume");
            this.lblSetVolume.ForeColor = System.Drawing.Color.Black;
            this.lblSetVolume.Name = "lblSetVolume";
            // 
            // btnApplyVolume
            // 
            resources.ApplyResources(this.btnApplyVolume, "btnApplyVolume");
            this.btnApplyVolume.Name = "btnApplyVolume";
            this.btnApplyVolume.UseVisualStyleBackColor = true;
            this.btnApplyVolume.Click += new System.EventHandler(this.btnApplyVolume_Click);
            // 
            // hsbSetVolume
            // 
            resources.ApplyResources(this.hsbSetVolume, "hsbSetVolume");
            this.hsbSetVolume.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hsbSetVolume.Maximum = 109;
            this.hsbSetVolume.Name = "hsbSetVolume";
            this.hsbSetVolume.Value = 100;
            this.hsbSetVolume.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hsbSetVolume_Scroll);
            // 
            // btnDelCustomVoice
            // 
            resources.ApplyResources(this.btnDelCustomVoice, "btnDelCustomVoice");
            this.btnDelCustomVoice.Name = "btnDelCustomVoice";
            this.btnDelCustomVoice.UseVisualStyleBackColor = true;
            this.btnDelCustomVoice.Click += new System.EventHandler(this.btnDelCustomVoice_Click);
            // 
            // btnSetCustomVoice
            // 
            resources.ApplyResources(this.btnSetCustomVoice, "btnSetCustomVoice");
            this.btnSetCustomVoice.Name = "btnSetCustomVoice";
            this.btnSetCustomVoice.UseVisualStyleBackColor = true;
            this.btnSetCustomVoice.Click += new System.EventHandler(this.btnSetCustomVoice_Click);
            // 
            // cbVoiceType
            // 
            resources.ApplyResources(this.cbVoiceType, "cbVoiceType");
            this.cbVoiceType.FormattingEnabled = true;
            this.cbVoiceType.Items.AddRange(new object[] {
            resources.GetString("cbVoiceType.Items"),
            resources.GetString("cbVoiceType.Items1"),
            resources.GetString("cbVoiceType.Items2"),
            resources.GetString("cbVoiceType.Items3"),
            resources.GetString("cbVoiceType.Items4"),
            resources.GetString("cbVoiceType.Items5"),
            resources.GetString("cbVoiceType.Items6"),
            resources.GetString("cbVoiceType.Items7"),
            resources.GetString("cbVoiceType.Items8"),
            resources.GetString("cbVoiceType.Items9"),
            resources.GetString("cbVoiceType.Items10"),
            resources.GetString("cbVoiceType.Items11"),
            resources.GetString("cbVoiceType.Items12"),
            resources.GetString("cbVoiceType.Items13"),
            resources.GetString("cbVoiceType.Items14"),
            resources.GetString("cbVoiceType.Items15"),
            resources.GetString("cbVoiceType.Items16"),
            resources.GetString("cbVoiceType.Items17"),
            resources.GetString("cbVoiceType.Items18"),
            resources.GetString("cbVoiceType.Items19"),
            resources.GetString("cbVoiceType.Items20"),
            resources.GetString("cbVoiceType.Items21"),
            resources.GetString("cbVoiceType.Items22"),
            resources.GetString("cbVoiceType.Items23"),
            resources.GetString("cbVoiceType.Items24"),
            resources.GetString("cbVoiceType.Items25"),
            resources.GetString("cbVoiceType.Items26"),
            resources.GetString("cbVoiceType.Items27"),
            resources.GetString("cbVoiceType.Items28"),
            resources.GetString("cbVoiceType.Items29"),
            resources.GetString("cbVoiceType.Items30"),
            resources.GetString("cbVoiceType.Items31"),
            resources.GetString("cbVoiceType.Items32"),
            resources.GetString("cbVoiceType.Items33"),
            resources.GetString("cbVoiceType.Items34"),
            resources.GetString("cbVoiceType.Items35"),
            resources.GetString("cbVoiceType.Items36"),
            resources.GetString("cbVoiceType.Items37"),
            resources.GetString("cbVoiceType.Items38"),
            resources.GetString("cbVoiceType.Items39"),
            resources.GetString("cbVoiceType.Items40"),
            resources.GetString("cbVoiceType.Items41"),
            resources.GetString("cbVoiceType.Items42"),
            resources.GetString("cbVoiceType.Items43"),
            resources.GetString("cbVoiceType.Items44"),
            resources.GetString("cbVoiceType.Items45"),
            resources.GetString("cbVoiceType.Items46"),
            resources.GetString("cbVoiceType.Items47"),
            resources.GetString("cbVoiceType.Items48"),
            resources.GetString("cbVoiceType.Items49"),
            resources.GetString("cbVoiceType.Items50"),
            resources.GetString("cbVoiceType.Items51"),
            resources.GetString("cbVoiceType.Items52"),
            resources.GetString("cbVoiceType.Items53"),
            resources.GetString("cbVoiceType.Items54"),
            resources.GetString("cbVoiceType.Items55"),
            resources.GetString("cbVoiceType.Items56"),
            resources.GetString("cbVoiceType.Items57"),
            resources.GetString("cbVoiceType.Items58"),
            resources.GetString("cbVoiceType.Items59"),
            resources.GetString("cbVoiceType.Items60"),
            resources.GetString("cbVoiceType.Items61"),
            resources.GetString("cbVoiceType.Items62"),
            resources.GetString("cbVoiceType.Items63"),
            resources.GetString("cbVoiceType.Items64")});
            this.cbVoiceType.Name = "cbVoiceType";
            this.cbVoiceType.SelectedIndexChanged += new System.EventHandler(this.cbVoiceType_SelectedIndexChanged);
            // 
            // tpStatus
            // 
            resources.ApplyResources(this.tpStatus, "tpStatus");
            this.tpStatus.Controls.Add(this.lblInfo);
            this.tpStatus.Controls.Add(this.lblMemoryStatus);
            this.tpStatus.Controls.Add(this.cbMemoryStatus);
            this.tpStatus.Controls.Add(this.txtGetDeviceStatus);
            this.tpStatus.Controls.Add(this.txtGetDeviceInfo);
            this.tpStatus.Controls.Add(this.btnGetDeviceStatus);
            this.tpStatus.Controls.Add(this.cbInfo);
            this.tpStatus.Controls.Add(this.btnGetDeviceInfo);
            this.tpStatus.Name = "tpStatus";
            this.tpStatus.UseVisualStyleBackColor = true;
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.ForeColor = System.Drawing.Color.Black;
            this.lblInfo.Name = "lblInfo";
            // 
            // lblMemoryStatus
            // 
            resources.ApplyResources(this.lblMemoryStatus, "lblMemoryStatus");
            this.lblMemoryStatus.ForeColor = System.Drawing.Color.Black;
            this.lblMemoryStatus.Name = "lblMemoryStatus";
            // 
            // cbMemoryStatus
            // 
            resources.ApplyResources(this.cbMemoryStatus, "cbMemoryStatus");
            this.cbMemoryStatus.FormattingEnabled = true;
            this.cbMemoryStatus.Items.AddRange(new object[] {
            resources.GetString("cbMemoryStatus.Items"),
            resources.GetString("cbMemoryStatus.Items1"),
            resources.GetString("cbMemoryStatus.Items2"),
            resources.GetString("cbMemoryStatus.Items3"),
            resources.GetString("cbMemoryStatus.Items4"),
            resources.GetString("cbMemoryStatus.Items5"),
            resources.GetString("cbMemoryStatus.Items6"),
            resources.GetString("cbMemoryStatus.Items7"),
            resources.GetString("cbMemoryStatus.Items8"),
            resources.GetString("cbMemoryStatus.Items9"),
            resources.GetString("cbMemoryStatus.Items10"),
            resources.GetString("cbMemoryStatus.Items11")});
            this.cbMemoryStatus.Name = "cbMemoryStatus";
            // 
            // txtGetDeviceStatus
            // 
            resources.ApplyResources(this.txtGetDeviceStatus, "txtGetDeviceStatus");
            this.txtGetDeviceStatus.Name = "txtGetDeviceStatus";
            this.txtGetDeviceStatus.ReadOnly = true;
            // 
            // txtGetDeviceInfo
            // 
            resources.ApplyResources(this.txtGetDeviceInfo, "txtGetDeviceInfo");
            this.txtGetDeviceInfo.Name = "txtGetDeviceInfo";
            this.txtGetDeviceInfo.ReadOnly = true;
            // 
            // btnGetDeviceStatus
            // 
            resources.ApplyResources(this.btnGetDeviceStatus, "btnGetDeviceStatus");
            this.btnGetDeviceStatus.Name = "btnGetDeviceStatus";
            this.btnGetDeviceStatus.UseVisualStyleBackColor = true;
            this.btnGetDeviceStatus.Click += new System.EventHandler(this.btnGetDeviceStatus_Click);
            // 
            // cbInfo
            // 
            resources.ApplyResources(this.cbInfo, "cbInfo");
            this.cbInfo.FormattingEnabled = true;
            this.cbInfo.Items.AddRange(new object[] {
            resources.GetString("cbInfo.Items"),
            resources.GetString("cbInfo.Items1"),
            resources.GetString("cbInfo.Items2"),
            resources.GetString("cbInfo.Items3"),
            resources.GetString("cbInfo.Items4"),
            resources.GetString("cbInfo.Items5"),
            resources.GetString("cbInfo.Items6"),
            resources.GetString("cbInfo.Items7"),
            resources.GetString("cbInfo.Items8"),
            resources.GetString("cbInfo.Items9"),
            resources.GetString("cbInfo.Items10"),
            resources.GetString("cbInfo.Items11"),
            resources.GetString("cbInfo.Items12"),
            resources.GetString("cbInfo.Items13"),
            resources.GetString("cbInfo.Items14"),
            resources.GetString("cbInfo.Items15"),
            resources.GetString("cbInfo.Items16"),
            resources.GetString("cbInfo.Items17"),
            resources.GetString("cbInfo.Items18"),
            resources.GetString("cbInfo.Items19"),
            resources.GetString("cbInfo.Items20"),
            resources.GetString("cbInfo.Items21"),
            resources.GetString("cbInfo.Items22"),
            resources.GetString("cbInfo.Items23"),
            resources.GetString("cbInfo.Items24"),
            resources.GetString("cbInfo.Items25"),
            resources.GetString("cbInfo.Items26"),
            resources.GetString("cbInfo.Items27"),
            resources.GetString("cbInfo.Items28"),
            resources.GetString("cbInfo.Items29"),
            resources.GetString("cbInfo.Items30"),
            resources.GetString("cbInfo.Items31"),
            resources.GetString("cbInfo.Items32"),
            resources.GetString("cbInfo.Items33"),
            resources.GetString("cbInfo.Items34"),
            resources.GetString("cbInfo.Items35"),
            resources.GetString("cbInfo.Items36"),
            resources.GetString("cbInfo.Items37"),
            resources.GetString("cbInfo.Items38"),
            resources.GetString("cbInfo.Items39"),
            resources.GetString("cbInfo.Items40"),
            resources.GetString("cbInfo.Items41"),
            resources.GetString("cbInfo.Items42"),
            resources.GetString("cbInfo.Items43"),
            resources.GetString("cbInfo.Items44"),
            resources.GetString("cbInfo.Items45"),
            resources.GetString("cbInfo.Items46"),
            resources.GetString("cbInfo.Items47"),
            resources.GetString("cbInfo.Items48"),
            resources.GetString("cbInfo.Items49"),
            resources.GetString("cbInfo.Items50"),
            resources.GetString("cbInfo.Items51"),
            resources.GetString("cbInfo.Items52"),
            resources.GetString("cbInfo.Items53"),
            resources.GetString("cbInfo.Items54"),
            resources.GetString("cbInfo.Items55"),
            resources.GetString("cbInfo.Items56"),
            resources.GetString("cbInfo.Items57"),
            resources.GetString("cbInfo.Items58"),
            resources.GetString("cbInfo.Items59"),
            resources.GetString("cbInfo.Items60"),
            resources.GetString("cbInfo.Items61"),
            resources.GetString("cbInfo.Items62"),
            resources.GetString("cbInfo.Items63"),
            resources.GetString("cbInfo.Items64"),
            resources.GetString("cbInfo.Items65"),
            resources.GetString("cbInfo.Items66"),
            resources.GetString("cbInfo.Items67"),
            resources.GetString("cbInfo.Items68"),
            resources.GetString("cbInfo.Items69"),
            resources.GetString("cbInfo.Items70"),
            resources.GetString("cbInfo.Items71"),
            resources.GetString("cbInfo.Items72"),
            resources.GetString("cbInfo.Items73"),
            resources.GetString("cbInfo.Items74"),
            resources.GetString("cbInfo.Items75"),
            resources.GetString("cbInfo.Items76"),
            resources.GetString("cbInfo.Items77"),
            resources.GetString("cbInfo.Items78"),
            resources.GetString("cbInfo.Items79"),
            resources.GetString("cbInfo.Items80")});
            this.cbInfo.Name = "cbInfo";
            // 
            // btnGetDeviceInfo
            // 
            resources.ApplyResources(this.btnGetDeviceInfo, "btnGetDeviceInfo");
            this.btnGetDeviceInfo.Name = "btnGetDeviceInfo";
            this.btnGetDeviceInfo.UseVisualStyleBackColor = true;
            this.btnGetDeviceInfo.Click += new System.EventHandler(this.btnGetDeviceInfo_Click);
            // 
            // tpControl
            // 
            resources.ApplyResources(this.tpControl, "tpControl");
            this.tpControl.Controls.Add(this.numericUpDownUserNumber);
            this.tpControl.Controls.Add(this.buttonDeleteUser);
            this.tpControl.Controls.Add(this.buttonEventsClear);
            this.tpControl.Controls.Add(this.buttonExportEvents);
            this.tpControl.Controls.Add(this.btnClearAllData);
            this.tpControl.Controls.Add(this.btnPowerOffDevice);
            this.tpControl.Controls.Add(this.btnRestartDevice);
            this.tpControl.Name = "tpControl";
            this.tpControl.UseVisualStyleBackColor = true;
            // 
            // numericUpDownUserNumber
            // 
            resources.ApplyResources(this.numericUpDownUserNumber, "numericUpDownUserNumber");
            this.numericUpDownUserNumber.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownUserNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownUserNumber.Name = "numericUpDownUserNumber";
            this.numericUpDownUserNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // buttonDeleteUser
            // 
            resources.ApplyResources(this.buttonDeleteUser, "buttonDeleteUser");
            this.buttonDeleteUser.Name = "buttonDeleteUser";
            this.buttonDeleteUser.UseVisualStyleBackColor = true;
            this.buttonDeleteUser.Click += new System.EventHandler(this.buttonDeleteUser_Click);
            // 
            // buttonEventsClear
            // 
            resources.ApplyResources(this.buttonEventsClear, "buttonEventsClear");
            this.buttonEventsClear.Name = "buttonEventsClear";
            this.buttonEventsClear.UseVisualStyleBackColor = true;
            this.buttonEventsClear.Click += new System.EventHandler(this.buttonEventsClear_Click);
            // 
            // buttonExportEvents
            // 
            resources.ApplyResources(this.buttonExportEvents, "buttonExportEvents");
            this.buttonExportEvents.Name = "buttonExportEvents";
            this.buttonExportEvents.UseVisualStyleBackColor = true;
            this.buttonExportEvents.Click += new System.EventHandler(this.buttonExportEvents_Click);
            // 
            // btnClearAllData
            // 
            resources.ApplyResources(this.btnClearAllData, "btnClearAllData");
            this.btnClearAllData.Name = "btnClearAllData";
            this.btnClearAllData.UseVisualStyleBackColor = true;
            this.btnClearAllData.Click += new System.EventHandler(this.btnClearAllData_Click);
            // 
            // btnPowerOffDevice
            // 
            resources.ApplyResources(this.btnPowerOffDevice, "btnPowerOffDevice");
            this.btnPowerOffDevice.Name = "btnPowerOffDevice";
            this.btnPowerOffDevice.UseVisualStyleBackColor = true;
            this.btnPowerOffDevice.Click += new System.EventHandler(this.btnPowerOffDevice_Click);
            // 
            // btnRestartDevice
            // 
            resources.ApplyResources(this.btnRestartDevice, "btnRestartDevice");
            this.btnRestartDevice.Name = "btnRestartDevice";
            this.btnRestartDevice.UseVisualStyleBackColor = true;
            this.btnRestartDevice.Click += new System.EventHandler(this.btnRestartDevice_Click);
            // 
            // gbConnection
            // 
            resources.ApplyResources(this.gbConnection, "gbConnection");
            this.gbConnection.Controls.Add(this.lblDeviceTime);
            this.gbConnection.Controls.Add(this.txtIP);
            this.gbConnection.Controls.Add(this.pbLogo);
            this.gbConnection.Controls.Add(this.lblPort);
            this.gbConnection.Controls.Add(this.btnConnect);
            this.gbConnection.Controls.Add(this.lblState);
            this.gbConnection.Controls.Add(this.txtPort);
            this.gbConnection.Controls.Add(this.lblIP);
            this.gbConnection.Name = "gbConnection";
            this.gbConnection.TabStop = false;
            // 
            // lblDeviceTime
            // 
            resources.ApplyResources(this.lblDeviceTime, "lblDeviceTime");
            this.lblDeviceTime.ForeColor = System.Drawing.Color.Black;
            this.lblDeviceTime.Name = "lblDeviceTime";
            // 
            // txtIP
            // 
            resources.ApplyResources(this.txtIP, "txtIP");
            this.txtIP.Name = "txtIP";
            // 
            // pbLogo
            // 
            resources.ApplyResources(this.pbLogo, "pbLogo");
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.TabStop = false;
            // 
            // lblPort
            // 
            resources.ApplyResources(this.lblPort, "lblPort");
            this.lblPort.Name = "lblPort";
            // 
            // btnConnect
            // 
            resources.ApplyResources(this.btnConnect, "btnConnect");
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // lblState
            // 
            resources.ApplyResources(this.lblState, "lblState");
            this.lblState.ForeColor = System.Drawing.Color.Black;
            this.lblState.Name = "lblState";
            // 
            // txtPort
            // 
            resources.ApplyResources(this.txtPort, "txtPort");
            this.txtPort.Name = "txtPort";
            // 
            // lblIP
            // 
            resources.ApplyResources(this.lblIP, "lblIP");
            this.lblIP.Name = "lblIP";
            // 
            // dlgSelectWav
            // 
            this.dlgSelectWav.FileName = "dlgSelectWav";
            resources.ApplyResources(this.dlgSelectWav, "dlgSelectWav");
            // 
            // timerDeviceTimeUpdater
            // 
            this.timerDeviceTimeUpdater.Interval = 1000;
            this.timerDeviceTimeUpdater.Tick += new System.EventHandler(this.timerDeviceTimeUpdater_Tick);
            // 
            // DeviceMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gbConnection);
            this.Controls.Add(this.gbSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "DeviceMain";
            this.Load += new System.EventHandler(this.DeviceMain_Load);
            this.gbSettings.ResumeLayout(false);
            this.tcSettingsTabs.ResumeLayout(false);
            this.tpGetOptions.ResumeLayout(false);
            this.tpGetOptions.PerformLayout();
            this.tpSetOptions.ResumeLayout(false);
            this.tpSetOptions.PerformLayout();
            this.tpSound.ResumeLayout(false);
            this.tpSound.PerformLayout();
            this.tpStatus.ResumeLayout(false);
            this.tpStatus.PerformLayout();
            this.tpControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUserNumber)).EndInit();
            this.gbConnection.ResumeLayout(false);
            this.gbConnection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Display the corresponding error message when the function is not successfully executed
        /// </summary>
        private void ShowErrorMessage()
        {
            // Stores the code in idwErrorCode, so the field always holds the last error read, not
            // only the current one.
            axCZKEM1.GetLastError(ref idwErrorCode);
            // The numeric code is appended after the localised prefix and shown under the
            // localised error caption.
            MessageBox.Show(resManager.GetString("sOperationReturnedError") + idwErrorCode.ToString(), resManager.GetString("sError"));
        }

        /// <summary>
        /// Reads the device clock as six separate integer fields and combines them into one
        /// DateTime. Only the connect branch of btnConnect_Click calls it.
        /// </summary>
        private DateTime dtGetDeviceTime()
        {
            // Placeholders for the ref arguments, which GetDeviceTime fills in.
            int vYear = 0;
            int vMonth = 0;
            int vDay = 0;
            int vHour = 0;
            int vMinute = 0;
            int vSecond = 0;
            // Stays DateTime.MinValue when GetDeviceTime fails, and callers receive that value.
            DateTime tmpDate = DateTime.MinValue;

            if (axCZKEM1.GetDeviceTime(iMachineNumber, ref vYear, ref vMonth, ref vDay, ref vHour, ref vMinute, ref vSecond))
            {
                // The DateTime constructor throws if the device returns fields outside valid
                // ranges, for example month 0.
                tmpDate = new DateTime(vYear, vMonth, vDay, vHour, vMinute, vSecond);
            }
            return tmpDate;
        }

        /// <summary>
        ///  connect /disconnect the device
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            //Ensure that the IP address and the port number are available.
            if ((txtIP.Text.Trim() == "") || (txtPort.Text.Trim() == ""))
            {
                // This check comes before the connect/disconnect toggle, so even disconnecting
                // needs both boxes filled.
                MessageBox.Show(resManager.GetString("sSpecifyIPAndPort"), resManager.GetString("sError"));
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            // The button caption is the connection state. The toggle works only while this text
            // equals the sDisconnect resource exactly, so localising or renaming the caption
            // elsewhere breaks disconnecting.
            if (btnConnect.Text == resManager.GetString("sDisconnect"))
            {
                // Disconnect's result is not checked. Local state is reset whatever it returns.
                axCZKEM1.Disconnect();
                bIsConnected = false;
                btnConnect.Text = resManager.GetString("sConnect");
                lblState.Text = resManager.GetString("sStateDisconnected");
                // The timer is disabled before the label is reset, so no later tick overwrites the
                // placeholder text.
                timerDeviceTimeUpdater.Enabled = false;
                lblDeviceTime.Text = "Время устройства: -";
                this.Cursor = Cursors.Default;
                return;
            }

            // Convert.ToInt32 throws on a port that is not a number, before any connection
            // attempt.
            bIsConnected = axCZKEM1.Connect_Net(txtIP.Text, Convert.ToInt32(txtPort.Text));
            if (bIsConnected == true)
            {
                btnConnect.Text = resManager.GetString("sDisconnect");
                // Repaints the caption at once. The handler keeps the UI thread busy with RegEvent
                // and the clock read before the form can repaint on its own.
                btnConnect.Refresh();
                lblState.Text = resManager.GetString("sStateConnected");
                iMachineNumber = 1;//In fact,when you are using the tcp/ip communication,this parameter will be ignored,that is any integer will all right.Here we use 1.
                axCZKEM1.RegEvent(iMachineNumber, 65535);//Here you can register the realtime events that you want to be triggered(the parameters 65535 means registering all)
                // The device clock is read once here. From then on the timer only adds seconds
                // locally, so the label is an estimate. If the read fails it counts up from
                // DateTime.MinValue.
                dtDeviceTime = dtGetDeviceTime();
                timerDeviceTimeUpdater.Enabled = true;
            }
            else
            {
                // On failure bIsConnected is already false from the Connect_Net result, and the
                // caption stays on connect.
                ShowErrorMessage();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Guard used at the start of nearly every device handler. It returns true when the caller
        /// must stop.
        /// </summary>
        private bool IsDeviceDisconnected()
        {
            // bIsConnected is the only source. The device is not probed, so a dropped link is seen
            // only when the next SDK call fails.
            if (bIsConnected == false)
            {
                // Shows the message itself, so callers only need to return.
                MessageBox.Show(resManager.GetString("sNotConnected"), resManager.GetString("sError"));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shows the QueryState result as a bare number in txtShow. QueryState takes no machine
        /// number.
        /// </summary>
        private void btnQueryState_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            int iStatus = 0;

            this.Cursor = Cursors.WaitCursor;
            if (axCZKEM1.QueryState(ref iStatus))
            {
                // The number is shown without any decoding.
                txtShow.Text = iStatus.ToString();
            }
            else
            {
                ShowErrorMessage();
            }
            this.Cursor = Cursors.Default;
        }

        private void btnGetSysOption_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            // Fixed option name; txtSet plays no part in this read.
            string sOption = "~PIN2Width";
            string sData = "";

            this.Cursor = Cursors.WaitCursor;
            if (axCZKEM1.GetSysOption(iMachineNumber, sOption, out sData))
            {
                txtShow.Text = sData;
            }
            else
            {
                ShowErrorMessage();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Note: When using the communication password to connect the device,call the commkey first
        /// </summary>
        private void btnSetDeviceCommPwd_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            // Empty input is rejected here. Non-numeric input throws in Convert.ToInt32 below.
            if (txtSet.Text.Trim() == "")
            {
                MessageBox.Show(resManager.GetString("sInputDevCommPWFirst"), resManager.GetString("sError"));
                return;
            }
            // Values beyond the int range throw OverflowException from Convert.ToInt32.
            int useSet = System.Convert.ToInt32(txtSet.Text.Trim());
            this.Cursor = Cursors.WaitCursor;
            if (axCZKEM1.SetDeviceCommPwd(iMachineNumber, useSet))
            {
                // A successful write followed by RefreshData is the pattern most setters here use.
                // RefreshData's own result is not checked.
                axCZKEM1.RefreshData(iMachineNumber);
                MessageBox.Show("Successfully set commKey! commKey=" + useSet.ToString(), "Success");
            }
            else
            {
                ShowErrorMessage();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Set communication password value.When set to not 0, communication password should be input when connect tcp.
        /// </summary>
        private void btnSetCommPassword_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            if (txtSet.Text.Trim() == "")
            {
                MessageBox.Show("Please input the computer communication password first", resManager.GetString("sError"));
                return;
            }
            // Non-numeric input throws FormatException here, after the empty check.
            int useSet = System.Convert.ToInt32(txtSet.Text.Trim());
            this.Cursor = Cursors.WaitCursor;
            // SetCommPassword takes no machine number, unlike SetDeviceCommPwd in
            // btnSetDeviceCommPwd_Click.
            if (axCZKEM1.SetCommPassword(useSet))
            {
                axCZKEM1.RefreshData(iMachineNumber);
                MessageBox.Show("Successfully set computer's commKey! commKey=" + useSet.ToString(), "Success");
            }
            else
            {
                ShowErrorMessage();
            }
            this.Cursor = Cursors.Default;
        }

        private void btnSetSysOption_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            // This is the option that btnChangeTo9_Click also writes, but here without that
            // handler's value restriction or confirmation prompts.
            string sOption = OPTION_ZKFPVersion;
            // The trimmed text is written under OPTION_ZKFPVersion with no range check; an empty
            // string is sent as well.
            string sData = txtSet.Text.Trim();
            this.Cursor = Cursors.WaitCursor;
            if (axCZKEM1.SetSysOption(iMachineNumber, sOption, sData))
            {
                axCZKEM1.RefreshData(iMachineNumber);
                MessageBox.Show("Successfully set " + sOption + " ! value=" + sData, "Success");
            }
            else
            {
                ShowErrorMessage();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Browsing the list with the arrow keys therefore sends one PlayVoiceByIndex call per item
        /// passed. The result of each call is ignored.
        /// </summary>
        private void cbVoiceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every selection change, with no connection check.
            axCZKEM1.PlayVoiceByIndex(cbVoiceType.SelectedIndex);
        }

        /// <summary>
        /// Uploads a chosen .wav file as the custom voice for the selected index. The order is:
        /// pick the file, enable custom voice for that index, upload, then enable again with the
        /// same arguments.
        /// </summary>
        private void btnSetCustomVoice_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            //Select Custom Sound File (.wav) 
            if (dlgSelectWav.ShowDialog() != DialogResult.OK)
                return;
            // Both EnableCustomizeVoice results are ignored. Only the SetCustomizeVoice result is
            // reported, through the window title.
            axCZKEM1.EnableCustomizeVoice(iMachineNumber, cbVoiceType.SelectedIndex, 1);
            bool ret = axCZKEM1.SetCustomizeVoice(iMachineNumber, cbVoiceType.SelectedIndex, dlgSelectWav.FileName);
            // The result replaces the window title and its version text until restart.
            this.Text = ret.ToString();
            axCZKEM1.EnableCustomizeVoice(iMachineNumber, cbVoiceType.SelectedIndex, 1);
        }

        private void btnDelCustomVoice_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            // With no voice selected, SelectedIndex is -1 and that value is sent.
            bool ret = axCZKEM1.DelCustomizeVoice(iMachineNumber, cbVoiceType.SelectedIndex);
            // The result replaces the window title, as in btnSetCustomVoice_Click.
            this.Text = ret.ToString();
        }

        private void btnGetVolume_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            string sData = "";
            this.Cursor = Cursors.WaitCursor;
            axCZKEM1.GetSysOption(iMachineNumber, "VOLUME", out sData);
            // The label is updated before the conversion, so it shows the raw reply even when the
            // next line throws.
            lblVolumeValue.Text = sData;
            // The GetSysOption result is not checked. An empty reply makes Convert.ToInt32 throw.
            // A value above the bar's Maximum of 109 makes the Value setter throw
            // ArgumentOutOfRangeException.
            hsbSetVolume.Value = Convert.ToInt32(sData);
            this.Cursor = Cursors.Default;
        }

        private void hsbSetVolume_Scroll(object sender, ScrollEventArgs e)
        {
            // With the WinForms default LargeChange of 10, dragging reaches at most 109 - 10 + 1 =
            // 100. Only code can set 101..109.
            lblVolumeValue.Text = hsbSetVolume.Value.ToString();
        }

        private void btnApplyVolume_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            string sOption = "VOLUME";
            // The bar position is sent as is, so the range sent is 0..100 from the user and up to
            // 109 from btnGetVolume.
            string sData = hsbSetVolume.Value.ToString();
            this.Cursor = Cursors.WaitCursor;
            // The message names the option and repeats the value sent. For example, bar position
            // 75 is sent and shown as "75".
            if (axCZKEM1.SetSysOption(iMachineNumber, sOption, sData))
            {
                axCZKEM1.RefreshData(iMachineNumber);
                MessageBox.Show(resManager.GetString("sSuccessfullySet") + sOption + resManager.GetString("sCurrentValue") + sData, resManager.GetString("sOperationReturnedSuccess"));
            }
            else
            {
                ShowErrorMessage();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Typical getter shape used by the handlers that follow: guard, wait cursor, one SDK call
        /// that fills a local string, the value shown in txtShow on success, ShowErrorMessage on
        /// failure, then the cursor reset.
        /// </summary>
        private void btnGetFirmwareVersion_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            string sVersion = "";
            this.Cursor = Cursors.WaitCursor;
            if (axCZKEM1.GetFirmwareVersion(iMachineNumber, ref sVersion))
            {
                txtShow.Text = sVersion;
            }
            else
            {
                ShowErrorMessage();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Option name shared by btnGetProductCode_Click, btnSetSysOption_Click and
        /// btnChangeTo9_Click.
        /// </summary>
        const string OPTION_ZKFPVersion = "~ZKFPVersion";
        /// <summary>
        /// Shows the product code and the algorithm version together. The second value comes from
        /// the OPTION_ZKFPVersion system option, not from the product code call.
        /// </summary>
        private void btnGetProductCode_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            string sData = "";

            this.Cursor = Cursors.WaitCursor;
            if (axCZKEM1.GetProductCode(iMachineNumber, out sData))
            {
                string VersionZkfp = "";
                // The result of this read is ignored. VersionZkfp stays empty if it fails, and the
                // product code is still shown.
                axCZKEM1.GetSysOption(iMachineNumber, OPTION_ZKFPVersion, out VersionZkfp);
                // Two localised prompts frame the values, so the box reads prompt, code, prompt,
                // version on one line.
                txtShow.Text = resManager.GetString("sProductCodePrompt") + sData +
                    resManager.GetString("sAlgVersionPrompt") + VersionZkfp;
            }
            else
            {
                ShowErrorMessage();
            }
            this.Cursor = Cursors.Default;
        }

        private void btnGetPlatform_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            string sValue = "";

            this.Cursor = Cursors.WaitCursor;
            if (axCZKEM1.GetPlatform(iMachineNumber, ref sValue))
            {
                // The platform string is shown exactly as returned.
                txtShow.Text = sValue;
            }
            else
            {
                ShowErrorMessage();
            }
            this.Cursor = Cursors.Default;
        }

        private void btnGetSerialNumber_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            string sData = "";
            this.Cursor = Cursors.WaitCursor;
            // GetSerialNumber uses an out parameter, so the initial empty string is never passed
            // in.
            if (axCZKEM1.GetSerialNumber(iMachineNumber, out sData))
            {
                txtShow.Text = sData;
            }
            else
            {
                ShowErrorMessage();
            }
            this.Cursor = Cursors.Default;
        }

        private void btnGetDeviceMAC_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            string sMAC = "";

            this.Cursor = Cursors.WaitCursor;
            if (axCZKEM1.GetDeviceMAC(iMachineNumber, ref sMAC))
            {
                // The MAC text is shown as returned, with no reformatting.
                txtShow.Text = sMAC;
            }
            else
            {
                ShowErrorMessage();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Bound to btnGetIPSettings. Shows address, mask and gateway from three separate SDK
        /// reads, in that order.
        /// </summary>
        private void btnGetDeviceIP_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            string sValue = "";

            this.Cursor = Cursors.WaitCursor;
            // The three reads are independent. A failure shows an error and moves on to the next
            // read.
            if (axCZKEM1.GetDeviceIP(iMachineNumber, ref sValue))
            {
                // This first read replaces the box contents; the next two append to it.
                txtShow.Text = resManager.GetString("sIPPrompt") + sValue;
            }
            else
            {
                ShowErrorMessage();
            }
            sValue = "";
            // Mask and gateway are read as named system options, not through a dedicated call like
            // GetDeviceIP.
            if (axCZKEM1.GetSysOption(iMachineNumber, "NetMask", out sValue))
            {
                // Appends to txtShow. If the IP read failed, the old box content stays in front of
                // the mask.
                txtShow.Text += resManager.GetString("sMaskPrompt") + sValue;
            }
            else
            {
                ShowErrorMessage();
            }
            sValue = "";
            if (axCZKEM1.GetSysOption(iMachineNumber, "GATEIPAddress", out sValue))
            {
                txtShow.Text += resManager.GetString("sGatewayPrompt") + sValue;
            }
            else
            {
                ShowErrorMessage();
            }

            this.Cursor = Cursors.Default;

        }

        /// <summary>
        /// GetSDKVersion takes no machine number.
        /// </summary>
        private void btnGetSDKVersion_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            string sSDKVersion = "";
            this.Cursor = Cursors.WaitCursor;
            if (axCZKEM1.GetSDKVersion(ref sSDKVersion))
            {
                txtShow.Text = sSDKVersion;
            }
            else
            {
                ShowErrorMessage();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// GetVendor takes no machine number either.
        /// </summary>
        private void btnGetVendor_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            string Manufacturer = "";
            this.Cursor = Cursors.WaitCursor;
            if (axCZKEM1.GetVendor(ref Manufacturer))
            {
                txtShow.Text = Manufacturer;
            }
            else
            {
                ShowErrorMessage();
            }
            this.Cursor = Cursors.Default;
        }

        private void btnSetDeviceIP_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            // Only an empty box is rejected. The address format is left to the device.
            if (txtSet.Text.Trim() == "")
            {
                MessageBox.Show(resManager.GetString("sIPAddressRequired"), resManager.GetString("sError"));
                return;
            }
            string sIP = txtSet.Text.Trim();

            this.Cursor = Cursors.WaitCursor;
            // txtIP is not updated here. After the device takes a new address, that address must
            // be typed into txtIP before reconnecting.
            if (axCZKEM1.SetDeviceIP(iMachineNumber, sIP))
            {
                axCZKEM1.RefreshData(iMachineNumber);
                MessageBox.Show(resManager.GetString("sSuccessfullySet") + "IP address" + resManager.GetString("sCurrentValue") + sIP, resManager.GetString("sOperationReturnedSuccess"));
            }
            else
            {
                ShowErrorMessage();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Writes the NetMask option from txtSet. btnGetDeviceIP_Click reads the same option back.
        /// </summary>
        private void btnSetNetworkMask_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            string sOption = "NetMask";
            // Sent as typed; an empty box is sent as an empty value.
            string sData = txtSet.Text.Trim();
            this.Cursor = Cursors.WaitCursor;
            if (axCZKEM1.SetSysOption(iMachineNumber, sOption, sData))
            {
                axCZKEM1.RefreshData(iMachineNumber);
                MessageBox.Show(resManager.GetString("sSuccessfullySet") + sOption + resManager.GetString("sCurrentValue") + sData, resManager.GetString("sOperationReturnedSuccess"));
            }
            else
            {
                ShowErrorMessage();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Writes GATEIPAddress, the option btnGetDeviceIP_Click reads as the gateway. The trimmed
        /// text is sent even when it is empty.
        /// </summary>
        private void btnSetGateway_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            string sOption = "GATEIPAddress";
            string sData = txtSet.Text.Trim();
            this.Cursor = Cursors.WaitCursor;
            if (axCZKEM1.SetSysOption(iMachineNumber, sOption, sData))
            {
                axCZKEM1.RefreshData(iMachineNumber);
                MessageBox.Show(resManager.GetString("sSuccessfullySet") + sOption + resManager.GetString("sCurrentValue") + sData, resManager.GetString("sOperationReturnedSuccess"));
            }
            else
            {
                ShowErrorMessage();
            }
            this.Cursor = Cursors.Default;
        }

        private void btnSetPort_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            // Writes UDPPort, not the TCP port used in btnConnect_Click.
            string sOption = "UDPPort";
            string sData = txtSet.Text.Trim();
            this.Cursor = Cursors.WaitCursor;
            if (axCZKEM1.SetSysOption(iMachineNumber, sOption, sData))
            {
                axCZKEM1.RefreshData(iMachineNumber);
                MessageBox.Show(resManager.GetString("sSuccessfullySet") + sOption + resManager.GetString("sCurrentValue") + sData, resManager.GetString("sOperationReturnedSuccess"));
            }
            else
            {
                ShowErrorMessage();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Writes the algorithm version option and allows only "10" or "9". On product codes
        /// containing EX, the user must confirm two prompts first.
        /// </summary>
        private void btnChangeTo9_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            this.Cursor = Cursors.WaitCursor;

            string product_code = "";
            if (axCZKEM1.GetProductCode(iMachineNumber, out product_code))
            {
                // The two warnings appear only when the product code contains "EX". If
                // GetProductCode fails, the version is written with no warning.
                if (product_code.Contains("EX"))
                {
                    // Any answer other than Yes cancels before anything is written and resets the
                    // cursor.
                    if (DialogResult.Yes
                        != MessageBox.Show("Вы пытаетесь изменить версию алгоритма на устройстве FingerPass EX, действие необратимо. Продолжить?",
                        "Предупреждение!", MessageBoxButtons.YesNo))
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    if (DialogResult.Yes
                        != MessageBox.Show("После изменения версии алгоритма на 10-й, устройство FingerPass EX не сможет работать с 9 ми шаблонами. В случае использования сканера UMatch 3.5 создаются только шаблоны 9-й версии. Продолжить?",
                        "Предупреждение!", MessageBoxButtons.YesNo))
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }
            }

            // Any input other than exactly "10", including an empty box, is sent as "9". So the
            // check below always passes.
            string sData = txtSet.Text.Trim();
            // For example, "10" or " 10 " stays "10", while "11", "9" or an empty box becomes "9".
            if (sData != "10")
                sData = "9";
            if (sData == "10" || sData == "9")
            {
                // Unlike the other setters, no RefreshData follows this write.
                if (axCZKEM1.SetSysOption(iMachineNumber, OPTION_ZKFPVersion, sData))
                {
                    MessageBox.Show(resManager.GetString("sSuccessfullySet") + "Math version" + resManager.GetString("sCurrentValue") + sData, resManager.GetString("sOperationReturnedSuccess"));
                }
                else
                {
                    ShowErrorMessage();
                }
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Converts the trimmed txtSet text to an integer and writes it with SetDeviceInfo.
        /// Non-numeric text throws FormatException before the device is called.
        /// </summary>
        private void btn1nThreshold_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            if (txtSet.Text.Trim() == "")
            {
                MessageBox.Show("Please input the 1:N threshold value first", resManager.GetString("sError"));
                return;
            }
            string sData = txtSet.Text.Trim();
            this.Cursor = Cursors.WaitCursor;
            //---Set the FP 1:N threshold value in your device.
            if (axCZKEM1.SetDeviceInfo(iMachineNumber, 23, System.Convert.ToInt32(sData)))
            {
                axCZKEM1.RefreshData(iMachineNumber);
                // The message repeats the trimmed text, not the parsed number: "007" is sent as 7
                // but shown as 007.
                MessageBox.Show(resManager.GetString("sSuccessfullySet") + "1:N Threshold" + resManager.GetString("sCurrentValue") + sData, resManager.GetString("sOperationReturnedSuccess"));
            }
            else
            {
                ShowErrorMessage();
            }
            this.Cursor = Cursors.Default;
        }

        private void btnSetLockDelay_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            if (txtSet.Text.Trim() == "")
            {
                MessageBox.Show("Please input the delay time", resManager.GetString("sError"));
                return;
            }
            // Uses the untrimmed text. Convert.ToInt32 accepts surrounding whitespace, and other
            // non-numeric text throws.
            int iValue = System.Convert.ToInt32(txtSet.Text);
            this.Cursor = Cursors.WaitCursor;
            //Set the delay time that the door will be opend
            if (axCZKEM1.SetDeviceInfo(iMachineNumber, 5, iValue))
            {
                axCZKEM1.RefreshData(iMachineNumber);
                // iValue is concatenated as an int, so this message shows the parsed number, not
                // the typed text.
                MessageBox.Show(resManager.GetString("sSuccessfullySet") + "Lock Delay" +
                    resManager.GetString("sCurrentValue") + iValue, resManager.GetString("sOperationReturnedSuccess"));
            }
            else
            {
                ShowErrorMessage();
            }
            this.Cursor = Cursors.Default;
        }

        private void btnRepRecDelay_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            if (txtSet.Text.Trim() == "")
            {
                MessageBox.Show("Please input the repeated record delay value first", resManager.GetString("sError"));
                return;
            }
            string sData = txtSet.Text.Trim();
            this.Cursor = Cursors.WaitCursor;
            // Non-numeric text throws FormatException before the device is called.
            if (axCZKEM1.SetDeviceInfo(iMachineNumber, 8, System.Convert.ToInt32(sData)))
            {
                axCZKEM1.RefreshData(iMachineNumber);
                // As in btn1nThreshold_Click, the text is shown as typed, so leading zeros appear
                // here but not in the value sent.
                MessageBox.Show(resManager.GetString("sSuccessfullySet") + "Rep Rec Delay" + resManager.GetString("sCurrentValue") + sData, resManager.GetString("sOperationReturnedSuccess"));
            }
            else
            {
                ShowErrorMessage();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Passes the parsed number to Beep. The result is ignored and no message is shown either
        /// way.
        /// </summary>
        private void btnBeep_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            if (txtSet.Text.Trim() == "")
            {
                MessageBox.Show("Please input the beep time first", resManager.GetString("sError"));
                return;
            }
            string sData = txtSet.Text.Trim();
            this.Cursor = Cursors.WaitCursor;
            //---Tests the device speaker is working.
            axCZKEM1.Beep(System.Convert.ToInt32(sData));
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same shape as btnSetLockDelay_Click, but with a different SetDeviceInfo index and a
        /// different message label; the untrimmed text is converted.
        /// </summary>
        private void btnAuthMethods_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            if (txtSet.Text.Trim() == "")
            {
                MessageBox.Show("Please input the delay time", resManager.GetString("sError"));
                return;
            }
            int iValue = System.Convert.ToInt32(txtSet.Text);
            this.Cursor = Cursors.WaitCursor;
            if (axCZKEM1.SetDeviceInfo(iMachineNumber, 28, iValue))
            {
                axCZKEM1.RefreshData(iMachineNumber);
                MessageBox.Show(resManager.GetString("sSuccessfullySet") + "Auth. methods" +
                    resManager.GetString("sCurrentValue") + iValue, resManager.GetString("sOperationReturnedSuccess"));
            }
            else
            {
                ShowErrorMessage();
            }
            this.Cursor = Cursors.Default;
        }

        private void btnCardOnly_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            if (txtSet.Text.Trim() == "")
            {
                MessageBox.Show("Please input the delay time", resManager.GetString("sError"));
                return;
            }
        }

        private string EnabledStatusAsString(int EnabledStatusAsInt)
        {
            // Only 0 reads as disabled; any other value, negative included, reads as enabled.
            if (0 == EnabledStatusAsInt) return resManager.GetString("sDisabled");
            return resManager.GetString("sEnabled");
        }
        /// <summary>
        /// Unlike most device handlers, this one leaves the cursor unchanged while it waits for the
        /// device.
        /// </summary>
        private void btnGetDeviceStatus_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            // Only the placeholder text "---" is rejected before the index is computed.
            if (cbMemoryStatus.Text.Trim() == "---")
            {
                MessageBox.Show(resManager.GetString("sSelectInfoType"), resManager.GetString("sError"));
                return;
            }
            // The list position maps to the SDK index by adding one, so the first item asks for
            // index 1. Reordering or inserting items in cbMemoryStatus shifts every request. With
            // no selection, -1 becomes 0.
            int iIndex = cbMemoryStatus.SelectedIndex + 1;
            int iValue = 0;
            if (axCZKEM1.GetDeviceStatus(iMachineNumber, iIndex, ref iValue))
            {
                txtGetDeviceStatus.Text = iValue.ToString();//When value of status is -1,it means no this type of status
            }
            else
            {
                ShowErrorMessage();
            }
        }

        private void btnGetDeviceInfo_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            if (cbInfo.Text.Trim() == "---")
            {
                MessageBox.Show(resManager.GetString("sSelectInfoType"), resManager.GetString("sError"));
                return;
            }
            // Same mapping as cbMemoryStatus: the first item of cbInfo is index 1. The switch
            // below depends on this order.
            int iIndex = cbInfo.SelectedIndex + 1;
            int iValue = 0;
            if (axCZKEM1.GetDeviceInfo(iMachineNumber, iIndex, ref iValue))
            {
                // The index picks how the number is shown. For example, index 9 with value 3 shows
                // "9600", and index 13 with value 0 shows the sDisabled text.
                switch (iIndex)
                {
                    case 3:
                        // Values outside 0..3 leave the box showing the previous result.
                        switch (iValue)
                        {
                            case 0:
                                txtGetDeviceInfo.Text = "En";
                                break;
                            case 1:
                                txtGetDeviceInfo.Text = "Ru";
                                break;
                            case 2:
                                txtGetDeviceInfo.Text = "Lng3";
                                break;
                            case 3:
                                txtGetDeviceInfo.Text = "Lng4";
                                break;
                        }
                        break;
                    case 9:
                        // Every value above 6 shows "115200".
                        switch (iValue)
                        {
                            case 0:
                                txtGetDeviceInfo.Text = "1200";
                                break;
                            case 1:
                                txtGetDeviceInfo.Text = "2400";
                                break;
                            case 2:
                                txtGetDeviceInfo.Text = "4800";
                                break;
                            case 3:
                                txtGetDeviceInfo.Text = "9600";
                                break;
                            case 4:
                                txtGetDeviceInfo.Text = "19200";
                                break;
                            case 5:
                                txtGetDeviceInfo.Text = "38400";
                                break;
                            case 6:
                                txtGetDeviceInfo.Text = "57600";
                                break;
                            // Negative values land here too.
                            default:
                                txtGetDeviceInfo.Text = "115200";
                                break;
                        }
                        break;
                    // Indexes 13, 14 and 15 share the enabled/disabled reading from
                    // EnabledStatusAsString.
                    case 13:
                        txtGetDeviceInfo.Text = EnabledStatusAsString(iValue);
                        break;
                    case 14:
                        txtGetDeviceInfo.Text = EnabledStatusAsString(iValue);
                        break;
                    case 15:
                        txtGetDeviceInfo.Text = EnabledStatusAsString(iValue);
                        break;
                    case 18:
                        // Values other than 87 and 88 leave the box showing the previous result.
                        switch (iValue)
                        {
                            case 87:
                                txtGetDeviceInfo.Text = "Power Off";
                                break;
                            case 88:
                                txtGetDeviceInfo.Text = "Hibernate";
                                break;
                        }
                        break;
                    case 29:
                        // Every value not listed shows "10M-H".
                        switch (iValue)
                        {
                            case (1):
                                txtGetDeviceInfo.Text = "100M-H";
                                break;
                            case (4):
                                txtGetDeviceInfo.Text = "10M-F";
                                break;
                            case (5):
                                txtGetDeviceInfo.Text = "100M-F";
                                break;
                            case (8):
                                txtGetDeviceInfo.Text = "Auto";
                                break;
                            default:
                                txtGetDeviceInfo.Text = "10M-H";
                                break;
                        }
                        break;
                    // Every other index shows the raw number.
                    default:
                        txtGetDeviceInfo.Text = iValue.ToString();
                        break;
                }
            }
            else
            {
                ShowErrorMessage();
            }
        }

        /// <summary>
        /// Sends the restart request and ignores its result. The form stays marked as connected
        /// afterwards.
        /// </summary>
        private void btnRestartDevice_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            this.Cursor = Cursors.WaitCursor;
            axCZKEM1.RestartDevice(iMachineNumber);
            this.Cursor = Cursors.Default;
        }

        private void btnPowerOffDevice_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            this.Cursor = Cursors.WaitCursor;
            axCZKEM1.PowerOffDevice(iMachineNumber);
            // Reuses the connect handler to reset local state. While connected the button reads
            // sDisconnect, so the disconnect branch runs. If the IP or port box is empty, that
            // handler returns early and the form stays marked connected.
            btnConnect_Click(null, null);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shows a short success box when ClearData returns true, or ShowErrorMessage when it
        /// returns false.
        /// </summary>
        private void btnClearAllData_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            this.Cursor = Cursors.WaitCursor;
            // The success text does not include the ClearData argument.
            if (axCZKEM1.ClearData(iMachineNumber, 5))
            {
                MessageBox.Show("Data ", "Success");
            }
            else
            {
                ShowErrorMessage();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Exports the device event log to a text file the user chooses. The steps run in this
        /// order: count check, confirmation, file dialog, platform and product code reads, log
        /// load, the platform-specific reader, then the file write. Any of the first three steps
        /// can end the export without touching the device log.
        /// </summary>
        private void buttonExportEvents_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            // Starts at -1; GetDeviceStatus replaces it on success.
            int iLogsCount = -1;
            // The code treats status index 6 as the number of stored events. The export stops if
            // the read fails.
            if (!axCZKEM1.GetDeviceStatus(iMachineNumber, 6, ref iLogsCount))
            {
                MessageBox.Show("Не удалось получить количество событий");
                return;
            }

            // Only a count of exactly zero ends here. Any other value, including one left
            // negative, goes on to the prompt.
            if (iLogsCount == 0)
            {
                MessageBox.Show("Терминал не содержит событий");
                return;
            }

            // The count appears in the prompt. Cancelling ends here, before any file or log work.
            if (MessageBox.Show(string.Format("Количество событий на устройстве: {0}. Сохранить их?", iLogsCount),
                    "Экспорт событий", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }

            // The using declaration disposes the dialog when the method returns.
            using var dlg = new SaveFileDialog();
            // The IP text goes into the suggested file name, so the user sees which terminal the
            // file came from.
            dlg.FileName = string.Format("terminal_{0}_events.txt", txtIP.Text);
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Platform and product code are read again on every export. The readers below depend
            // on both, and the same connection may now reach a different terminal.
            _ZkPlatform = axCZKEM1.IsTFTMachine(iMachineNumber) ? ZkPlatform.TFT : ZkPlatform.BW;

            {
                string productCode = null;
                // If this read fails, _ProductCode keeps the value from an earlier export or the
                // initial empty string.
                if (axCZKEM1.GetProductCode(iMachineNumber, out productCode))
                    _ProductCode = productCode;
            }

            // Filled by one of the readers, in the order in which the SDK returns records.
            var events = new List<TerminalEvent>();

            // Loads the log into the SDK's memory, where the readers below take it record by record.
            axCZKEM1.ReadGeneralLogData(iMachineNumber);
            // BW terminals return a numeric enroll number and a time string through
            // GetGeneralLogDataStr. TFT terminals return a string enroll number and separate date
            // fields through SSR_GetGeneralLogData.
            if (_ZkPlatform == ZkPlatform.BW)
            {
                ReadBwEvents(events, axCZKEM1);
            }
            else
            {
                ReadTftEvents(events, axCZKEM1);
            }

            // One line per event, using TerminalEvent.ToString. An existing file is overwritten.
            // If every record was skipped, an empty file is still written.
            File.WriteAllLines(dlg.FileName, events.Select(i => i.ToString()).ToArray());
        }

        /// <summary>
        /// Turns each TFT log record into a TerminalEvent and appends it to ret. It reads
        /// iMachineNumber and _ProductCode from the form, so buttonExportEvents_Click must set them
        /// and load the log before calling it.
        /// </summary>
        private void ReadTftEvents(IList<TerminalEvent> ret, zkemkeeper.CZKEM Proxy)
        {
            // Reads records until the SDK returns false. That false marks both the end of the log
            // and a read failure, so the two cannot be told apart.
            while (true)
            {
                string dwEnrollNumber;
                int dwVerifyMode;
                int dwInOutMode;

                int dwYear;
                int dwMonth;
                int dwDay;
                int dwHour;
                int dwMinute;
                int dwSecond;
                // dwWorkCode is passed by ref, so it needs a value before the call; the other
                // fields are out parameters.
                int dwWorkCode = 0;

                // Each call returns the next record; the loop passes no position of its own.
                var ok = Proxy.SSR_GetGeneralLogData(
                    iMachineNumber,
                    out dwEnrollNumber,
                    out dwVerifyMode,
                    out dwInOutMode,
                    out dwYear, out dwMonth, out dwDay, out dwHour, out dwMinute, out dwSecond, ref dwWorkCode);

                if (!ok)
                    break;

                // The device fields go straight into the DateTime constructor. An out-of-range
                // field throws here, and that stops the whole export.
                var dt = new DateTime(dwYear, dwMonth, dwDay, dwHour, dwMinute, dwSecond);

                int userId;
                // Records whose enroll number is not an integer are dropped without notice.
                // TerminalEvent only holds an int user id.
                if (int.TryParse(dwEnrollNumber, out userId))
                {
                    var info = new TerminalEvent();
                    info.UserId = userId;
                    // The verify mode is shifted by one into TerminalEventKind, so verify mode 0
                    // becomes kind 1. Changing either enum's numbering changes what is exported.
                    info.Kind = (TerminalEventKind)(dwVerifyMode + 1);

                    // Only for the product code "Finger Pass V8", in/out modes 2 and 4 swap, and 3
                    // and 5 swap, before mapping. So 2 is read as 4 and 5 as 3. Other codes, or an
                    // empty code when the read failed, keep the raw mode.
                    if (_ProductCode == "Finger Pass V8")
                        switch (dwInOutMode)
                        {
                            // Example for Finger Pass V8: raw mode 4 becomes 2 and is then cast to
                            // ZkEventKind. Modes 0 and 1, and values above 5, pass through
                            // unchanged.
                            case 2: dwInOutMode = 4; break;
                            case 3: dwInOutMode = 5; break;
                            case 4: dwInOutMode = 2; break;
                            case 5: dwInOutMode = 3; break;
                        }

                    // Only CheckIn, BreakIn and OperationalTimeIn count as In. Every other value,
                    // including ones ZkEventKind does not name, counts as Out. AccessDenied then
                    // overrides this below.
                    var io = (ZkEventKind)dwInOutMode;
                    info.InOut = ((io == ZkEventKind.CheckIn) ||
                                  (io == ZkEventKind.BreakIn) ||
                                  (io == ZkEventKind.OperationalTimeIn))
                                     ? TerminalEventInOutKind.GenericCheckIn
                                     : TerminalEventInOutKind.GenericCheckOut;

                    // Keeps the mode after any swap, so the export holds the remapped value.
                    info.InOutParameter = dwInOutMode;

                    // AccessDenied overrides the In/Out choice above and clears the parameter to
                    // 0.
                    if (io == ZkEventKind.AccessDenied)
                    {
                        info.InOut = TerminalEventInOutKind.AccessDenied;
                        info.InOutParameter = 0;
                    }

                    info.DateTime = dt;

                    ret.Add(info);
                }
            }
        }
        /// <summary>
        /// BW counterpart of ReadTftEvents. It reads records with GetGeneralLogDataStr until that
        /// returns false, parses the time string, and builds TerminalEvent objects with the same
        /// verify-mode and in/out mapping, but without the product-code swap.
        /// </summary>
        private void ReadBwEvents(IList<TerminalEvent> ret, zkemkeeper.CZKEM Proxy)
        {
            while (true)
            {
                // The ref arguments are reset on every pass, so a field left untouched by the SDK
                // does not carry over from the previous record.
                int dwEnrollNumber = 0;
                int dwVerifyMode = 0;
                int dwInOutMode = 0;
                string strTimeString = null;

                // As in the TFT reader, each call yields the next record and false ends the loop.
                if (!Proxy.GetGeneralLogDataStr(iMachineNumber,
                    ref dwEnrollNumber, ref dwVerifyMode, ref dwInOutMode, ref strTimeString))
                    break;

                // Stays MinValue when ParseExact throws; the check below uses that as the failure
                // mark.
                var dt = DateTime.MinValue;
                try
                {
                    // The format is fixed to the "yyyy-MM-dd HH:mm:ss" layout under the invariant
                    // culture. Any other layout fails to parse.
                    dt = DateTime.ParseExact(strTimeString,
                        @"yyyy'-'MM'-'dd' 'HH':'mm':'ss", CultureInfo.InvariantCulture.DateTimeFormat);
                }
                catch (Exception)
                { }

                // DateTime.MinValue means the time could not be parsed. Such a record is skipped
                // and the loop goes on to the next one instead of stopping.
                if (dt == DateTime.MinValue)
                {
                    // Unlike ReadTftEvents, a bad timestamp here skips the record instead of
                    // throwing.
                    continue;
                }

                var info = new TerminalEvent();
                // The enroll number is already an int, so it is not parsed and no record is
                // dropped because of its format.
                info.UserId = dwEnrollNumber;
                // Same +1 shift into TerminalEventKind as in ReadTftEvents.
                info.Kind = (TerminalEventKind)(dwVerifyMode + 1);

                var io = (ZkEventKind)dwInOutMode;
                info.InOut = ((io == ZkEventKind.CheckIn) ||
                              (io == ZkEventKind.BreakIn) ||
                              (io == ZkEventKind.OperationalTimeIn))
                                 ? TerminalEventInOutKind.GenericCheckIn
                                 : TerminalEventInOutKind.GenericCheckOut;
                info.InOutParameter = dwInOutMode;

                if (io == ZkEventKind.AccessDenied)
                {
                    info.InOut = TerminalEventInOutKind.AccessDenied;
                    info.InOutParameter = 0;
                }

                info.DateTime = dt;

                // Each record that parsed is appended in the order the SDK returned it.
                ret.Add(info);
            }
        }

        /// <summary>
        /// Clears the device event log after an OK/Cancel confirmation. The ClearGLog result
        /// chooses between a plain message and ShowErrorMessage.
        /// </summary>
        private void buttonEventsClear_Click(object sender, EventArgs e)
        {
            if (IsDeviceDisconnected())
                return;

            if (MessageBox.Show("Удалить все события на устройстве?", "Удаление событий",
                MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }

            // No cursor change and no RefreshData surround this call.
            if (axCZKEM1.ClearGLog(iMachineNumber))
                MessageBox.Show("Все события удалены");
            else
                ShowErrorMessage();
        }
    }
}
