/*
 * Tests the full-screen saver against a known picture. SetUp covers the primary screen with a
 * borderless form of four coloured quarters and pumps messages so it is painted before any
 * capture. Tests set DisplayMode through OptionsTests.Store. They read the saver's private capture
 * by reflection, or run the program's entry point with /s while a timer samples the screen and
 * then moves the pointer. InputSaver feeds key, button and move events to the saver's input
 * handlers.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace aldaDor.Tests
{
	[TestFixture]
	public class SaverTests
	{
		Form picture;

		// frmSaver as the program receives input: the pointer is moved for real.
		class InputSaver : frmSaver
		{
			public void MoveTo(int x, int y)
			{
				// The real pointer is moved too, so a handler that reads Cursor.Position sees the
				// same point as the event.
				Cursor.Position = new Point(x, y);
				OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, x, y, 0));
			}

			public void Press()
			{
				OnKeyDown(new KeyEventArgs(Keys.Space));
			}

			public void PressButton()
			{
				OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
			}
		}

		static void Settle()
		{
			// Twenty rounds of 25 ms give about half a second of message pumping.
			for (int i = 0; i < 20; i++)
			{
				Application.DoEvents();
				Thread.Sleep(25);
			}
		}

		static Color Pixel(Bitmap bitmap, int column, int row)
		{
			// Positions are in quarters: (1, 1) is the centre of the top-left quadrant and (3, 1)
			// the centre of the top-right, e.g. (480, 270) and (1440, 270) on 1920×1080.
			return bitmap.GetPixel(bitmap.Width * column / 4, bitmap.Height * row / 4);
		}

		// Red, lime, blue and yellow quarters fill the screen.
		[SetUp]
		public void ShowPicture()
		{
			Rectangle screen = Screen.PrimaryScreen.Bounds;
			Bitmap quarters = new Bitmap(screen.Width, screen.Height);
			using (Graphics g = Graphics.FromImage(quarters))
			{
				int w = screen.Width / 2, h = screen.Height / 2;
				g.FillRectangle(Brushes.Red, 0, 0, w, h);
				g.FillRectangle(Brushes.Lime, w, 0, w, h);
				g.FillRectangle(Brushes.Blue, 0, h, w, h);
				g.FillRectangle(Brushes.Yellow, w, h, w, h);
			}
			picture = new Form();
			picture.FormBorderStyle = FormBorderStyle.None;
			picture.StartPosition = FormStartPosition.Manual;
			picture.Bounds = screen;
			picture.BackgroundImage = quarters;
			picture.Show();
			Settle();
		}

		[TearDown]
		public void HidePicture()
		{
			picture.Dispose();
		}

		[Test]
		public void SaverShowsTheMirroredScreenUntilInput()
		{
			OptionsTests.Store(null);
			Cursor.Position = new Point(100, 100);
			Color shown = Color.Empty;
			int ticks = 0;
			// The timer ticks in the saver's message loop. Tick 2 (about 1 s) samples the screen.
			// From tick 3 the pointer jumps 50 px back and forth. Tick 40 (about 20 s) ends the
			// loop if the saver never closed.
			System.Windows.Forms.Timer input = new System.Windows.Forms.Timer();
			input.Interval = 500;
			input.Tick += delegate
			{
				ticks++;
				if (ticks == 2)
				{
					using (Bitmap grab = new Bitmap(4, 4))
					using (Graphics g = Graphics.FromImage(grab))
					{
						g.CopyFromScreen(Screen.PrimaryScreen.Bounds.Width / 4, Screen.PrimaryScreen.Bounds.Height / 4, 0, 0, grab.Size);
						shown = grab.GetPixel(0, 0);
					}
				}
				if (ticks > 2)
					Cursor.Position = new Point(100 + 50 * (ticks % 2), 100);
				if (ticks == 40)
					Application.ExitThread();
			};
			input.Start();
			// Main runs synchronously and returns when the saver's message loop ends.
			typeof(frmSaver).Assembly.EntryPoint.Invoke(null, new object[] { new string[] { "/s" } });
			input.Dispose();

			Assert.Less(ticks, 40, "moving the mouse ends the saver");
			Assert.AreEqual(Color.Lime.ToArgb(), shown.ToArgb(), "the screen is shown mirrored");
		}

		/// <summary>
		/// Expected colours of the top-left and top-right quadrants after the transform. null, ""
		/// and the unknown "Sideways" give the same result as FlipHorizontal.
		/// </summary>
		[TestCase("FlipHorizontal", "Lime", "Red")]
		[TestCase(null, "Lime", "Red")]
		[TestCase("", "Lime", "Red")]
		[TestCase("Sideways", "Lime", "Red")]
		[TestCase("FlipVertical", "Blue", "Yellow")]
		[TestCase("Rotate90Degrees", "Blue", "Red")]
		[TestCase("SnapShot", "Red", "Lime")]
		public void DisplayModeTransformsTheCapture(string displayMode, string topLeft, string topRight)
		{
			OptionsTests.Store(displayMode);
			using (frmSaver saver = new frmSaver())
			{
				// The capture exists right after construction, before the form is shown.
				Bitmap shown = (Bitmap) typeof(frmSaver).GetField("screenBitmap", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(saver);
				Rectangle screen = Screen.PrimaryScreen.Bounds;
				// Rotate90Degrees swaps the bitmap's sides, so its width is the screen height.
				Assert.AreEqual(displayMode == "Rotate90Degrees" ? screen.Height : screen.Width, shown.Width);
				Assert.AreEqual(Color.FromName(topLeft).ToArgb(), Pixel(shown, 1, 1).ToArgb());
				Assert.AreEqual(Color.FromName(topRight).ToArgb(), Pixel(shown, 3, 1).ToArgb());
			}
		}

		[Test]
		public void KeysClicksAndMovesOver10PixelsClose()
		{
			Cursor.Position = new Point(100, 100);
			InputSaver saver = new InputSaver();
			// Distance counts from the first point, (150, 150). (160, 160) is 10 px on each axis
			// and stays open; (161, 150) is 11 px on x and closes.
			saver.MoveTo(150, 150);
			Assert.IsFalse(saver.IsDisposed, "the first move only sets the baseline");
			saver.MoveTo(160, 160);
			Assert.IsFalse(saver.IsDisposed, "10 pixels on both axes");
			saver.MoveTo(161, 150);
			Assert.IsTrue(saver.IsDisposed, "11 pixels on one axis");

			saver = new InputSaver();
			saver.Press();
			Assert.IsTrue(saver.IsDisposed, "a key");

			saver = new InputSaver();
			saver.PressButton();
			Assert.IsTrue(saver.IsDisposed, "a mouse button");
		}
	}
}
