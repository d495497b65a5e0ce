using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Globalization;
 
using Microsoft.Win32;

namespace aldaDor
{
	/// <summary>
	/// Full-screen window showing a transformed snapshot of the desktop.
	/// </summary>
	public class frmSaver : Form
	{
		private System.ComponentModel.IContainer components;
		private Point MouseLocation;
		private System.Windows.Forms.Label lblError;
		string Reg_DisplayMode;
		
		bool IsActive;
		// the bitmap to be displayed in the form
		private Bitmap screenBitmap;

		[System.Runtime.InteropServices.DllImport("gdi32.dll")]
		private static extern bool BitBlt(IntPtr hdcDest,int nXDest,int nYDest,int nWidth,int nHeight,IntPtr hdcSrc,int nXSrc,int nYSrc,int dwRop);
		[System.Runtime.InteropServices.DllImport("gdi32.dll")]
		private static extern IntPtr CreateDC(string lpszDriver,string lpszDevice,string lpszOutput,IntPtr lpInitData);

		unsafe public frmSaver()
		{
			//
			// Required for Windows Form Designer support
			//
			components = null;
			IsActive = false;
			screenBitmap = null;
			InitializeComponent();

			//capture the entire screen
			IntPtr hDC = CreateDC("DISPLAY",null, null,IntPtr.Zero);
			Graphics g = Graphics.FromHdc(hDC);
			Graphics gScreen;
			IntPtr hScreenDC;

			// Only the primary screen's size is captured, so content on other monitors is not
			// included.
			screenBitmap = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height, g);

			this.Visible = false;

			// The device context stays locked by g until ReleaseHdc, so g must not draw anything
			// before that call.
			hDC = g.GetHdc();
			gScreen = Graphics.FromImage(screenBitmap);
			hScreenDC = gScreen.GetHdc();

			// 0xCC0020 is the GDI SRCCOPY raster operation, which copies the screen pixels
			// unchanged.
			BitBlt(hScreenDC, 0, 0, Screen.PrimaryScreen.Bounds.Width,Screen.PrimaryScreen.Bounds.Height, hDC, 0, 0, 0xCC0020);    
			g.ReleaseHdc(hDC);   
			gScreen.ReleaseHdc(hScreenDC);       
			gScreen.Dispose();
			g.Dispose();

			// Mono's libgdiplus neither flips nor rotates a bitmap that a Graphics has drawn on
			// correctly, so a copy of the screenshot is transformed.
			screenBitmap = (Bitmap) screenBitmap.Clone();

