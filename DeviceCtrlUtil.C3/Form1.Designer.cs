using DeviceCtrlUtil.C3.Properties;

namespace DeviceCtrlUtil.C3
{
	partial class Form1
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			if (handle != System.IntPtr.Zero)
			{
				Disconnect(handle);
				handle = System.IntPtr.Zero;
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.gbConnection = new System.Windows.Forms.GroupBox();
			this.txtIP = new System.Windows.Forms.TextBox();
			this.pbLogo = new System.Windows.Forms.PictureBox();
			this.lblPort = new System.Windows.Forms.Label();
			this.btnConnect = new System.Windows.Forms.Button();
			this.txtPort = new System.Windows.Forms.TextBox();
			this.lblIP = new System.Windows.Forms.Label();
			this.gbSettings = new System.Windows.Forms.GroupBox();
			this.tcSettingsTabs = new System.Windows.Forms.TabControl();
			this.tpGetOptions = new System.Windows.Forms.TabPage();
			this.bGetDateTime = new System.Windows.Forms.Button();
			this.btnGetSerialNumber = new System.Windows.Forms.Button();
			this.btnGetIPSettings = new System.Windows.Forms.Button();
			this.txtShow = new System.Windows.Forms.TextBox();
			this.btnGetFirmwareVersion = new System.Windows.Forms.Button();
			this.tpSetOptions = new System.Windows.Forms.TabPage();
			this.bSetDateTime = new System.Windows.Forms.Button();
			this.lblInputValue = new System.Windows.Forms.Label();
			this.btnSetNetworkMask = new System.Windows.Forms.Button();
			this.txtSet = new System.Windows.Forms.TextBox();
			this.btnSetDeviceIP = new System.Windows.Forms.Button();
			this.gbConnection.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
			this.gbSettings.SuspendLayout();
			this.tcSettingsTabs.SuspendLayout();
			this.tpGetOptions.SuspendLayout();
			this.tpSetOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbConnection
			// 
			resources.ApplyResources(this.gbConnection, "gbConnection");
			this.gbConnection.Controls.Add(this.txtIP);
			this.gbConnection.Controls.Add(this.pbLogo);
			this.gbConnection.Controls.Add(this.lblPort);
			this.gbConnection.Controls.Add(this.btnConnect);
			this.gbConnection.Controls.Add(this.txtPort);
			this.gbConnection.Controls.Add(this.lblIP);
			this.gbConnection.Name = "gbConnection";
			this.gbConnection.TabStop = false;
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
			this.tcSettingsTabs.Name = "tcSettingsTabs";
			this.tcSettingsTabs.SelectedIndex = 0;
			// 
			// tpGetOptions
			// 
			resources.ApplyResources(this.tpGetOptions, "tpGetOptions");
			this.tpGetOptions.Controls.Add(this.bGetDateTime);
			this.tpGetOptions.Controls.Add(this.btnGetSerialNumber);
			this.tpGetOptions.Controls.Add(this.btnGetIPSettings);
			this.tpGetOptions.Controls.Add(this.txtShow);
			this.tpGetOptions.Controls.Add(this.btnGetFirmwareVersion);
			this.tpGetOptions.Name = "tpGetOptions";
			this.tpGetOptions.UseVisualStyleBackColor = true;
			// 
			// bGetDateTime
			// 
			resources.ApplyResources(this.bGetDateTime, "bGetDateTime");
			this.bGetDateTime.Name = "bGetDateTime";
			this.bGetDateTime.Tag = "DateTime";
			this.bGetDateTime.UseVisualStyleBackColor = true;
			this.bGetDateTime.Click += new System.EventHandler(this.bGetDateTime_Click);
			// 
			// btnGetSerialNumber
			// 
			resources.ApplyResources(this.btnGetSerialNumber, "btnGetSerialNumber");
			this.btnGetSerialNumber.Name = "btnGetSerialNumber";
			this.btnGetSerialNumber.Tag = "~SerialNumber";
			this.btnGetSerialNumber.UseVisualStyleBackColor = true;
			this.btnGetSerialNumber.Click += new System.EventHandler(this.GetParam);
			// 
			// btnGetIPSettings
			// 
			resources.ApplyResources(this.btnGetIPSettings, "btnGetIPSettings");
			this.btnGetIPSettings.Name = "btnGetIPSettings";
			this.btnGetIPSettings.Tag = "IPAddress,NetMask";
			this.btnGetIPSettings.UseVisualStyleBackColor = true;
			this.btnGetIPSettings.Click += new System.EventHandler(this.GetParam);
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
			this.btnGetFirmwareVersion.Tag = "FirmVer";
			this.btnGetFirmwareVersion.UseVisualStyleBackColor = true;
			this.btnGetFirmwareVersion.Click += new System.EventHandler(this.GetParam);
			// 
			// tpSetOptions
			// 
			resources.ApplyResources(this.tpSetOptions, "tpSetOptions");
			this.tpSetOptions.Controls.Add(this.bSetDateTime);
			this.tpSetOptions.Controls.Add(this.lblInputValue);
			this.tpSetOptions.Controls.Add(this.btnSetNetworkMask);
			this.tpSetOptions.Controls.Add(this.txtSet);
			this.tpSetOptions.Controls.Add(this.btnSetDeviceIP);
			this.tpSetOptions.Name = "tpSetOptions";
			this.tpSetOptions.UseVisualStyleBackColor = true;
			// 
			// bSetDateTime
			// 
			resources.ApplyResources(this.bSetDateTime, "bSetDateTime");
			this.bSetDateTime.Name = "bSetDateTime";
			this.bSetDateTime.UseVisualStyleBackColor = true;
			this.bSetDateTime.Click += new System.EventHandler(this.bSetDateTime_Click);
			// 
			// lblInputValue
			// 
			resources.ApplyResources(this.lblInputValue, "lblInputValue");
			this.lblInputValue.ForeColor = System.Drawing.Color.Black;
			this.lblInputValue.Name = "lblInputValue";
			// 
			// btnSetNetworkMask
			// 
			resources.ApplyResources(this.btnSetNetworkMask, "btnSetNetworkMask");
			this.btnSetNetworkMask.Name = "btnSetNetworkMask";
			this.btnSetNetworkMask.UseVisualStyleBackColor = true;
			this.btnSetNetworkMask.Click += new System.EventHandler(this.btnSetNetworkMask_Click);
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
			// Form1
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gbSettings);
			this.Controls.Add(this.gbConnection);
			this.Name = "Form1";
			this.gbConnection.ResumeLayout(false);
			this.gbConnection.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
			this.gbSettings.ResumeLayout(false);
			this.tcSettingsTabs.ResumeLayout(false);
			this.tpGetOptions.ResumeLayout(false);
			this.tpGetOptions.PerformLayout();
			this.tpSetOptions.ResumeLayout(false);
			this.tpSetOptions.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.GroupBox gbConnection;
		private System.Windows.Forms.TextBox txtIP;
		private System.Windows.Forms.PictureBox pbLogo;
		private System.Windows.Forms.Label lblPort;
		private System.Windows.Forms.Button btnConnect;
		private System.Windows.Forms.TextBox txtPort;
		private System.Windows.Forms.Label lblIP;
		private System.Windows.Forms.GroupBox gbSettings;
		private System.Windows.Forms.TabControl tcSettingsTabs;
		private System.Windows.Forms.TabPage tpSetOptions;
		private System.Windows.Forms.Button btnSetNetworkMask;
		private System.Windows.Forms.TextBox txtSet;
		private System.Windows.Forms.Button btnSetDeviceIP;
		private System.Windows.Forms.TabPage tpGetOptions;
		private System.Windows.Forms.Button btnGetSerialNumber;
		private System.Windows.Forms.Button btnGetIPSettings;
		private System.Windows.Forms.TextBox txtShow;
		private System.Windows.Forms.Button btnGetFirmwareVersion;
		private System.Windows.Forms.Label lblInputValue;
		private System.Windows.Forms.Button bSetDateTime;
		private System.Windows.Forms.Button bGetDateTime;
	}
}
