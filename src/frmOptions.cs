using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;

namespace aldaDor
{
	//Summary description for frmOptions.
	public class frmOptions : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ToolTip toolTips;
		private System.Windows.Forms.Timer timerFadeIn;
		private System.Windows.Forms.Timer timerFadeOut;
		private System.Windows.Forms.GroupBox groupBoxAbout;
		private System.Windows.Forms.Label lblLicensed;
		private System.Windows.Forms.ListBox listBoxLicense;
		private System.Windows.Forms.PictureBox pictureBoxIcon;
		private System.Windows.Forms.LinkLabel linkLabelHomePage;
		private System.Windows.Forms.Label lblVisit;
		private System.Windows.Forms.Label lblCopyright;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label lblAboutTitle;
		private System.Windows.Forms.GroupBox groupBoxWarning;
		private System.Windows.Forms.Button btnSysInfo;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label lblWarning;
		private System.Windows.Forms.GroupBox groupBoxOptions;
		private System.Windows.Forms.Button btnDefaults;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Label lblName;
		
		// Required designer variable.
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.RadioButton radioButton4;
		private System.Windows.Forms.RadioButton radioButton5;
		private System.Windows.Forms.RadioButton radioButton6;
		private System.Windows.Forms.RadioButton radioButton7;
		private System.Windows.Forms.Label lblFlipModes;
		private System.Windows.Forms.Label lblRotationModes;
		private System.Windows.Forms.Label lblOtherModes;

		public frmOptions()
		{
			InitializeComponent();
		}
		
		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing & components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		// *****************************************************************
		// *** Open your "Windows Forms Designer" to view the rendering  ***
		// *** of the form.  Do not edit the following code manually.   ***
		// *****************************************************************

		#region " Windows Form Designer generated code "	
		