			setupScreenSaver();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblError = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblError
			// 
			this.lblError.Location = new System.Drawing.Point(0, 0);
			this.lblError.Name = "lblError";
			this.lblError.Size = new System.Drawing.Size(160, 16);
			this.lblError.TabIndex = 0;
			this.lblError.Text = "(screen could not be captured)";
			this.lblError.Visible = false;
			// 
			// frmSaver
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(0, 0);
			this.Controls.Add(this.lblError);
			this.ForeColor = System.Drawing.Color.White;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSaver";
			this.ShowInTaskbar = false;
			this.Text = "frmSaver";
			this.TopMost = true;
			this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSaver_KeyDown);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmSaver_MouseDown);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmSaver_Paint);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmSaver_MouseMove);
			this.ResumeLayout(false);

		}
		#endregion
		private void frmSaver_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//close program on key press
			Close();
		}

		private void frmSaver_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//close program on mouse down
			Close();
		}

		private void frmSaver_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//close program on mouse move (actually, on mouse move >10 pixels because for some reason the
			//form gets a mousemove event immediately when it starts)
			if(!IsActive)
			{
				// The first move event only records a baseline position, because the form receives
				// one as soon as it appears.
				MouseLocation = Control.MousePosition;
				IsActive = true;
				return;
			}

			// Either axis alone can close the window: moving 11 pixels right and 0 down closes it,
			// while moving 10 and 10 does not.
			int xDist = Math.Abs(Control.MousePosition.X - MouseLocation.X);
			int yDist = Math.Abs(Control.MousePosition.Y - MouseLocation.Y);
			if((xDist > 10) || (yDist > 10))
				Close();
		}

		private void frmSaver_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			//draw the screenshot, or else a message saying what happened
			Graphics g = e.Graphics;
			if(screenBitmap != null)
				g.DrawImage(screenBitmap, this.ClientRectangle, 0,0, screenBitmap.Width, screenBitmap.Height, GraphicsUnit.Pixel);
			else
			{//couldn't pull the screenshot
				// The error label is centred on the primary screen, matching the window bounds set
				// in setupScreenSaver.
				lblError.Top = (Screen.PrimaryScreen.Bounds.Height - lblError.Height)/2;
				lblError.Left = (Screen.PrimaryScreen.Bounds.Width - lblError.Width)/2;
				lblError.Visible = true;
			}
		}

		void setupScreenSaver()
		{
			//turn on secret wonderful double buffering...
			enableDoubleBuffering();

			RegistryKey rkSettings = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\pellevel.com\\aldaDor");
			if(rkSettings != null)
			{
				try
				{
					// A missing value makes GetValue return null, so ToString throws and the catch
					// falls back to the default mode.
					Reg_DisplayMode = rkSettings.GetValue("DisplayMode").ToString();
				}
				catch
				{
					//the value is missing, it would appear
					Reg_DisplayMode = "FlipHorizontal";
				}
				rkSettings.Close();
			}
			else
			{
				Reg_DisplayMode = "FlipHorizontal";
			}

			// Any unrecognised mode string gets the same horizontal flip as a missing setting.
			// FlipBoth and Rotate180Degrees produce the same image.
			if(Reg_DisplayMode == "FlipHorizontal")
			{
				screenBitmap.RotateFlip(RotateFlipType.RotateNoneFlipX);
			}
			else if(Reg_DisplayMode == "FlipVertical")
			{
				screenBitmap.RotateFlip(RotateFlipType.RotateNoneFlipY);
			}
			else if(Reg_DisplayMode == "FlipBoth")
			{
				screenBitmap.RotateFlip(RotateFlipType.Rotate180FlipNone);
			}
			else if(Reg_DisplayMode == "Rotate90Degrees")
			{
				// The 90 and 270 degree rotations swap the bitmap's width and height. Paint then
				// stretches the result into the client rectangle, so on a 1920x1080 screen it is
				// drawn at a distorted aspect.
				screenBitmap.RotateFlip(RotateFlipType.Rotate90FlipNone);
			}
			else if(Reg_DisplayMode == "Rotate180Degrees")
			{
				screenBitmap.RotateFlip(RotateFlipType.Rotate180FlipNone);
			}
			else if(Reg_DisplayMode == "Rotate270Degrees")
			{
				screenBitmap.RotateFlip(RotateFlipType.Rotate270FlipNone);
			}
			else if(Reg_DisplayMode == "SnapShot")
			{
				//show the snapshot unchanged
			}
			else
			{
				screenBitmap.RotateFlip(RotateFlipType.RotateNoneFlipX);
			}

			Visible = true;
			SetBounds(0, 0, Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);

			//do it after because Opening the Dialog screws up and makes two screens
			Cursor.Hide();
			Bounds = Screen.PrimaryScreen.Bounds;
			WindowState = FormWindowState.Maximized;
			ShowInTaskbar = false;
		}

		void enableDoubleBuffering()
		{
			// Set the value of the double-buffering style bits to true.
			this.SetStyle(ControlStyles.DoubleBuffer |
				ControlStyles.UserPaint |
				ControlStyles.AllPaintingInWmPaint,
				true);

			this.UpdateStyles();

		}
	}

	public class aldaDor
	{
		[STAThread]
		private static void Main(string [] args)
		{
			//read command-line arguments
			if(args.Length > 0)
			{
				// Only the first two characters are compared, so forms such as "/c:1234" or "/S"
				// still match. "/p" returns at once, so nothing is drawn for a preview.
				string arg = args[0].ToLower(CultureInfo.InvariantCulture).Trim();
				arg = arg.Substring(0,Math.Min(2,arg.Length));
				switch (arg)
				{
					case "/c":
						setOptions();
						break;
					case "/p":
						break;
					case "/s":
						runScreenSaver();
						break;
					default :
						MessageBox.Show("Invalid command line argument :" + arg, "aldaDor Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						break;
				}
			}
			else
			{
				runScreenSaver();
			}
		}

		private static void setOptions()
		{
			frmOptions settingsWindow = new frmOptions();
			settingsWindow.ShowDialog();
		}

		private static void runScreenSaver()
		{
			//start the screen saver
			frmSaver SaverWindow = new frmSaver();

			// The constructor has already made the window visible, so it is hidden again here;
			// Application.Run then shows it until a key, click or mouse movement closes it.
			SaverWindow.SetBounds(0, 0, 0, 0);
			SaverWindow.Visible = false;

			Application.Run(SaverWindow);
		}
	}
}
