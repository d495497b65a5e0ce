/*
 * Tests for the options dialog, run against a registry store of the test run's own at
 * MONO_REGISTRY_PATH. Store resets the key before each test and may write a DisplayMode value.
 * WithDialog opens the dialog, runs a test's checks once it is shown, closes it, and rethrows any
 * failure after ShowDialog returns. Controls are looked up by their designer names. The last test
 * starts the built program under mono in a separate process with /p.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;

namespace aldaDor.Tests
{
	[TestFixture]
	public class OptionsTests
	{
		const string KeyName = @"SOFTWARE\pellevel.com\aldaDor";

		// null: no key; "": the key without the value
		internal static void Store(string displayMode)
		{
			// Checked before DeleteSubKeyTree, so a run without its own store never deletes the
			// machine's key.
			Assert.IsNotNull(Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH"), "tests keep to a registry store of their own");
			// With false, a missing key is not an error, so Store also works on a fresh store.
			Registry.LocalMachine.DeleteSubKeyTree(KeyName, false);
			if (displayMode == null)
				return;
			RegistryKey rk = Registry.LocalMachine.CreateSubKey(KeyName);
			if (displayMode != "")
				rk.SetValue("DisplayMode", displayMode);
		}

		static object Stored()
		{
			// Returns null when the key has no DisplayMode value, so call it only after something
			// has saved.
			return Registry.LocalMachine.OpenSubKey(KeyName).GetValue("DisplayMode");
		}

		static T Find<T>(Form form, string name) where T : Control
		{
			// Searches nested containers too; indexing [0] throws if no control has that name.
			return (T) form.Controls.Find(name, true)[0];
		}

		// Shows the dialog as /c does and runs the checks once it is shown.
		static void WithDialog(Action<frmOptions> checks)
		{
			frmOptions options = new frmOptions();
			Exception failure = null;
			// ShowDialog blocks until the dialog closes, so the checks run from Shown. Catching
			// the failure lets Close still run, and the failure is rethrown once ShowDialog
			// returns.
			options.Shown += delegate
			{
				try { checks(options); }
				catch (Exception e) { failure = e; }
				options.Close();
			};
			options.ShowDialog();
			if (failure != null)
				throw failure;
		}

		[Test]
		public void OptionsLoadApplyAndReset()
		{
			Store("Rotate180Degrees");
			WithDialog(delegate(frmOptions options)
			{
				Button apply = Find<Button>(options, "btnApply");
				Assert.IsTrue(Find<RadioButton>(options, "radioButton5").Checked, "Rotate 180° is checked");
				Assert.IsFalse(apply.Enabled);

				Find<RadioButton>(options, "radioButton2").Checked = true;
				Assert.IsTrue(apply.Enabled, "Flip Vertically differs from the stored mode");
				// A successful Apply saves the enum name and disables itself again.
				apply.PerformClick();
				Assert.AreEqual("FlipVertical", Stored());
				Assert.IsFalse(apply.Enabled);

				// Defaults both saves FlipHorizontal and checks its radio button.
				Find<Button>(options, "btnDefaults").PerformClick();
				Assert.AreEqual("FlipHorizontal", Stored());
				Assert.IsTrue(Find<RadioButton>(options, "radioButton1").Checked);
			});
		}

		[Test]
		public void ApplyThatTheRegistryRefusesWarnsAndStaysUnsaved()
		{
			// A file where the key's folder goes refuses the write, as HKLM does to a user
			// without administrator rights.
			Store(null);
			string keyFolder = System.IO.Path.Combine(Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH"), "LocalMachine/software/pellevel.com/aldador");
			// Only the parent folders are created, so the key's own name can be taken by a file.
			System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(keyFolder));
			System.IO.File.WriteAllText(keyFolder, "");
			try
			{
				WithDialog(delegate(frmOptions options)
				{
					string warning = null;
					// PerformClick blocks in the modal warning. This timer ticks inside that box's
					// message loop, records the other open form's caption and closes it.
					Timer dismiss = new Timer();
					dismiss.Interval = 200;
					dismiss.Tick += delegate
					{
						foreach (Form form in Application.OpenForms)
							if (form != options)
							{
								warning = form.Text;
								form.Close();
								dismiss.Stop();
								return;
							}
					};
					dismiss.Start();

					Find<RadioButton>(options, "radioButton2").Checked = true;
					Find<Button>(options, "btnApply").PerformClick();
					// Stopped again in case no warning appeared, so the timer cannot close a later
					// form.
					dismiss.Stop();
					Assert.AreEqual("aldaDor Warning", warning);
					Assert.IsTrue(Find<Button>(options, "btnApply").Enabled, "the change is still unsaved");
				});
			}
			finally
			{
				// Removing the file lets later Store calls create the key.
				System.IO.File.Delete(keyFolder);
			}
		}

		/// <summary>
		/// null stands for no key at all; "" stands for the key without a DisplayMode value.
		/// </summary>
		[TestCase(null)]
		[TestCase("")]
		public void MissingSettingLoadsFlipHorizontalAndTheLicenceIsListed(string stored)
		{
			Store(stored);
			WithDialog(delegate(frmOptions options)
			{
				Assert.IsTrue(Find<RadioButton>(options, "radioButton1").Checked);
				Assert.IsFalse(Find<Button>(options, "btnApply").Enabled);

				ListBox.ObjectCollection licence = Find<ListBox>(options, "listBoxLicense").Items;
				Assert.AreEqual(3, licence.Count);
				Assert.AreEqual(Environment.UserName, licence[0]);
				Assert.AreEqual(Environment.UserDomainName, licence[1]);
				StringAssert.StartsWith("Serial number: ", (string) licence[2]);
			});
		}

		[Test]
		public void PreviewReturnsAtOnce()
		{
			Process preview = Process.Start("mono", "\"" + typeof(frmOptions).Assembly.Location + "\" /p");
			Assert.IsTrue(preview.WaitForExit(10000));
			Assert.AreEqual(0, preview.ExitCode);
		}
	}
}
