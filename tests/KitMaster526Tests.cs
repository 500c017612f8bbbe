/*
 * Tests the kit converter window by driving it through its controls. Each test draws BMP kits with
 * one flat colour per part, placed where the form's own mask methods put that part, and loads them
 * through the file dialog. It then picks the input and output games with radio buttons, converts,
 * and checks the pixel at each part's centre in the output picture. The mask methods and the EKit
 * enum are reached by reflection, so the names in Parts and the kit names here must match the
 * form's non-public members. Each test gets a freshly shown form.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace KitConverter526.Tests
{
	/// <summary>
	/// Drives FormKM526 as a user does: controls found by name, clicks by PerformClick, and the
	/// Load and Save dialogs answered from a Timer. Every kit is drawn here.
	/// </summary>
	[TestFixture]
	public class FormKM526Tests
	{
		// The kit parts in the order of FormKM526.Remap.
		static readonly string[] Parts = {
			"ManicaLungaCapitano", "ManicaDestraLunga", "ManicaSinistraLunga", "ManicaCortaCapitano",
			"ManicaDestra", "PantalonciniSinistra", "PantalonciniDestra", "ManicaSinistra",
			"RetroMaglia", "FronteMaglia", "CalzettoneSinistra", "CalzettoneDestra" };

		/// <summary>
		/// The form's non-public nested enum of kit layouts; Mask parses kit names into it and
		/// EveryMaskFitsItsLayout lists its names.
		/// </summary>
		static readonly Type EKit = typeof(FormKM526).GetNestedType("EKit", BindingFlags.NonPublic);

		// The kits are BMP files named *.kit: the dialog lists only *.bmp, and closing it while
		// it still makes thumbnails of the listed images can deadlock Mono.
		static readonly string dir = Path.Combine(Path.GetDirectoryName(typeof(FormKM526Tests).Assembly.Location), "kits");

		FormKM526 form;

		[SetUp]
		public void SetUp()
		{
			// DrawKit saves into this folder; creating it again when it already exists does
			// nothing.
			Directory.CreateDirectory(dir);
			form = new FormKM526();
			form.Show();
		}

		[TearDown]
		public void TearDown()
		{
			form.Dispose();
		}

		/// <summary>
		/// Find searches nested containers too; [0] throws when no control has the name, and the
		/// cast throws when it has another type.
		/// </summary>
		T Get<T>(string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		void Click(string name)
		{
			// Only radio buttons and buttons are handled; any other control fails the cast to
			// Button.
			Control control = Get<Control>(name);
			if (control is RadioButton)
				((RadioButton)control).PerformClick();
			else
				((Button)control).PerformClick();
		}

		/// <summary>
		/// Clicks buttonName and answers the file dialog that it opens with path. The dialog first
		/// goes to the path's folder: Mono's refuses any name while the folder it opened in, the
		/// last one it used, is gone.
		/// </summary>
		void ClickThroughDialog(string buttonName, string path)
		{
			// Records whether a tick found a dialog, so a click that opens none fails the test
			// instead of passing.
			bool answered = false;
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				// Any open form other than the main window is taken as the dialog; the timer stops
				// at once so it is answered only once.
				foreach (Form dialog in Application.OpenForms)
				{
					if (dialog == form)
						continue;
					timer.Stop();
					answered = true;
					// The editable combo box is filled and accepted twice: first with the folder,
					// which moves the dialog there, then with the full path, which picks the file.
					foreach (string name in new[] { Path.GetDirectoryName(path), path })
					{
						foreach (Control c in dialog.Controls)
							if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)
								c.Text = name;
						((Button)dialog.AcceptButton).PerformClick();
					}
					// Leaves the tick after the first dialog, without going on through OpenForms
					// once the dialog has closed.
					return;
				}
			};
			timer.Start();
			// The click returns only after the dialog has closed; the timer answers it in the
			// meantime.
			Click(buttonName);
			timer.Dispose();
			Assert.IsTrue(answered, "no dialog opened");
		}

		string DrawKit(int width, int height, string kit)
		{
			// For example, kit null at 512 by 512 gives "512x512.kit", and kit "FM06_2GK" gives
			// "FM06_2GK.kit"; a file of the same name is overwritten.
			string path = Path.Combine(dir, (kit ?? width + "x" + height) + ".kit");
			using (Bitmap bitmap = new Bitmap(width, height))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					// With a null kit the bitmap stays plain grey, which is enough for tests that
					// look only at its size.
					g.Clear(Color.Gray);
					// Parts are filled in Remap order, so where masks overlap, the later part
					// covers the earlier one.
					if (kit != null)
						for (int i = 0; i < Parts.Length; i++)
							using (Brush brush = new SolidBrush(PartColor(i)))
								g.FillRectangle(brush, Mask(Parts[i], kit));
				}
				bitmap.Save(path, ImageFormat.Bmp);
			}
			return path;
		}

		static Color PartColor(int part)
		{
			// Part 0 gives (20, 240, 60) and part 11 gives (229, 31, 29). Red steps by 19 per
			// part, so the tolerance of one in AssertColor never confuses two parts.
			return Color.FromArgb(20 + 19 * part, 240 - 19 * part, (60 + 67 * part) % 256);
		}

		Rectangle Mask(string part, string kit)
		{
			// The method is looked up by the part's name, so each entry in Parts must match a
			// non-public instance method that takes an EKit and returns a Rectangle.
			MethodInfo mask = typeof(FormKM526).GetMethod(part, BindingFlags.NonPublic | BindingFlags.Instance);
			// Enum.Parse throws for a kit name that EKit lacks.
			return (Rectangle)mask.Invoke(form, new object[] { Enum.Parse(EKit, kit) });
		}

		static void AssertColor(Color expected, Color actual, string what)
		{
			// RemapPixel truncates a float sum of weights, so a flat colour may come out one lower.
			Assert.That(Math.Abs(expected.R - actual.R) <= 1 && Math.Abs(expected.G - actual.G) <= 1
				&& Math.Abs(expected.B - actual.B) <= 1, what + ": expected " + expected + " but was " + actual);
		}

		Bitmap Output
		{
			// The converted kit; it is null before a conversion and after an output choice
			// discards it.
			get { return (Bitmap)Get<PictureBox>("picture06").Image; }
		}

		[Test]
		public void MainOpensTheWindowWithOutputDefaults()
		{
			// The fixture's form is disposed because the entry point builds its own window;
			// Application.OpenForms[0] is then that window.
			form.Dispose();
			Form shown = null;
			string state = null;
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				timer.Stop();
				shown = Application.OpenForms[0];
				Func<string, Control> get = name => shown.Controls.Find(name, true)[0];
				// Joined in the same order as the expected string: visible, title, has icon, first
				// menu item, FIFA06 and g1k checked, Convert and Save enabled.
				state = string.Join(",", shown.Visible, shown.Text, shown.Icon != null, shown.Menu.MenuItems[0].Text,
					((RadioButton)get("radioFIFA06")).Checked, ((RadioButton)get("radiog1k")).Checked,
					get("buttonConvert").Enabled, get("buttonSave").Enabled);
				shown.Close();
			};
			timer.Start();
			// Invoke returns only once the window is closed, which the tick does after reading its
			// state.
			typeof(FormKM526).Assembly.EntryPoint.Invoke(null, null);
			timer.Dispose();
			Assert.IsInstanceOf<FormKM526>(shown);
			Assert.AreEqual("True,Kit Master 526,True,About,True,True,False,False", state);
		}

		[Test]
		public void LoadTellsTheLayoutFromTheSize()
		{
			ClickThroughDialog("buttonLoad", DrawKit(512, 512, null));
			Assert.IsTrue(Get<RadioButton>("radio512x512").Checked);
			Assert.IsTrue(Get<GroupBox>("groupFMWC").Visible);
			Assert.IsTrue(Get<RadioButton>("radioInputFIFA06").Checked);
			Assert.IsTrue(Get<Button>("buttonConvert").Enabled);
			Assert.IsFalse(Get<Button>("buttonSave").Enabled);
			Assert.AreEqual(512, Get<PictureBox>("picture05").Image.Width);

			// An input game chosen earlier survives a switch to the other size of its group.
			Click("radioInputWC06");
			Click("radiog2k");
			ClickThroughDialog("buttonLoad", DrawKit(768, 768, null));
			Assert.IsTrue(Get<RadioButton>("radioInputWC06").Checked);

			// A 256 by 512 kit hides the FM/WC group and forces g1k, with g2k disabled.
			ClickThroughDialog("buttonLoad", DrawKit(256, 512, null));
			Assert.IsTrue(Get<RadioButton>("radio256x512").Checked);
			Assert.IsFalse(Get<GroupBox>("groupFMWC").Visible);
			Assert.IsTrue(Get<RadioButton>("radiog1k").Checked);
			Assert.IsFalse(Get<RadioButton>("radiog2k").Enabled);
		}

		[Test]
		public void LoadRefusesAnyOtherSize()
		{
			ClickThroughDialog("buttonLoad", DrawKit(300, 300, null));
			Assert.IsFalse(Get<Button>("buttonConvert").Enabled);
			Assert.IsNull(Get<PictureBox>("picture05").Image);

			// A refused bitmap leaves the kit loaded before it in place.
			ClickThroughDialog("buttonLoad", DrawKit(256, 512, "FIFA05_1GK"));
			// The refused load leaves the FIFA05 kit in place, so the default output FIFA06 with
			// g1k converts it to 512 by 512.
			ClickThroughDialog("buttonLoad", DrawKit(300, 300, null));
			Click("buttonConvert");
			AssertConverted("FIFA06_1GK", 512, 512);
		}

		[Test]
		public void OutputChoiceDiscardsTheConvertedKit()
		{
			// A plain grey kit is enough here, since only the presence of an output is checked.
			ClickThroughDialog("buttonLoad", DrawKit(512, 512, null));
			Click("buttonConvert");
			Assert.IsNotNull(Output);
			Click("radioFM06");
			Assert.IsNull(Output);
			Assert.IsFalse(Get<Button>("buttonSave").Enabled);

			Click("buttonConvert");
			Assert.IsTrue(Get<Button>("buttonSave").Enabled);
			Click("radiog2k");
			Assert.IsNull(Output);
			Assert.IsFalse(Get<Button>("buttonSave").Enabled);
		}

		void AssertConverted(string outputKit, int width, int height)
		{
			Bitmap output = Output;
			Assert.AreEqual(new Size(width, height), output.Size);
			Assert.IsTrue(Get<Button>("buttonSave").Enabled);
			for (int i = 0; i < Parts.Length; i++)
			{
				Rectangle rect = Mask(Parts[i], outputKit);
				// Integer halves: a rectangle at (10, 20) sized 5 by 4 has its centre at (12, 22).
				Point centre = new Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);
				// Where parts share a rectangle, the one copied last in Remap order wins.
				int expected = i;
				// Every later part whose mask holds this centre overwrites the expected colour, so
				// the last one wins.
				for (int j = i + 1; j < Parts.Length; j++)
					if (Mask(Parts[j], outputKit).Contains(centre))
						expected = j;
				AssertColor(PartColor(expected), output.GetPixel(centre.X, centre.Y), Parts[i] + " in " + outputKit);
			}
		}

		[Test]
		public void ConvertFM06WithTwoKeepersToFIFA2005()
		{
			// A two-keeper FM06 kit is 768 by 768; with g2k and FIFA05 chosen, the output must be
			// 512 by 1024.
			ClickThroughDialog("buttonLoad", DrawKit(768, 768, "FM06_2GK"));
			Click("radioInputFM06");
			Click("radioFIFA05");
			Click("radiog2k");
			Click("buttonConvert");
			AssertConverted("FIFA05_2GK", 512, 1024);
		}

		[Test]
		public void ConvertIntoWC06LetsTheShortSleeveWin()
		{
			ClickThroughDialog("buttonLoad", DrawKit(256, 512, "FIFA05_1GK"));
			Click("radioWC06");
			Click("buttonConvert");
			AssertConverted("WC06_1GK", 512, 512);
		}

		[Test]
		public void SaveWritesTheConvertedBitmap()
		{
			ClickThroughDialog("buttonLoad", DrawKit(512, 512, "FIFA06_1GK"));
			Click("radioFM06");
			Click("buttonConvert");
			string saved = Path.Combine(dir, "converted.kit");
			File.Delete(saved); // else the dialog asks whether to overwrite it
			ClickThroughDialog("buttonSave", saved);

			using (Bitmap read = new Bitmap(saved))
			{
				// ImageFormat equality compares the format's GUID, so this checks that the file is
				// a BMP despite its .kit name.
				Assert.AreEqual(ImageFormat.Bmp, read.RawFormat);
				Assert.AreEqual(Output.Size, read.Size);
				// Every third pixel in each direction is sampled.
				for (int x = 0; x < read.Width; x += 3)
					for (int y = 0; y < read.Height; y += 3)
						Assert.AreEqual(Output.GetPixel(x, y).ToArgb(), read.GetPixel(x, y).ToArgb());
			}
		}

		[Test]
		public void AboutShowsTheReleaseMessage()
		{
			// Passes when the About item's click handler returns without throwing.
			form.Menu.MenuItems[0].PerformClick();
		}

		[Test]
		public void EveryMaskFitsItsLayout()
		{
			foreach (string kit in Enum.GetNames(EKit))
			{
				// One keeper: FIFA05 is 256 by 512 and every other layout 512 by 512. Two keepers:
				// FIFA05 is 512 by 1024 and the others 768 by 768.
				Size size = kit.StartsWith("FIFA05") ? new Size(256, 512) : new Size(512, 512);
				if (kit.EndsWith("2GK"))
					size = kit.StartsWith("FIFA05") ? new Size(512, 1024) : new Size(768, 768);
				foreach (string part in Parts)
					Assert.IsTrue(new Rectangle(Point.Empty, size).Contains(Mask(part, kit)), part + " in " + kit);
			}
		}

		[Test]
		public void RemapRectangleStopsAtTheSourceEdge()
		{
			Bitmap source = new Bitmap(2, 1);
			source.SetPixel(0, 0, Color.Black);
			source.SetPixel(1, 0, Color.White);
			Bitmap dest = new Bitmap(4, 1);
			// A two-pixel row is stretched over four. The expected reds are 0, 127, 255, 255: the
			// second pixel mixes black and white, and the last two stay white instead of reading
			// past the source's right edge.
			form.RemapRectangle(source, new Rectangle(0, 0, 2, 1), dest, new Rectangle(0, 0, 4, 1));
			Assert.AreEqual(new[] { 0, 127, 255, 255 },
				new[] { dest.GetPixel(0, 0).R, dest.GetPixel(1, 0).R, dest.GetPixel(2, 0).R, dest.GetPixel(3, 0).R });
		}
	}
}