		//Required method for Designer support - do not modify
		//the contents of this method with the code editor.
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmOptions));
			this.toolTips = new System.Windows.Forms.ToolTip(this.components);
			this.linkLabelHomePage = new System.Windows.Forms.LinkLabel();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnDefaults = new System.Windows.Forms.Button();
			this.timerFadeIn = new System.Windows.Forms.Timer(this.components);
			this.timerFadeOut = new System.Windows.Forms.Timer(this.components);
			this.groupBoxAbout = new System.Windows.Forms.GroupBox();
			this.lblName = new System.Windows.Forms.Label();
			this.lblLicensed = new System.Windows.Forms.Label();
			this.listBoxLicense = new System.Windows.Forms.ListBox();
			this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
			this.lblVisit = new System.Windows.Forms.Label();
			this.lblCopyright = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblAboutTitle = new System.Windows.Forms.Label();
			this.groupBoxWarning = new System.Windows.Forms.GroupBox();
			this.btnSysInfo = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.lblWarning = new System.Windows.Forms.Label();
			this.groupBoxOptions = new System.Windows.Forms.GroupBox();
			this.radioButton7 = new System.Windows.Forms.RadioButton();
			this.lblOtherModes = new System.Windows.Forms.Label();
			this.lblRotationModes = new System.Windows.Forms.Label();
			this.lblFlipModes = new System.Windows.Forms.Label();
			this.radioButton6 = new System.Windows.Forms.RadioButton();
			this.radioButton5 = new System.Windows.Forms.RadioButton();
			this.radioButton4 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.groupBoxAbout.SuspendLayout();
			this.groupBoxWarning.SuspendLayout();
			this.groupBoxOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// linkLabelHomePage
			// 
			this.linkLabelHomePage.Location = new System.Drawing.Point(150, 112);
			this.linkLabelHomePage.Name = "linkLabelHomePage";
			this.linkLabelHomePage.Size = new System.Drawing.Size(184, 16);
			this.linkLabelHomePage.TabIndex = 3;
			this.linkLabelHomePage.TabStop = true;
			this.linkLabelHomePage.Text = "http://www.pellevel.example";
			this.linkLabelHomePage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTips.SetToolTip(this.linkLabelHomePage, " pellevel.example Home Page ");
			this.linkLabelHomePage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelHomePage_LinkClicked);
			// 
			// btnApply
			// 
			this.btnApply.Enabled = false;
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(8, 290);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 11;
			this.btnApply.Text = "Apply";
			this.toolTips.SetToolTip(this.btnApply, "Save option changes");
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnDefaults
			// 
			this.btnDefaults.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDefaults.Location = new System.Drawing.Point(86, 290);
			this.btnDefaults.Name = "btnDefaults";
			this.btnDefaults.TabIndex = 5;
			this.btnDefaults.Text = "Reset";
			this.toolTips.SetToolTip(this.btnDefaults, "Set options to application defaults");
			this.btnDefaults.Click += new System.EventHandler(this.btnDefaults_Click);
			// 
			// timerFadeIn
			// 
			this.timerFadeIn.Interval = 11;
			this.timerFadeIn.Tick += new System.EventHandler(this.timerFadeIn_Tick);
			// 
			// timerFadeOut
			// 
			this.timerFadeOut.Interval = 11;
			this.timerFadeOut.Tick += new System.EventHandler(this.timerFadeOut_Tick);
			// 
			// groupBoxAbout
			// 
			this.groupBoxAbout.BackColor = System.Drawing.SystemColors.Control;
			this.groupBoxAbout.Controls.Add(this.lblName);
			this.groupBoxAbout.Controls.Add(this.lblLicensed);
			this.groupBoxAbout.Controls.Add(this.listBoxLicense);
			this.groupBoxAbout.Controls.Add(this.pictureBoxIcon);
			this.groupBoxAbout.Controls.Add(this.linkLabelHomePage);
			this.groupBoxAbout.Controls.Add(this.lblVisit);
			this.groupBoxAbout.Controls.Add(this.lblCopyright);
			this.groupBoxAbout.Controls.Add(this.lblVersion);
			this.groupBoxAbout.Controls.Add(this.lblAboutTitle);
			this.groupBoxAbout.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxAbout.Location = new System.Drawing.Point(180, 5);
			this.groupBoxAbout.Name = "groupBoxAbout";
			this.groupBoxAbout.Size = new System.Drawing.Size(340, 212);
			this.groupBoxAbout.TabIndex = 4;
			this.groupBoxAbout.TabStop = false;
			this.groupBoxAbout.Text = " About ";
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(100, 42);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(208, 16);
			this.lblName.TabIndex = 12;
			this.lblName.Text = "Flip Screensaver";
			this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLicensed
			// 
			this.lblLicensed.Location = new System.Drawing.Point(100, 140);
			this.lblLicensed.Name = "lblLicensed";
			this.lblLicensed.Size = new System.Drawing.Size(216, 16);
			this.lblLicensed.TabIndex = 11;
			this.lblLicensed.Text = "This product is licensed to:";
			// 
			// listBoxLicense
			// 
			this.listBoxLicense.Location = new System.Drawing.Point(100, 156);
			this.listBoxLicense.Name = "listBoxLicense";
			this.listBoxLicense.Size = new System.Drawing.Size(230, 43);
			this.listBoxLicense.TabIndex = 0;
			this.listBoxLicense.TabStop = false;
			// 
			// pictureBoxIcon
			// 
			this.pictureBoxIcon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxIcon.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon.Image")));
			this.pictureBoxIcon.Location = new System.Drawing.Point(12, 20);
			this.pictureBoxIcon.Name = "pictureBoxIcon";
			this.pictureBoxIcon.Size = new System.Drawing.Size(80, 180);
			this.pictureBoxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxIcon.TabIndex = 9;
			this.pictureBoxIcon.TabStop = false;
			// 
			// lblVisit
			// 
			this.lblVisit.Location = new System.Drawing.Point(100, 112);
			this.lblVisit.Name = "lblVisit";
			this.lblVisit.Size = new System.Drawing.Size(56, 16);
			this.lblVisit.TabIndex = 7;
			this.lblVisit.Text = "Visit us at";
			this.lblVisit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCopyright
			// 
			this.lblCopyright.Location = new System.Drawing.Point(100, 86);
			this.lblCopyright.Name = "lblCopyright";
			this.lblCopyright.Size = new System.Drawing.Size(224, 16);
			this.lblCopyright.TabIndex = 6;
			this.lblCopyright.Text = "Copyright © 2004 pellevel.example";
			this.lblCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new System.Drawing.Point(100, 60);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(88, 16);
			this.lblVersion.TabIndex = 5;
			this.lblVersion.Text = "Version 1.1.6";
			this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblAboutTitle
			// 
			this.lblAboutTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblAboutTitle.Location = new System.Drawing.Point(100, 20);
			this.lblAboutTitle.Name = "lblAboutTitle";
			this.lblAboutTitle.Size = new System.Drawing.Size(230, 16);
			this.lblAboutTitle.TabIndex = 4;
			this.lblAboutTitle.Text = "pellevel.example Screensavers";
			this.lblAboutTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBoxWarning
			// 
			this.groupBoxWarning.BackColor = System.Drawing.SystemColors.Control;
			this.groupBoxWarning.Controls.Add(this.btnSysInfo);
			this.groupBoxWarning.Controls.Add(this.btnOK);
			this.groupBoxWarning.Controls.Add(this.lblWarning);
			this.groupBoxWarning.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxWarning.Location = new System.Drawing.Point(180, 220);
			this.groupBoxWarning.Name = "groupBoxWarning";
			this.groupBoxWarning.Size = new System.Drawing.Size(340, 110);
			this.groupBoxWarning.TabIndex = 5;
			this.groupBoxWarning.TabStop = false;
			// 
			// btnSysInfo
			// 
			this.btnSysInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSysInfo.Location = new System.Drawing.Point(254, 42);
			this.btnSysInfo.Name = "btnSysInfo";
			this.btnSysInfo.TabIndex = 2;
			this.btnSysInfo.Text = "System Info";
			this.btnSysInfo.Click += new System.EventHandler(this.btnSysInfo_Click);
			// 
			// btnOK
			// 
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(254, 15);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lblWarning
			// 
			this.lblWarning.Location = new System.Drawing.Point(8, 16);
			this.lblWarning.Name = "lblWarning";
			this.lblWarning.Size = new System.Drawing.Size(242, 88);
			this.lblWarning.TabIndex = 9;
			this.lblWarning.Text = "Warning: This computer program is protected by copyright law and international tr" +
				"eaties. Unauthorized reproduction or distribution of this program, or any portion" +
				" of it, may result in severe civil and criminal penalties, and will be prosecute" +
				"d to the maximum extent possible under the law.";
			// 
			// groupBoxOptions
			// 
			this.groupBoxOptions.Controls.Add(this.radioButton7);
			this.groupBoxOptions.Controls.Add(this.lblOtherModes);
			this.groupBoxOptions.Controls.Add(this.lblRotationModes);
			this.groupBoxOptions.Controls.Add(this.lblFlipModes);
			this.groupBoxOptions.Controls.Add(this.radioButton6);
			this.groupBoxOptions.Controls.Add(this.radioButton5);
			this.groupBoxOptions.Controls.Add(this.radioButton4);
			this.groupBoxOptions.Controls.Add(this.radioButton3);
			this.groupBoxOptions.Controls.Add(this.radioButton2);
			this.groupBoxOptions.Controls.Add(this.radioButton1);
			this.groupBoxOptions.Controls.Add(this.btnApply);
			this.groupBoxOptions.Controls.Add(this.btnDefaults);
			this.groupBoxOptions.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxOptions.Location = new System.Drawing.Point(5, 5);
			this.groupBoxOptions.Name = "groupBoxOptions";
			this.groupBoxOptions.Size = new System.Drawing.Size(170, 325);
			this.groupBoxOptions.TabIndex = 6;
			this.groupBoxOptions.TabStop = false;
			this.groupBoxOptions.Text = " Options ";
			// 
			// radioButton7
			// 
			this.radioButton7.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton7.Location = new System.Drawing.Point(8, 248);
			this.radioButton7.Name = "radioButton7";
			this.radioButton7.Size = new System.Drawing.Size(152, 24);
			this.radioButton7.TabIndex = 21;
			this.radioButton7.Text = "Screen snapshot only";
			this.radioButton7.CheckedChanged += new System.EventHandler(this.radioButton7_CheckedChanged);
			// 
			// lblOtherModes
			// 
			this.lblOtherModes.Location = new System.Drawing.Point(8, 232);
			this.lblOtherModes.Name = "lblOtherModes";
			this.lblOtherModes.Size = new System.Drawing.Size(100, 16);
			this.lblOtherModes.TabIndex = 20;
			this.lblOtherModes.Text = "Other";
			// 
			// lblRotationModes
			// 
			this.lblRotationModes.Location = new System.Drawing.Point(8, 128);
			this.lblRotationModes.Name = "lblRotationModes";
			this.lblRotationModes.Size = new System.Drawing.Size(100, 16);
			this.lblRotationModes.TabIndex = 19;
			this.lblRotationModes.Text = "Rotation Modes";
			// 
			// lblFlipModes
			// 
			this.lblFlipModes.Location = new System.Drawing.Point(8, 24);
			this.lblFlipModes.Name = "lblFlipModes";
			this.lblFlipModes.Size = new System.Drawing.Size(100, 16);
			this.lblFlipModes.TabIndex = 18;
			this.lblFlipModes.Text = "Flip Modes";
			// 
			// radioButton6
			// 
			this.radioButton6.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton6.Location = new System.Drawing.Point(8, 192);
			this.radioButton6.Name = "radioButton6";
			this.radioButton6.Size = new System.Drawing.Size(152, 24);
			this.radioButton6.TabIndex = 17;
			this.radioButton6.Text = "Rotate 270°";
			this.radioButton6.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged);
			// 
			// radioButton5
			// 
			this.radioButton5.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton5.Location = new System.Drawing.Point(8, 168);
			this.radioButton5.Name = "radioButton5";
			this.radioButton5.Size = new System.Drawing.Size(152, 24);
			this.radioButton5.TabIndex = 16;
			this.radioButton5.Text = "Rotate 180°";
			this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
			// 
			// radioButton4
			// 
			this.radioButton4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton4.Location = new System.Drawing.Point(8, 144);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Size = new System.Drawing.Size(152, 24);
			this.radioButton4.TabIndex = 15;
			this.radioButton4.Text = "Rotate 90°";
			this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
			// 
			// radioButton3
			// 
			this.radioButton3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton3.Location = new System.Drawing.Point(8, 88);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(152, 24);
			this.radioButton3.TabIndex = 14;
			this.radioButton3.Text = "Flip Both";
			this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
			// 
			// radioButton2
			// 
			this.radioButton2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton2.Location = new System.Drawing.Point(8, 64);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(152, 24);
			this.radioButton2.TabIndex = 13;
			this.radioButton2.Text = "Flip Vertically";
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
			// 
			// radioButton1
			// 
			this.radioButton1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton1.Location = new System.Drawing.Point(8, 40);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(152, 24);
			this.radioButton1.TabIndex = 12;
			this.radioButton1.Text = "Flip Horizontally";
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// frmOptions
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(524, 336);
			this.ControlBox = false;
			this.Controls.Add(this.groupBoxOptions);
			this.Controls.Add(this.groupBoxWarning);
			this.Controls.Add(this.groupBoxAbout);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOptions";
			this.Opacity = 0;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "pellevel.example Screensavers [aldaDor]";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.About_Load);
			this.groupBoxAbout.ResumeLayout(false);
			this.groupBoxWarning.ResumeLayout(false);
			this.groupBoxOptions.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		
		#endregion
		
		#region " Local Events " 
		
		private void About_Load(System.Object sender, System.EventArgs e)
		{
			listBoxLicense.Items.Add(System.Environment.UserName.ToString());
			listBoxLicense.Items.Add(System.Environment.UserDomainName.ToString());
			listBoxLicense.Items.Add("Serial number: SFQ171-EV720812-F5HX7-6");
			
			GetOptions();

			timerFadeIn.Enabled = true;
		}
		
		private string Reg_DisplayMode;
		#endregion

		#region " Button events "
		
		private void btnOK_Click(System.Object sender, System.EventArgs e)
		{
			if (!ValuesMatchRegistry())
			{ // Ask if user want's to save values before closing.
				if (MessageBox.Show("Changes have not been saved.  Save them now?", "aldaDor Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					SetOptions();
				}
			}

			timerFadeOut.Enabled = true;
		}
		
		private void btnSysInfo_Click(System.Object sender, System.EventArgs e) // Run msinfo32.exe
		{
			try
			{
				Process ps = new Process();
				ps.EnableRaisingEvents = false;
				ps.StartInfo.FileName = "msinfo32";
				ps.Start();
				ps.Dispose();
			}
			catch // if unable to run, display error.
			{
				MessageBox.Show("System information is not available at this time.", "aldaDor Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void linkLabelHomePage_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				Process.Start("http://www.pellevel.example");
			}
			catch{}
		}

		#endregion

		#region " Fading "
		// Fade in the form
		private void timerFadeIn_Tick(System.Object sender, System.EventArgs e)
		{
			this.Opacity += 0.05;
			if (this.Opacity >= 1)
			{
				timerFadeIn.Enabled = false;
			}
		}

		// Fade out the form
		private void timerFadeOut_Tick(System.Object sender, System.EventArgs e)
		{
			this.Opacity -= 0.05;
			if (this.Opacity <= 0)
			{ // Close once fully faded, so the form visibly closes instead of abruptly vanishing.
				timerFadeOut.Enabled = false;
				this.Close();
			}
		}
		#endregion

		#region " Options "
		//Option Radio button changes.
		private void radioButton1_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			ValuesMatchRegistry();
		}
		
		private void radioButton2_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			ValuesMatchRegistry();
		}
		
		private void radioButton3_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			ValuesMatchRegistry();
		}
		
		private void radioButton4_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			ValuesMatchRegistry();
		}
		
		private void radioButton5_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			ValuesMatchRegistry();
		}
		
		private void radioButton6_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			ValuesMatchRegistry();
		}
		
		private void radioButton7_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			ValuesMatchRegistry();
		}
		
		private void btnDefaults_Click(System.Object sender, System.EventArgs e)
		{ // Reset button on Options group box.
			radioButton1.Checked = true;
			Reg_DisplayMode = "FlipHorizontal";
			btnApply_Click(sender, e);
		}
		
		private void btnApply_Click(System.Object sender, System.EventArgs e)
		{
			SetOptions();
			ValuesMatchRegistry();
		}

		// - Begin Support functions -
		private bool ValuesMatchRegistry() // Checks if current values are different from registry to update Apply button.
		{
			if (Reg_DisplayMode == GetDisplayMode())
			{
				btnApply.Enabled = false;
				return true;
			}
			else
			{
				btnApply.Enabled = true;
				return false;
			}
		}

		private string GetDisplayMode() // Go through radio buttons and retrieve current checked button and return it's value.
		{
			if (radioButton1.Checked)
			{
				return "FlipHorizontal";
			}
			else if (radioButton2.Checked)
			{
				return "FlipVertical";
			}
			else if (radioButton3.Checked)
			{
				return "FlipBoth";
			}
			else if (radioButton4.Checked)
			{
				return "Rotate90Degrees";
			}
			else if (radioButton5.Checked)
			{
				return "Rotate180Degrees";
			}
			else if (radioButton6.Checked)
			{
				return "Rotate270Degrees";
			}
			else if (radioButton7.Checked)
			{
				return "SnapShot";
			}
			else // in case none are checked.
			{
				return "FlipHorizontal";
			}
		}

		private void SetDisplayMode(string DisplayMode) // Set's display mode based on registry (through Radio buttons).
		{
			if (DisplayMode == "FlipHorizontal")
			{
				radioButton1.Checked = true;
			}
			else if (DisplayMode == "FlipVertical")
			{
				radioButton2.Checked = true;
			}
			else if (DisplayMode == "FlipBoth")
			{
				radioButton3.Checked = true;
			}
			else if (DisplayMode == "Rotate90Degrees")
			{
				radioButton4.Checked = true;
			}
			else if (DisplayMode == "Rotate180Degrees")
			{
				radioButton5.Checked = true;
			}
			else if (DisplayMode == "Rotate270Degrees")
			{
				radioButton6.Checked = true;
			}
			else if (DisplayMode == "SnapShot")
			{
				radioButton7.Checked = true;
			}
			else // in case none are checked
			{
				radioButton1.Checked = true;
			}
		}

		private void GetOptions() // Reads options from the registry into the options variables.
		{
			RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\pellevel.com\aldaDor");

			if (rk != null)
			{
				try{Reg_DisplayMode = rk.GetValue("DisplayMode").ToString();}
				catch{Reg_DisplayMode = "FlipHorizontal";}
				rk.Close();
			}
			else
			{
				Reg_DisplayMode = "FlipHorizontal";
			}
			SetDisplayMode(Reg_DisplayMode);
			ValuesMatchRegistry();
		}
		private void SetOptions() // Writes the current options to the current registry.
		{
			try
			{
				RegistryKey rk = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\pellevel.com\aldaDor");
				rk.SetValue("DisplayMode", GetDisplayMode());
				rk.Close();
				Reg_DisplayMode = GetDisplayMode();
			}
			catch // if unable to write, e.g. without administrator rights, display error.
			{
				MessageBox.Show("The options could not be saved.", "aldaDor Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		#endregion
	}
}
