/*
 * Converts a kit texture loaded from a BMP file into another layout and size, and saves the result
 * as BMP. Loading accepts only four sizes and checks the matching source-size radio, whose
 * handlers show or hide the input-layout choice and limit the 2GK option. Convert turns the radios
 * into m_InputKit, ResizeOutputKit allocates a blank output bitmap and sets m_OutputKit, and Remap
 * copies twelve regions, each found by calling one Masking method with both layouts and resampled
 * by RemapRectangle and RemapPixel. Convert is enabled only after a valid load, and any output
 * option change discards the converted image and disables Save.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace KitConverter526
{
	public class FormKM526 : System.Windows.Forms.Form
	{
	/// <summary>
	/// The eight layouts the converter knows. m_InputKit and m_OutputKit each hold one, and every
	/// Masking method has a case for each value; a new value needs a case in all twelve of them, or
	/// it falls to their empty default rectangle.
	/// </summary>
	enum EKit
	{
		FIFA05_1GK = 0,
		FIFA05_2GK,
		FIFA06_1GK,
		FIFA06_2GK,
		FM06_1GK,
		FM06_2GK,
		WC06_1GK,
		WC06_2GK,
	}
	/// <summary>
	/// Source and target layouts read by Remap. buttonConvert_Click derives m_InputKit from the
	/// radios again on every conversion, so what the size handlers store here in between does not
	/// matter; m_OutputKit is set by ResizeOutputKit.
	/// </summary>
	EKit m_InputKit;
	EKit m_OutputKit;

	private System.Windows.Forms.Panel panel05;
	private System.Windows.Forms.Splitter splitterV;
	private System.Windows.Forms.Panel panel06;

	private System.Windows.Forms.Button buttonLoad;
	private System.Windows.Forms.Button buttonConvert;
	private System.Windows.Forms.Button buttonSave;
	private System.Windows.Forms.RadioButton radio512x1024;
	private System.Windows.Forms.RadioButton radio256x512;
	private System.Windows.Forms.PictureBox picture05;
	private System.Windows.Forms.PictureBox picture06;
	private System.Windows.Forms.OpenFileDialog openFileDialog;
	private System.Windows.Forms.SaveFileDialog saveFileDialog;
	private System.Windows.Forms.MainMenu mainMenu1;
	private System.Windows.Forms.MenuItem menuAbout;
	private System.Windows.Forms.RadioButton radioFM06;
	private System.Windows.Forms.RadioButton radioFIFA06;
	private System.Windows.Forms.GroupBox groupPixels;
	private System.Windows.Forms.GroupBox groupGame;
	private System.Windows.Forms.RadioButton radioFIFA05;
	private System.Windows.Forms.RadioButton radiog2k;
	private System.Windows.Forms.RadioButton radiog1k;
	private System.Windows.Forms.RadioButton radio768x768;
	private System.Windows.Forms.RadioButton radio512x512;
	private System.Windows.Forms.ToolTip toolTip1;
	private System.Windows.Forms.GroupBox groupFMWC;
	private System.Windows.Forms.RadioButton radioInputFM06;
	private System.Windows.Forms.RadioButton radioInputWC06;
	private System.Windows.Forms.RadioButton radioWC06;
	private System.Windows.Forms.RadioButton radioInputFIFA06;
	private System.ComponentModel.IContainer components;

	/// <summary>
	/// Path of the last accepted source file; Save opens its dialog in that folder.
	/// </summary>
	string m_FileName05;
	/// <summary>
	/// Source image, owned by the form and shown in picture05; a new load replaces it and disposes
	/// the old one only after the new size has been accepted.
	/// </summary>
	Bitmap m_Bitmap05;
	string m_FileName06;
	/// <summary>
	/// Converted image, recreated blank by every ResizeOutputKit call (which disposes the previous
	/// one), filled by Remap and written by Save.
	/// </summary>
	Bitmap m_Bitmap06;

		public FormKM526()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormKM526));
			this.panel05 = new System.Windows.Forms.Panel();
			this.groupFMWC = new System.Windows.Forms.GroupBox();
			this.radioInputFIFA06 = new System.Windows.Forms.RadioButton();
			this.radioInputWC06 = new System.Windows.Forms.RadioButton();
			this.radioInputFM06 = new System.Windows.Forms.RadioButton();
			this.radio768x768 = new System.Windows.Forms.RadioButton();
			this.radio512x512 = new System.Windows.Forms.RadioButton();
			this.radio512x1024 = new System.Windows.Forms.RadioButton();
			this.radio256x512 = new System.Windows.Forms.RadioButton();
			this.picture05 = new System.Windows.Forms.PictureBox();
			this.buttonLoad = new System.Windows.Forms.Button();
			this.splitterV = new System.Windows.Forms.Splitter();
			this.panel06 = new System.Windows.Forms.Panel();
			this.groupGame = new System.Windows.Forms.GroupBox();
			this.radioWC06 = new System.Windows.Forms.RadioButton();
			this.radioFIFA06 = new System.Windows.Forms.RadioButton();
			this.radioFM06 = new System.Windows.Forms.RadioButton();
			this.radioFIFA05 = new System.Windows.Forms.RadioButton();
			this.groupPixels = new System.Windows.Forms.GroupBox();
			this.radiog2k = new System.Windows.Forms.RadioButton();
			this.radiog1k = new System.Windows.Forms.RadioButton();
			this.picture06 = new System.Windows.Forms.PictureBox();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonConvert = new System.Windows.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuAbout = new System.Windows.Forms.MenuItem();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.panel05.SuspendLayout();
			this.groupFMWC.SuspendLayout();
			this.panel06.SuspendLayout();
			this.groupGame.SuspendLayout();
			this.groupPixels.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel05
			// 
			this.panel05.AutoScroll = true;
			this.panel05.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel05.Controls.Add(this.groupFMWC);
			this.panel05.Controls.Add(this.radio768x768);
			this.panel05.Controls.Add(this.radio512x512);
			this.panel05.Controls.Add(this.radio512x1024);
			this.panel05.Controls.Add(this.radio256x512);
			this.panel05.Controls.Add(this.picture05);
			this.panel05.Controls.Add(this.buttonLoad);
			this.panel05.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel05.Location = new System.Drawing.Point(0, 0);
			this.panel05.Name = "panel05";
			this.panel05.Size = new System.Drawing.Size(272, 609);
			this.panel05.TabIndex = 0;
			// 
			// groupFMWC
			// 
			this.groupFMWC.Controls.Add(this.radioInputFIFA06);
			this.groupFMWC.Controls.Add(this.radioInputWC06);
			this.groupFMWC.Controls.Add(this.radioInputFM06);
			this.groupFMWC.Location = new System.Drawing.Point(184, 0);
			this.groupFMWC.Name = "groupFMWC";
			this.groupFMWC.Size = new System.Drawing.Size(80, 80);
			this.groupFMWC.TabIndex = 7;
			this.groupFMWC.TabStop = false;
			this.groupFMWC.Visible = false;
			// 
			// radioInputFIFA06
			// 
			this.radioInputFIFA06.Location = new System.Drawing.Point(8, 8);
			this.radioInputFIFA06.Name = "radioInputFIFA06";
			this.radioInputFIFA06.Size = new System.Drawing.Size(64, 16);
			this.radioInputFIFA06.TabIndex = 2;
			this.radioInputFIFA06.Text = "FIFA 06";
			this.toolTip1.SetToolTip(this.radioInputFIFA06, "Select the input kit type");
			this.radioInputFIFA06.CheckedChanged += new System.EventHandler(this.radioInputFIFA06_CheckedChanged);
			// 
			// radioInputWC06
			// 
			this.radioInputWC06.Location = new System.Drawing.Point(8, 56);
			this.radioInputWC06.Name = "radioInputWC06";
			this.radioInputWC06.Size = new System.Drawing.Size(64, 16);
			this.radioInputWC06.TabIndex = 1;
			this.radioInputWC06.Text = "WC 06";
			this.toolTip1.SetToolTip(this.radioInputWC06, "Select the input kit type");
			this.radioInputWC06.CheckedChanged += new System.EventHandler(this.radioInputWC06_CheckedChanged);
			// 
			// radioInputFM06
			// 
			this.radioInputFM06.Location = new System.Drawing.Point(8, 32);
			this.radioInputFM06.Name = "radioInputFM06";
			this.radioInputFM06.Size = new System.Drawing.Size(64, 16);
			this.radioInputFM06.TabIndex = 0;
			this.radioInputFM06.Text = "FM 06";
			this.toolTip1.SetToolTip(this.radioInputFM06, "Select the input kit type");
			this.radioInputFM06.CheckedChanged += new System.EventHandler(this.radioInputFM06_CheckedChanged);
			// 
			// radio768x768
			// 
			this.radio768x768.Enabled = false;
			this.radio768x768.Location = new System.Drawing.Point(104, 56);
			this.radio768x768.Name = "radio768x768";
			this.radio768x768.Size = new System.Drawing.Size(80, 16);
			this.radio768x768.TabIndex = 6;
			this.radio768x768.Text = "768 x 768";
			this.toolTip1.SetToolTip(this.radio768x768, "Source kit resolution");
			this.radio768x768.CheckedChanged += new System.EventHandler(this.radio768_CheckedChanged);
			// 
			// radio512x512
			// 
			this.radio512x512.Enabled = false;
			this.radio512x512.Location = new System.Drawing.Point(104, 40);
			this.radio512x512.Name = "radio512x512";
			this.radio512x512.Size = new System.Drawing.Size(80, 16);
			this.radio512x512.TabIndex = 5;
			this.radio512x512.Text = "512 x 512";
			this.toolTip1.SetToolTip(this.radio512x512, "Source kit resolution");
			this.radio512x512.CheckedChanged += new System.EventHandler(this.radio512_CheckedChanged);
			// 
			// radio512x1024
			// 
			this.radio512x1024.Enabled = false;
			this.radio512x1024.Location = new System.Drawing.Point(104, 24);
			this.radio512x1024.Name = "radio512x1024";
			this.radio512x1024.Size = new System.Drawing.Size(80, 16);
			this.radio512x1024.TabIndex = 3;
			this.radio512x1024.Text = "512 x 1024";
			this.toolTip1.SetToolTip(this.radio512x1024, "Source kit resolution");
			this.radio512x1024.CheckedChanged += new System.EventHandler(this.radio512x1024_CheckedChanged);
			// 
			// radio256x512
			// 
			this.radio256x512.Enabled = false;
			this.radio256x512.Location = new System.Drawing.Point(104, 8);
			this.radio256x512.Name = "radio256x512";
			this.radio256x512.Size = new System.Drawing.Size(80, 16);
			this.radio256x512.TabIndex = 2;
			this.radio256x512.Text = "256 x 512";
			this.toolTip1.SetToolTip(this.radio256x512, "Source kit resolution");
			this.radio256x512.CheckedChanged += new System.EventHandler(this.radio256x512_CheckedChanged);
			// 
			// picture05
			// 
			this.picture05.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picture05.Location = new System.Drawing.Point(8, 88);
			this.picture05.Name = "picture05";
			this.picture05.Size = new System.Drawing.Size(256, 512);
			this.picture05.TabIndex = 1;
			this.picture05.TabStop = false;
			// 
			// buttonLoad
			// 
			this.buttonLoad.Location = new System.Drawing.Point(8, 8);
			this.buttonLoad.Name = "buttonLoad";
			this.buttonLoad.Size = new System.Drawing.Size(75, 64);
			this.buttonLoad.TabIndex = 0;
			this.buttonLoad.Text = "Load";
			this.toolTip1.SetToolTip(this.buttonLoad, "Load a kit to convert");
			this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
			// 
			// splitterV
			// 
			this.splitterV.Location = new System.Drawing.Point(272, 0);
			this.splitterV.Name = "splitterV";
			this.splitterV.Size = new System.Drawing.Size(8, 609);
			this.splitterV.TabIndex = 1;
			this.splitterV.TabStop = false;
			// 
			// panel06
			// 
			this.panel06.AutoScroll = true;
			this.panel06.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel06.Controls.Add(this.groupGame);
			this.panel06.Controls.Add(this.groupPixels);
			this.panel06.Controls.Add(this.picture06);
			this.panel06.Controls.Add(this.buttonSave);
			this.panel06.Controls.Add(this.buttonConvert);
			this.panel06.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel06.Location = new System.Drawing.Point(280, 0);
			this.panel06.Name = "panel06";
			this.panel06.Size = new System.Drawing.Size(528, 609);
			this.panel06.TabIndex = 2;
			// 
			// groupGame
			// 
			this.groupGame.Controls.Add(this.radioWC06);
			this.groupGame.Controls.Add(this.radioFIFA06);
			this.groupGame.Controls.Add(this.radioFM06);
			this.groupGame.Controls.Add(this.radioFIFA05);
			this.groupGame.Location = new System.Drawing.Point(8, 0);
			this.groupGame.Name = "groupGame";
			this.groupGame.Size = new System.Drawing.Size(104, 80);
			this.groupGame.TabIndex = 8;
			this.groupGame.TabStop = false;
			// 
			// radioWC06
			// 
			this.radioWC06.Location = new System.Drawing.Point(8, 56);
			this.radioWC06.Name = "radioWC06";
			this.radioWC06.Size = new System.Drawing.Size(72, 16);
			this.radioWC06.TabIndex = 8;
			this.radioWC06.Text = "WC 06";
			this.toolTip1.SetToolTip(this.radioWC06, "Choose the output kit type");
			this.radioWC06.CheckedChanged += new System.EventHandler(this.radioWC06_CheckedChanged);
			// 
			// radioFIFA06
			// 
			this.radioFIFA06.Checked = true;
			this.radioFIFA06.Location = new System.Drawing.Point(8, 24);
			this.radioFIFA06.Name = "radioFIFA06";
			this.radioFIFA06.Size = new System.Drawing.Size(72, 16);
			this.radioFIFA06.TabIndex = 5;
			this.radioFIFA06.TabStop = true;
			this.radioFIFA06.Text = "FIFA 06";
			this.toolTip1.SetToolTip(this.radioFIFA06, "Choose the output kit type");
			this.radioFIFA06.CheckedChanged += new System.EventHandler(this.radioFIFA06_CheckedChanged);
			// 
			// radioFM06
			// 
			this.radioFM06.Location = new System.Drawing.Point(8, 40);
			this.radioFM06.Name = "radioFM06";
			this.radioFM06.Size = new System.Drawing.Size(72, 16);
			this.radioFM06.TabIndex = 6;
			this.radioFM06.Text = "FM 06";
			this.toolTip1.SetToolTip(this.radioFM06, "Choose the output kit type");
			this.radioFM06.CheckedChanged += new System.EventHandler(this.radioFM06_CheckedChanged);
			// 
			// radioFIFA05
			// 
			this.radioFIFA05.Location = new System.Drawing.Point(8, 8);
			this.radioFIFA05.Name = "radioFIFA05";
			this.radioFIFA05.Size = new System.Drawing.Size(80, 16);
			this.radioFIFA05.TabIndex = 7;
			this.radioFIFA05.Text = "FIFA 2005";
			this.toolTip1.SetToolTip(this.radioFIFA05, "Choose the output kit type");
			this.radioFIFA05.CheckedChanged += new System.EventHandler(this.radioFIFA05_CheckedChanged);
			// 
			// groupPixels
			// 
			this.groupPixels.Controls.Add(this.radiog2k);
			this.groupPixels.Controls.Add(this.radiog1k);
			this.groupPixels.Location = new System.Drawing.Point(120, 0);
			this.groupPixels.Name = "groupPixels";
			this.groupPixels.Size = new System.Drawing.Size(64, 80);
			this.groupPixels.TabIndex = 7;
			this.groupPixels.TabStop = false;
			// 
			// radiog2k
			// 
			this.radiog2k.Location = new System.Drawing.Point(8, 48);
			this.radiog2k.Name = "radiog2k";
			this.radiog2k.Size = new System.Drawing.Size(48, 16);
			this.radiog2k.TabIndex = 1;
			this.radiog2k.Text = "2GK";
			this.toolTip1.SetToolTip(this.radiog2k, "Choose 1GK or 2GK");
			this.radiog2k.CheckedChanged += new System.EventHandler(this.radiog2k_CheckedChanged);
			// 
			// radiog1k
			// 
			this.radiog1k.Checked = true;
			this.radiog1k.Location = new System.Drawing.Point(8, 24);
			this.radiog1k.Name = "radiog1k";
			this.radiog1k.Size = new System.Drawing.Size(48, 16);
			this.radiog1k.TabIndex = 0;
			this.radiog1k.TabStop = true;
			this.radiog1k.Text = "1GK";
			this.toolTip1.SetToolTip(this.radiog1k, "Choose 1GK or 2GK");
			this.radiog1k.CheckedChanged += new System.EventHandler(this.radiog1k_CheckedChanged);
			// 
			// picture06
			// 
			this.picture06.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picture06.Location = new System.Drawing.Point(8, 88);
			this.picture06.Name = "picture06";
			this.picture06.Size = new System.Drawing.Size(512, 512);
			this.picture06.TabIndex = 4;
			this.picture06.TabStop = false;
			// 
			// buttonSave
			// 
			this.buttonSave.Enabled = false;
			this.buttonSave.Location = new System.Drawing.Point(280, 8);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(75, 64);
			this.buttonSave.TabIndex = 3;
			this.buttonSave.Text = "Save";
			this.toolTip1.SetToolTip(this.buttonSave, "Save the converted kit");
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonConvert
			// 
			this.buttonConvert.Enabled = false;
			this.buttonConvert.Location = new System.Drawing.Point(192, 8);
			this.buttonConvert.Name = "buttonConvert";
			this.buttonConvert.Size = new System.Drawing.Size(75, 64);
			this.buttonConvert.TabIndex = 2;
			this.buttonConvert.Text = "Convert";
			this.toolTip1.SetToolTip(this.buttonConvert, "Convert the kit");
			this.buttonConvert.Click += new System.EventHandler(this.buttonConvert_Click);
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuAbout});
			// 
			// menuAbout
			// 
			this.menuAbout.Index = 0;
			this.menuAbout.Text = "About";
			this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
			// 
			// FormKM526
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(808, 609);
			this.Controls.Add(this.panel06);
			this.Controls.Add(this.splitterV);
			this.Controls.Add(this.panel05);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu1;
			this.Name = "FormKM526";
			this.Text = "Kit Master 526";
			this.panel05.ResumeLayout(false);
			this.groupFMWC.ResumeLayout(false);
			this.panel06.ResumeLayout(false);
			this.groupGame.ResumeLayout(false);
			this.groupPixels.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Application.Run shows the form and pumps messages until it closes; the STAThread
			// attribute is needed for the file dialogs the form opens.
			Application.Run(new FormKM526());
		}

		/// <summary>
		/// Fills destRect of destBitmap by sampling srcRect of srcBitmap, scaling each axis
		/// independently. Destination pixel (x, y) maps to source point (Left + x*xscale, Top +
		/// y*yscale), which RemapPixel blends. Example: a front region (0,379,255,132) into
		/// (162,0,350,256) gives xscale 255/350 ≈ 0.729 and yscale 132/256 ≈ 0.516, so pixel
		/// (10,20) of the rectangle is written at (172,20) from source point (7.29, 389.31).
		/// </summary>
		public void RemapRectangle
			(
			Bitmap srcBitmap
			,Rectangle srcRect
			,Bitmap destBitmap
			,Rectangle destRect
			)
		{
			int xdstSize = destRect.Width;
			int ydstSize = destRect.Height;
			int xsrcSize = srcRect.Width;
			int ysrcSize = srcRect.Height;
			
			// Scales are source size over destination size, so values below 1 enlarge the region;
			// a zero-width or zero-height destRect makes the loops below write nothing.
			float xscale = (float)xsrcSize / xdstSize;
			float yscale = (float)ysrcSize / ydstSize;
			
			int xoffset = destRect.Left;
			int yoffset = destRect.Top;
			int x, y;
	
			// Because x stays below the destination width, x*xscale stays below the source width,
			// so the sampled column never passes the last column of srcRect; the same holds for
			// rows.
			for (x=0; x<destRect.Width; x++)
			{
				for (y=0; y<destRect.Height; y++)
				{
					// GetPixel and SetPixel run per pixel, four reads and one write for each
					// destination pixel; Convert shows a wait cursor around this work.
					destBitmap.SetPixel(x + xoffset, y + yoffset, RemapPixel(srcBitmap, x*xscale+srcRect.Left, y*yscale+srcRect.Top));
				}
			}
		}

		/// <summary>
		/// Bilinear sample at a fractional point: the four pixels around (x, y) are weighted by how
		/// close the point is to each, the weights sum to 1, and alpha is dropped so the result is
		/// opaque. Continuing the example, (7.29, 389.31) blends pixels (7,389), (8,389), (7,390)
		/// and (8,390) with weights about 0.49, 0.20, 0.22 and 0.09.
		/// </summary>
		private Color RemapPixel(Bitmap srcBitmap, float x, float y)
		{
			int x0 = (int)Math.Floor(x);
			int y0 = (int)Math.Floor(y);

			int inc0, inc1;
			// On the bitmap's last column or row the neighbour offset drops to 0, so the pixel is
			// blended with itself instead of reading past the edge; elsewhere the neighbour may
			// lie just outside srcRect.
			if (x0 + 1 == srcBitmap.Width)
				inc0 = 0;
			else
				inc0 = 1;
						
			if (y0 + 1 == srcBitmap.Height)
				inc1 = 0;
			else
				inc1 = 1;

			Color c00 = srcBitmap.GetPixel(x0, y0);
			Color c01 = srcBitmap.GetPixel(x0+inc0, y0);
			Color c10 = srcBitmap.GetPixel(x0, y0+inc1);
			Color c11 = srcBitmap.GetPixel(x0+inc0, y0+inc1);

			// Only the fractional parts remain, each in [0, 1), and they drive the four weights.
			x -= x0;
			y -= y0;

			float w00 = (1-x)*(1-y);
			float w01 = x*(1-y);
			float w10 = (1-x)*y;
			float w11 = x*y;

			// The cast truncates, so a channel of 127.9 becomes 127.
			int r = (int)(c00.R*w00 + c01.R*w01 + c10.R*w10 + c11.R*w11);
			int g = (int)(c00.G*w00 + c01.G*w01 + c10.G*w10 + c11.G*w11);
			int b = (int)(c00.B*w00 + c01.B*w01 + c10.B*w10 + c11.B*w11);

			return Color.FromArgb(r,g,b);
		}

		#region Load&Save Handlers
		/// <summary>
		/// Lets the user pick one BMP and accepts it only at one of four source sizes; on success
		/// it checks the matching size radio, shows the image and resets the output side.
		/// </summary>
		private void buttonLoad_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDlg = new OpenFileDialog();

			openFileDlg.Multiselect = false;
			openFileDlg.CheckFileExists = true;
			openFileDlg.Filter = "bitmap files (*.bmp)|*.bmp";
			openFileDlg.FilterIndex = 1;
			openFileDlg.Title = "Load FIFA 2005 Kit";

			DialogResult res = openFileDlg.ShowDialog();
			if (DialogResult.OK == res)
			{
				m_FileName05 = openFileDlg.FileName;
			}
			else
			{
				// A cancelled dialog leaves the current source and file name untouched.
				openFileDlg.Dispose();
				return;
			}
			openFileDlg.Dispose();
			
			// Read from a copy in memory, so the file is not locked and can be saved over.
			Bitmap previous = m_Bitmap05;
			m_Bitmap05 = new Bitmap(new MemoryStream(File.ReadAllBytes(m_FileName05)));

			if ((m_Bitmap05.Width == 256 && m_Bitmap05.Height == 512) 
				|| (m_Bitmap05.Width == 512 && m_Bitmap05.Height == 1024)
				|| (m_Bitmap05.Width == 512 && m_Bitmap05.Height == 512)
				|| (m_Bitmap05.Width == 768 && m_Bitmap05.Height == 768))
			{
				// Setting these fires the size radios' CheckedChanged handlers, which run
				// EnableSelection. The radios are disabled, so loading is the only way they
				// change, and because they share panel05, checking one clears the others.
				radio256x512.Checked = (m_Bitmap05.Width == 256 && m_Bitmap05.Height == 512);
				radio512x1024.Checked = (m_Bitmap05.Width == 512 && m_Bitmap05.Height == 1024);
				radio512x512.Checked = (m_Bitmap05.Width == 512 && m_Bitmap05.Height == 512);
				radio768x768.Checked = (m_Bitmap05.Width == 768 && m_Bitmap05.Height == 768);

				picture05.Width = m_Bitmap05.Width;
				picture05.Height = m_Bitmap05.Height; 
				picture05.Image = m_Bitmap05;
				// The previous bitmap is disposed only after picture05 shows the new one, so the
				// picture box never holds a disposed image.
				if (previous != null)
					previous.Dispose();
			
				// A new source invalidates any earlier conversion, so the result is cleared and
				// Save stays disabled until Convert runs again.
				buttonConvert.Enabled = true;
				buttonSave.Enabled = false;
				picture06.Image = null;
			}
			else
			{
				// The kit loaded before stays the source.
				m_Bitmap05.Dispose();
				m_Bitmap05 = previous;
				// Window handle 0 shows the box with no owner window.
				Win32.MessageBox(0, "Invalid bitmap size.", "Kit Master 526 Error", 0);
			}
			
		}
	
		/// <summary>
		/// Derives the input layout: 256x512 and 512x1024 map to FIFA05_1GK and FIFA05_2GK, while
		/// 512x512 and 768x768 map to the 1GK or 2GK value of the checked input-layout radio. It
		/// then rebuilds the output bitmap, remaps all regions and shows the result.
		/// </summary>
		private void buttonConvert_Click(object sender, System.EventArgs e)
		{
			buttonConvert.Cursor = Cursors.WaitCursor;
			
			if (radio256x512.Checked)
				m_InputKit = EKit.FIFA05_1GK;
			else if (radio512x1024.Checked)
				m_InputKit = EKit.FIFA05_2GK;
			else if (radio512x512.Checked)
			{
				// If no input-layout radio is checked, m_InputKit keeps its earlier value;
				// EnableSelection checks radioInputFIFA06 when this group first appears, so one is
				// normally set.
				if (radioInputFM06.Checked)
					m_InputKit = EKit.FM06_1GK;
				else if (radioInputFIFA06.Checked)
					m_InputKit = EKit.FIFA06_1GK;
				else if (radioInputWC06.Checked)
					m_InputKit = EKit.WC06_1GK;
			}
			else if (radio768x768.Checked)
			{
				if (radioInputFM06.Checked)
					m_InputKit = EKit.FM06_2GK;
				else if (radioInputFIFA06.Checked)
					m_InputKit = EKit.FIFA06_2GK;
				else if (radioInputWC06.Checked)
					m_InputKit = EKit.WC06_2GK;
			}

			// ResizeOutputKit must run first: it sets m_OutputKit and allocates the blank
			// m_Bitmap06 that Remap draws into.
			ResizeOutputKit();
			Remap();

			picture06.Image = m_Bitmap06;
			buttonSave.Enabled = true;

			buttonConvert.Cursor = Cursors.Default;
		}
		
		/// <summary>
		/// Picks the output size and layout from the game and goalkeeper radios: 256x512 or
		/// 512x1024 when radioFIFA05 is checked, otherwise 512x512 or 768x768. It then replaces
		/// m_Bitmap06 with a new blank 24-bit RGB bitmap of that size and resizes picture06 to
		/// match.
		/// </summary>
		private void  ResizeOutputKit()
		{
			int x, y;
			if (radioFIFA05.Checked)
			{
				if (radiog1k.Checked)
				{
					x = 256;
					y = 512;
					m_OutputKit = EKit.FIFA05_1GK;
				}
				else
				{
					x = 512;
					y = 1024;
					m_OutputKit = EKit.FIFA05_2GK;
				}
			}
			else
			{
				// If none of the three other game radios is checked, m_OutputKit keeps its
				// previous value while the size still follows radiog1k.
				if (radiog1k.Checked)
				{
					x = y = 512;
					if (radioFIFA06.Checked)
						m_OutputKit = EKit.FIFA06_1GK;
					else if (radioFM06.Checked)
						m_OutputKit = EKit.FM06_1GK;
					else if (radioWC06.Checked)
						m_OutputKit = EKit.WC06_1GK;
				}
				else
				{
					x = y = 768;
					if (radioFIFA06.Checked)
						m_OutputKit = EKit.FIFA06_2GK;
					else if (radioFM06.Checked)
						m_OutputKit = EKit.FM06_2GK;
					else if (radioWC06.Checked)
						m_OutputKit = EKit.WC06_2GK;
				}
			}
			// picture06 may still show the old bitmap after this, so every caller sets or clears
			// picture06.Image afterwards.
			if (m_Bitmap06 != null)
				m_Bitmap06.Dispose();
			m_Bitmap06 = new Bitmap(x, y, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
			picture06.Width = m_Bitmap06.Width;
			picture06.Height = m_Bitmap06.Height; 
		}

		/// <summary>
		/// Copies twelve regions from m_Bitmap05 to m_Bitmap06, asking the same Masking method for
		/// the input and the output rectangle. For WC06_1GK and WC06_2GK, ManicaLungaCapitano and
		/// ManicaCortaCapitano, ManicaDestraLunga and ManicaDestra, and ManicaSinistraLunga and
		/// ManicaSinistra return equal rectangles. For those outputs the later call of each pair
		/// overwrites the earlier, so reordering these calls changes the result.
		/// </summary>
		private void Remap()
		{
			Rectangle rcFrom;
			Rectangle rcTo;
			// SleeveLong_Cap
			rcFrom = ManicaLungaCapitano(m_InputKit);
			rcTo = ManicaLungaCapitano(m_OutputKit);
			RemapRectangle(m_Bitmap05, rcFrom, m_Bitmap06, rcTo);
			// SleeveLong_R
			rcFrom = ManicaDestraLunga(m_InputKit);
			rcTo = ManicaDestraLunga(m_OutputKit);
			RemapRectangle(m_Bitmap05, rcFrom, m_Bitmap06, rcTo);
			// SleeveLong_L
			rcFrom = ManicaSinistraLunga(m_InputKit);
			rcTo = ManicaSinistraLunga(m_OutputKit);
			RemapRectangle(m_Bitmap05, rcFrom, m_Bitmap06, rcTo);
			// ShortSleeve_Cap
			rcFrom = ManicaCortaCapitano(m_InputKit);
			rcTo = ManicaCortaCapitano(m_OutputKit);
			RemapRectangle(m_Bitmap05, rcFrom, m_Bitmap06, rcTo);
			// ShortSleeve_R
			rcFrom = ManicaDestra(m_InputKit);
			rcTo = ManicaDestra(m_OutputKit);
			RemapRectangle(m_Bitmap05, rcFrom, m_Bitmap06, rcTo);			
			// Trouser_L
			rcFrom = PantalonciniSinistra(m_InputKit);
			rcTo = PantalonciniSinistra(m_OutputKit);
			RemapRectangle(m_Bitmap05, rcFrom, m_Bitmap06, rcTo);
			// Trouser_R
			rcFrom = PantalonciniDestra(m_InputKit);
			rcTo = PantalonciniDestra(m_OutputKit);
			RemapRectangle(m_Bitmap05, rcFrom, m_Bitmap06, rcTo);
			// ShortSleeve_L
			rcFrom = ManicaSinistra(m_InputKit);
			rcTo = ManicaSinistra(m_OutputKit);
			RemapRectangle(m_Bitmap05, rcFrom, m_Bitmap06, rcTo);
			// Back
			rcFrom = RetroMaglia(m_InputKit);
			rcTo = RetroMaglia(m_OutputKit);
			RemapRectangle(m_Bitmap05, rcFrom, m_Bitmap06, rcTo);			
			// Front
			rcFrom = FronteMaglia(m_InputKit);
			rcTo = FronteMaglia(m_OutputKit);
			RemapRectangle(m_Bitmap05, rcFrom, m_Bitmap06, rcTo);
			// Socks_L
			rcFrom = CalzettoneSinistra(m_InputKit);
			rcTo = CalzettoneSinistra(m_OutputKit);
			RemapRectangle(m_Bitmap05, rcFrom, m_Bitmap06, rcTo);
			// Socks_R
			rcFrom = CalzettoneDestra(m_InputKit);
			rcTo = CalzettoneDestra(m_OutputKit);
			RemapRectangle(m_Bitmap05, rcFrom, m_Bitmap06, rcTo);
		}

		/// <summary>
		/// Resets the output side after an output option changes: it rebuilds a blank bitmap at the
		/// newly chosen size, clears picture06 and disables Save until the next Convert.
		/// </summary>
		private void CleanOutputKit()
		{
			ResizeOutputKit();
			picture06.Image = null;
			buttonSave.Enabled = false;
		}

		/// <summary>
		/// CheckedChanged fires both for the radio being cleared and for the one being checked, so
		/// one click runs CleanOutputKit twice; each run reads the current radios.
		/// </summary>
		private void radiog1k_CheckedChanged(object sender, System.EventArgs e)
		{
			CleanOutputKit();
		}

		private void radiog2k_CheckedChanged(object sender, System.EventArgs e)
		{
			CleanOutputKit();
		}


		/// <summary>
		/// Writes m_Bitmap06 as BMP to a path the user chooses; a cancelled dialog writes nothing.
		/// Save is enabled only after Convert, and Convert only after a valid load, so m_FileName05
		/// and m_Bitmap06 are both set here.
		/// </summary>
		private void buttonSave_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog saveFileDlg = new SaveFileDialog();
			
			saveFileDlg.InitialDirectory = Path.GetDirectoryName(m_FileName05);
			saveFileDlg.Filter = "bitmap files (*.bmp)|*.bmp";
			saveFileDlg.FilterIndex = 1;
			saveFileDlg.Title = "Save FIFA 06 Kit";

			DialogResult res = saveFileDlg.ShowDialog();
			if (DialogResult.OK == res)
			{
				m_FileName06 = saveFileDlg.FileName;
				m_Bitmap06.Save(m_FileName06, System.Drawing.Imaging.ImageFormat.Bmp);
			}

		}
		#endregion

		#region miscellaneus
		/// <summary>
		/// Shows the release text in a message box with no owner window.
		/// </summary>
		private void menuAbout_Click(object sender, System.EventArgs e)
		{
			Win32.MessageBox(0, "Release 1.3 by Pixelsmith (from an idea of Stitcher)", "Kit Master 526", 0);			
		}

		/// <summary>
		/// Brings the other controls in line with the checked source size. 256x512 hides the
		/// input-layout group and forces 1GK with 2GK disabled; 512x1024 hides the group; 512x512
		/// and 768x768 show it. The last three all enable 2GK. Assigning radiog1k.Checked can fire
		/// CleanOutputKit through its handler.
		/// </summary>
		private void EnableSelection()
		{
			if (radio256x512.Checked)
			{
				groupFMWC.Visible = false;
				radiog1k.Checked = true;
				radiog2k.Checked = false;
				radiog2k.Enabled = false;
			}
			else if (radio512x1024.Checked)
			{
				groupFMWC.Visible = false;
				radiog2k.Enabled = true;
			}
			else if (radio512x512.Checked)
			{
				// radioInputFIFA06 becomes the default only when the group first appears, so a
				// later choice is kept while the group stays visible.
				if (groupFMWC.Visible == false)
				{
					groupFMWC.Visible = true;
					radioInputFIFA06.Checked = true;
				}
				radiog2k.Enabled = true;
			}
			else if (radio768x768.Checked)
			{
				if (groupFMWC.Visible == false)
				{
					groupFMWC.Visible = true;
					radioInputFIFA06.Checked = true;
				}
				radiog2k.Enabled = true;
			}
		}
		#endregion

		#region Radios Handlers
		/// <summary>
		/// This also runs when the radio is cleared; buttonConvert_Click recomputes m_InputKit from
		/// the radios anyway.
		/// </summary>
		private void radio256x512_CheckedChanged(object sender, System.EventArgs e)
		{
			m_InputKit = EKit.FIFA05_1GK;
			EnableSelection();
		}

		private void radio512x1024_CheckedChanged(object sender, System.EventArgs e)
		{
			m_InputKit = EKit.FIFA05_2GK;
			EnableSelection();
		}

		private void radio512_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableSelection();
		}
		
		private void radio768_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableSelection();
		}

		private void checkFM06_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableSelection();
		}

		#endregion

		#region Masking
		/// <summary>
		/// Each Masking method returns the pixel rectangle of one kit part in the given layout. The
		/// 2GK rectangles are the 1GK ones scaled by about the ratio of bitmap sizes: (0,0,107,57)
		/// doubles to (0,0,214,114), and (0,72,81,72) becomes (0,108,121,108) at 1.5x with
		/// truncation. Values outside the cases get an empty rectangle.
		/// </summary>
		private Rectangle ManicaCortaCapitano(EKit kit)
		{
			switch (kit)
			{
				case EKit.FIFA05_1GK:
					return new Rectangle(0, 0, 107, 57);

				case EKit.FM06_1GK:
					return new Rectangle(0, 328, 81, 72);
				
				case EKit.FIFA05_2GK:
					return new Rectangle(0, 0, 214, 114);

				case EKit.FM06_2GK:
					return new Rectangle(0, 492, 121, 108);
				
				case EKit.FIFA06_1GK:
					return new Rectangle(0, 72, 81, 72);
				
				case EKit.FIFA06_2GK:
					return new Rectangle(0, 108, 121, 108);
				
				case EKit.WC06_1GK:
					return new Rectangle(116, 0, 118, 149);
				
				case EKit.WC06_2GK:
					return new Rectangle(174, 0, 177, 224);
				
				default:
				return new Rectangle(0, 0, 0, 0);
			}
		}
		private Rectangle ManicaLungaCapitano(EKit kit)
		{
			switch (kit)
			{
				case EKit.FIFA05_1GK:
					return new Rectangle(0, 123, 113, 40);

				case EKit.FM06_1GK:
					return new Rectangle(0, 256, 81, 72);
				
				case EKit.FIFA05_2GK:
					return new Rectangle(0, 246, 226, 79);

				case EKit.FM06_2GK:
					return new Rectangle(0, 384, 121, 108);
			
				case EKit.FIFA06_1GK:
					return new Rectangle(81, 328, 81, 72);
				
				case EKit.FIFA06_2GK:
					return new Rectangle(121, 492, 121, 108);
				
				case EKit.WC06_1GK:
					// These two WC06 cases repeat ManicaCortaCapitano's, which is why Remap's call
					// order matters for that output.
					return new Rectangle(116, 0, 118, 149);
				
				case EKit.WC06_2GK:
					return new Rectangle(174, 0, 177, 224);
				
				default:
				return new Rectangle(0, 0, 0, 0);
			}
		}
		private Rectangle ManicaDestra(EKit kit)
		{
			switch (kit)
			{
				case EKit.FIFA05_1GK:
					return new Rectangle(0, 57, 107, 66);

				case EKit.FM06_1GK:
					return new Rectangle(0, 0, 81, 72);

				case EKit.FIFA05_2GK:
					return new Rectangle(0, 114, 214, 132);

				case EKit.FM06_2GK:
					return new Rectangle(0, 0, 121, 108);
			
				case EKit.FIFA06_1GK:
					return new Rectangle(0, 0, 81, 72);
				
				case EKit.FIFA06_2GK:
					return new Rectangle(0, 0, 121, 108);
				
				case EKit.WC06_1GK:
					return new Rectangle(0, 371, 121, 141);
				
				case EKit.WC06_2GK:
					return new Rectangle(0, 557, 181, 211);
				
				default:
				return new Rectangle(0, 0, 0, 0);
			}
		}
		private Rectangle ManicaSinistra(EKit kit)
		{
			switch (kit)
			{
				case EKit.FIFA05_1GK:
					return new Rectangle(0, 249, 122, 59);

				case EKit.FM06_1GK:
					return new Rectangle(0, 72, 81, 72);

				case EKit.FIFA05_2GK:
					return new Rectangle(0, 498, 244, 117);

				case EKit.FM06_2GK:
					return new Rectangle(0, 108, 121, 108);
		
				case EKit.FIFA06_1GK:
					return new Rectangle(81, 256, 81, 72);
				
				case EKit.FIFA06_2GK:
					return new Rectangle(121, 384, 121, 108);
				
				case EKit.WC06_1GK:
					return new Rectangle(0, 241, 135, 130);
				
				case EKit.WC06_2GK:
					return new Rectangle(0, 361, 203, 195);
				
				default:
				return new Rectangle(0, 0, 0, 0);
			}
		}
		private Rectangle ManicaDestraLunga(EKit kit)
		{
			switch (kit)
			{
				case EKit.FIFA05_1GK:
					return new Rectangle(0, 163, 113, 86);

				case EKit.FM06_1GK:
					return new Rectangle(81, 256, 81, 72);

				case EKit.FIFA05_2GK:
					return new Rectangle(0, 326, 226, 172);

				case EKit.FM06_2GK:
					return new Rectangle(121, 384, 121, 108);
			
				case EKit.FIFA06_1GK:
					return new Rectangle(81, 0, 81, 72);
				
				case EKit.FIFA06_2GK:
					return new Rectangle(121, 0, 121, 108);
				
				case EKit.WC06_1GK:
					return new Rectangle(0, 371, 121, 141);
				
				case EKit.WC06_2GK:
					return new Rectangle(0, 557, 181, 211);
				
				default:
				return new Rectangle(0, 0, 0, 0);
			}
		}
		private Rectangle ManicaSinistraLunga(EKit kit)
		{
			switch (kit)
			{
				case EKit.FIFA05_1GK:
					return new Rectangle(180, 249, 75, 129);

				case EKit.FM06_1GK:
					return new Rectangle(81, 328, 81, 72);

				case EKit.FIFA05_2GK:
					return new Rectangle(359, 498, 152, 258);

				case EKit.FM06_2GK:
					return new Rectangle(121, 492, 121, 108);
			
				case EKit.FIFA06_1GK:
					return new Rectangle(81, 72, 81, 72);
				
				case EKit.FIFA06_2GK:
					return new Rectangle(121, 108, 121, 108);
				
				case EKit.WC06_1GK:
					return new Rectangle(0, 241, 135, 130);
				
				case EKit.WC06_2GK:
					return new Rectangle(0, 361, 203, 195);
				
				default:
				return new Rectangle(0, 0, 0, 0);
			}
		}
		private Rectangle PantalonciniDestra(EKit kit)
		{
			switch (kit)
			{
				case EKit.FIFA05_1GK:
					return new Rectangle(113, 123, 142, 126);

				case EKit.FM06_1GK:
					return new Rectangle(0, 144, 162, 112);

				case EKit.FIFA05_2GK:
					return new Rectangle(226, 247, 285, 252);

				case EKit.FM06_2GK:
					return new Rectangle(0, 216, 243, 168);
			
				case EKit.FIFA06_1GK:
					return new Rectangle(0, 144, 162, 112);
				
				case EKit.FIFA06_2GK:
					return new Rectangle(0, 216, 243, 168);
				
				case EKit.WC06_1GK:
					return new Rectangle(0, 148, 234, 94);
				
				case EKit.WC06_2GK:
					return new Rectangle(0, 222, 351, 141);
				
				default:
				return new Rectangle(0, 0, 0, 0);
			}
		}
		private Rectangle PantalonciniSinistra(EKit kit)
		{
			switch (kit)
			{
				case EKit.FIFA05_1GK:
					return new Rectangle(107, 0, 148, 123);

				case EKit.FM06_1GK:
					return new Rectangle(0, 400, 162, 112);

				case EKit.FIFA05_2GK:
					return new Rectangle(214, 0, 297, 246);

				case EKit.FM06_2GK:
					return new Rectangle(0, 600, 243, 168);
				
				case EKit.FIFA06_1GK:
					return new Rectangle(0, 400, 162, 112);
				
				case EKit.FIFA06_2GK:
					return new Rectangle(0, 600, 243, 168);
				
				case EKit.WC06_1GK:
					return new Rectangle(120, 371, 149, 141);
				
				case EKit.WC06_2GK:
					return new Rectangle(180, 556, 224, 211);
				
				default:
				return new Rectangle(0, 0, 0, 0);
			}
		}
		private Rectangle RetroMaglia(EKit kit)
		{
			switch (kit)
			{
				case EKit.FIFA05_1GK:
					return new Rectangle(0, 308, 122, 71);

				case EKit.FM06_1GK:
					// FM06 and FIFA06 layouts share the shirt and shorts rectangles, for example
					// (162,256,350,256) here, while some of their sleeve and sock rectangles
					// differ.
					return new Rectangle(162, 256, 350, 256);

				case EKit.FIFA05_2GK:
					return new Rectangle(0, 616, 244, 141);

				case EKit.FM06_2GK:
					return new Rectangle(243, 384, 525, 384);
			
				case EKit.FIFA06_1GK:
					return new Rectangle(162, 256, 350, 256);
				
				case EKit.FIFA06_2GK:
					return new Rectangle(243, 384, 525, 384);
				
				case EKit.WC06_1GK:
					return new Rectangle(268, 238, 244, 274);
				
				case EKit.WC06_2GK:
					return new Rectangle(402, 357, 366, 411);
				
				default:
				return new Rectangle(0, 0, 0, 0);
			}
		}
		private Rectangle FronteMaglia(EKit kit)
		{
			switch (kit)
			{
				case EKit.FIFA05_1GK:
					return new Rectangle(0, 379, 255, 132);

				case EKit.FM06_1GK:
					return new Rectangle(162, 0, 350, 256);

				case EKit.FIFA05_2GK:
					return new Rectangle(0, 757, 511, 266);

				case EKit.FM06_2GK:
					return new Rectangle(243, 0, 525, 384);
				
				case EKit.FIFA06_1GK:
					return new Rectangle(162, 0, 350, 256);
				
				case EKit.FIFA06_2GK:
					return new Rectangle(243, 0, 525, 384);
				
				case EKit.WC06_1GK:
					return new Rectangle(233, 0, 279, 239);
				
				case EKit.WC06_2GK:
					return new Rectangle(349, 0, 419, 359);
				
				default:
				return new Rectangle(0, 0, 0, 0);
			}
		}
		private Rectangle CalzettoneSinistra(EKit kit)
		{
			switch (kit)
			{
				case EKit.FIFA05_1GK:
					return new Rectangle(122, 249, 56, 67);

				case EKit.FM06_1GK:
					return new Rectangle(81, 72, 81, 72);

				case EKit.FIFA05_2GK:
					return new Rectangle(244, 498, 112, 133);

				case EKit.FM06_2GK:
					return new Rectangle(121, 108, 121, 107);
			
				case EKit.FIFA06_1GK:
					return new Rectangle(0, 256, 81, 72);
				
				case EKit.FIFA06_2GK:
					return new Rectangle(0, 384, 121, 108);
				
				case EKit.WC06_1GK:
					return new Rectangle(0, 0, 117, 145);
				
				case EKit.WC06_2GK:
					return new Rectangle(0, 0, 176, 217);
				
				default:
				return new Rectangle(0, 0, 0, 0);
			}
		}
		private Rectangle CalzettoneDestra(EKit kit)
		{
			switch (kit)
			{
				case EKit.FIFA05_1GK:
					return new Rectangle(122, 316, 56, 62);

				case EKit.FM06_1GK:
					return new Rectangle(81, 0, 81, 72);

				case EKit.FIFA05_2GK:
					return new Rectangle(244, 631, 112, 125);

				case EKit.FM06_2GK:
					return new Rectangle(121, 0, 121, 107);
				
				case EKit.FIFA06_1GK:
					return new Rectangle(0, 328, 81, 72);
				
				case EKit.FIFA06_2GK:
					return new Rectangle(0, 492, 121, 108);
				
				case EKit.WC06_1GK:
					return new Rectangle(134, 241, 135, 131);
				
				case EKit.WC06_2GK:
					return new Rectangle(201, 361, 202, 196);
				
				default:
				return new Rectangle(0, 0, 0, 0);
			}
		}
		#endregion

		#region Radio FIFA06
		/// <summary>
		/// Changing the output game discards the converted image through CleanOutputKit, just as
		/// the goalkeeper radios do.
		/// </summary>
		private void radioFIFA05_CheckedChanged(object sender, System.EventArgs e)
		{
			CleanOutputKit();
		}

		private void radioFIFA06_CheckedChanged(object sender, System.EventArgs e)
		{
			CleanOutputKit();
		}

		private void radioFM06_CheckedChanged(object sender, System.EventArgs e)
		{
			CleanOutputKit();
		}

		/// <summary>
		/// Input-layout choices only rerun EnableSelection; buttonConvert_Click reads the chosen
		/// layout when Convert is clicked.
		/// </summary>
		private void radioInputFM06_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableSelection();
		}

		private void radioInputWC06_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableSelection();
		}

		private void radioWC06_CheckedChanged(object sender, System.EventArgs e)
		{
			CleanOutputKit();
		}
		#endregion

		private void radioInputFIFA06_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableSelection();		
		}

	}
}
