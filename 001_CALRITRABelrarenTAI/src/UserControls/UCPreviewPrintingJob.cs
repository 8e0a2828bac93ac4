/*
 * Previews the first page of an EMF print job in a scrollable panel, with a zoom track bar and
 * drag-to-pan. ShowFirstPage releases any previous job through Free, reads one page into a memory
 * stream and metafile, then calls showPage, which sizes and centres the picture from the current
 * zoom factor. The track bar position indexes the zooms table. Free owns the job, stream and
 * metafile, and Dispose also calls it.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using CALRITRA.Belraren.Partagees;
using CALRITRA.Belraren.TAI.TravauxImpression;

namespace CALRITRA.Belraren.TAI.UserControls
{
  public class UCPreviewPrintingJob : UserControl
  {
	private struct ZoomProperties
	{
	  internal double factor;
	  internal string caption;
	};

	private TravailImpression printingJob = null;
	private Metafile pageImage = null;
	private MemoryStream memoryStreamImage = null;

	private System.ComponentModel.IContainer components = null;
	private System.Windows.Forms.PictureBox picPage;
	private System.Windows.Forms.TrackBar tbZoom;
	private System.Windows.Forms.Label lblZoom;

	/// <summary>
	/// In fit mode showPage overwrites the -1 with the computed ratio, so refitting needs the table
	/// value to be read again first.
	/// </summary>
	private double zoomFactor = 1;
	/// <summary>
	/// Indexed by track bar Value minus one, so its 19 entries match the track bar's 1 to 19 range;
	/// the last entry's factor -1 asks showPage to compute a fit-to-panel factor.
	/// </summary>
	private List<ZoomProperties> zooms = new List<ZoomProperties>() {
		new ZoomProperties() { caption = "10 %", factor = 0.1 },
		new ZoomProperties() { caption = "20 %", factor = 0.2 },
		new ZoomProperties() { caption = "30 %", factor = 0.3 },
		new ZoomProperties() { caption = "40 %", factor = 0.4 },
		new ZoomProperties() { caption = "50 %", factor = 0.5 },
		new ZoomProperties() { caption = "60 %", factor = 0.6 },
		new ZoomProperties() { caption = "70 %", factor = 0.7 },
		new ZoomProperties() { caption = "80 %", factor = 0.8 },
		new ZoomProperties() { caption = "90 %", factor = 0.9 },
		new ZoomProperties() { caption = "100 %", factor = 1.0 },
		new ZoomProperties() { caption = "110 %", factor = 1.1 },
		new ZoomProperties() { caption = "120 %", factor = 1.2 },
		new ZoomProperties() { caption = "130 %", factor = 1.3 },
		new ZoomProperties() { caption = "150 %", factor = 1.5 },
		new ZoomProperties() { caption = "175 %", factor = 1.75 },
		new ZoomProperties() { caption = "200 %", factor = 2.0 },
		new ZoomProperties() { caption = "300 %", factor = 3.0 },
		new ZoomProperties() { caption = "400 %", factor = 4.0 },
		new ZoomProperties() { caption = "Page", factor = -1.0 }
	};

	/// <summary>
	/// Stores current click position for page moving procedure
	/// </summary>
	private Point startingPointOnMovePage = Point.Empty;

	public UCPreviewPrintingJob()
	{
	  InitializeComponent();
	}

	/// <summary>
	/// Display first page of a given number, with related image format
	/// </summary>
	/// <param name="folder"></param>
	/// <param name="number"></param>
	public void ShowFirstPage(string folder, string number)
	{
	  try
	  {
		// Free current page
		Free();

		// Access to pages
		this.printingJob = new TravailImpression(folder, number);

		// Check if job is compatible
		if (this.printingJob.Format != FormatTravailImpression.Emf)
		{
		  // A non-EMF job cannot be drawn as a Metafile, so the job is released and nothing is
		  // shown.
		  Free();
		  return;
		}

		// Access to page content
		var page = printingJob.LirePage();
		if (page is null)
		{
		  Free();
		  return;
	    }
		// The stream is kept in a field rather than disposed here, so it lives as long as the
		// metafile and is closed by Free.
		this.memoryStreamImage = new MemoryStream(page.Donnees);
		this.pageImage = new Metafile(this.memoryStreamImage);

		// Display page
		this.showPage();
	  }
	  catch (Exception e)
	  {
		MessageErreur.Afficher(e);
		this.Free();
	  }
	}

	/// <summary>
	/// Can be called repeatedly, since each resource is nulled after release; the picture box is
	/// cleared and hidden only when a metafile was loaded.
	/// </summary>
	public void Free()
	{
	  if (this.memoryStreamImage != null)
	  {
		this.memoryStreamImage.Close();
		this.memoryStreamImage = null;
	  }
	  if(this.pageImage != null)
	  {
		this.pageImage.Dispose();
		this.pageImage = null;
		this.picPage.Image = null;
		this.picPage.Visible = false;
	  }

	  if (this.printingJob != null)
	  {
		this.printingJob.Dispose();
		this.printingJob = null;
	  }
	}

	public int Zoom
	{
	  get { return this.tbZoom.Value; }
	  set
	  {
		// TrackBar throws ArgumentOutOfRangeException for values outside its 1 to 19 range, before
		// updateZoomFactor runs.
		this.tbZoom.Value = value;
		this.updateZoomFactor();
	  }
	}


	/// <summary>
	/// Display current page
	/// </summary>
	private void showPage()
	{
	  // We have no image to display
	  if (pageImage == null)
	  {
		picPage.Visible = false;
		return;
	  }

	  try
	  {
		picPage.Image = pageImage;
		picPage.Visible = true;

		// Display size
		Control innerControl = picPage.Parent;
		int innerControlWidth = innerControl.Width - innerControl.Margin.Left - innerControl.Margin.Right;
		int innerControlHeight = innerControl.Height - innerControl.Margin.Top - innerControl.Margin.Bottom;

		System.Drawing.RectangleF imageDim = new RectangleF();
		// Converts the page's pixel size to the InitialImage's resolution; a 2480-pixel-wide page
		// at 300 dpi with a 96 dpi InitialImage gives 793.6.
		imageDim.Width = (picPage.Image.Width / picPage.Image.HorizontalResolution) * picPage.InitialImage.HorizontalResolution;
		imageDim.Height = (picPage.Image.Height / picPage.Image.VerticalResolution) * picPage.InitialImage.VerticalResolution;

		if (zoomFactor == -1.0)
		{
		  // Takes the smaller of the two ratios so the whole page fits: a 400×600 area and an
		  // 800×1000 image give 0.6 by height and 0.5 by width, so 0.5 is used.
		  if (innerControlHeight / imageDim.Height < innerControlWidth / imageDim.Width)
		  {
			zoomFactor = innerControlHeight / imageDim.Height;
		  }
		  else
		  {
			zoomFactor = innerControlWidth / imageDim.Width;
		  }
		}

		// Limit zoom with max size of a PictureBox (32767)
		if ((long)(imageDim.Width * zoomFactor) > 32767 || (long)(imageDim.Height * zoomFactor) > 32767)
		  zoomFactor = 1.0;

		// Because SizeMode is StretchImage, setting the box size is what scales the rendered page.
		picPage.Width = (int)(imageDim.Width * zoomFactor);
		picPage.Height = (int)(imageDim.Height * zoomFactor);

		// Center image
		if (picPage.Width < innerControlWidth)
		  picPage.Left = (innerControlWidth - picPage.Width) / 2;
		else
		  picPage.Left = picPage.Margin.Left;

		// Integer division centres the picture within the area; a larger picture sits at its
		// margin and the AutoScroll panel scrolls it.
		if (picPage.Height < innerControlHeight)
		  picPage.Top = (innerControlHeight - picPage.Height) / 2;
		else
		  picPage.Top = picPage.Margin.Top;

		if (!picPage.Visible)
		  picPage.Visible = true;
	  }
	  catch (Exception ex)
	  {
		MessageErreur.Afficher(ex);
	  }
	}

	private void updateZoomFactor()
	{
	  // If pos too high, keep current zoom
	  if (tbZoom.Value <= zooms.Count)
	  {
		// The index is Value minus one because the track bar starts at 1; reading the table here
		// also resets a computed fit factor back to -1, so showPage recomputes it.
		zoomFactor = zooms[tbZoom.Value - 1].factor;
		lblZoom.Text = zooms[tbZoom.Value - 1].caption;
	  }
	  showPage();
	}


	private void tbZoom_Scroll(object sender, EventArgs e)
	{
	  zoomFactor = zooms[tbZoom.Value - 1].factor;
	  lblZoom.Text = zooms[tbZoom.Value - 1].caption;
	  showPage();
	}

	/// <summary>
	/// When the last position (fit to page) is selected, a resize refits the page through
	/// updateZoomFactor; fixed zoom levels keep their size.
	/// </summary>
	private void UCPreviewPrintingJob_Resize(object sender, EventArgs e)
	{
	  // Resize picture if maximum zoom
	  if (tbZoom.Value == zooms.Count)
		this.updateZoomFactor();
	}

	private void picPage_MouseDown(object sender, MouseEventArgs e)
	{
	  if (e.Button == MouseButtons.Left)
	  {
		picPage.Cursor = Cursors.Hand;
		// The grab point is in picPage coordinates, and the box moves with the cursor, so each
		// MouseMove offset from it is the distance still to move.
		startingPointOnMovePage = e.Location;
	  }
	}

	private void picPage_MouseMove(object sender, MouseEventArgs e)
	{
	  if (e.Button == MouseButtons.Left && !startingPointOnMovePage.IsEmpty)
	  {
		picPage.Left += e.X - startingPointOnMovePage.X;
		picPage.Top += e.Y - startingPointOnMovePage.Y;
	  }
	}

	private void picPage_MouseUp(object sender, MouseEventArgs e)
	{
	  if (e.Button == MouseButtons.Left)
	  {
		picPage.Cursor = Cursors.Default;
		// Resetting to Point.Empty stops MouseMove from panning until the next left press.
		startingPointOnMovePage = Point.Empty;
	  }
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
	  if (disposing && (components != null))
	  {
		components.Dispose();
	  }
	  // The print job, its page metafile and their stream are released with the control.
	  if (disposing)
	  {
		Free();
	  }
	  base.Dispose(disposing);
	}

	#region Component Designer generated code
	private void InitializeComponent()
	{
	  this.tbZoom = new System.Windows.Forms.TrackBar();
	  this.lblZoom = new System.Windows.Forms.Label();
	  this.picPage = new System.Windows.Forms.PictureBox();
	  System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
	  System.Windows.Forms.Panel panel1 = new System.Windows.Forms.Panel();
	  flowLayoutPanel1.SuspendLayout();
	  ((System.ComponentModel.ISupportInitialize)(this.tbZoom)).BeginInit();
	  panel1.SuspendLayout();
	  ((System.ComponentModel.ISupportInitialize)(this.picPage)).BeginInit();
	  this.SuspendLayout();
	  // 
	  // flowLayoutPanel1
	  // 
	  flowLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
	  flowLayoutPanel1.Controls.Add(this.tbZoom);
	  flowLayoutPanel1.Controls.Add(this.lblZoom);
	  flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
	  flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
	  flowLayoutPanel1.Name = "flowLayoutPanel1";
	  flowLayoutPanel1.Size = new System.Drawing.Size(370, 25);
	  flowLayoutPanel1.TabIndex = 3;
	  // 
	  // tbZoom
	  // 
	  this.tbZoom.AutoSize = false;
	  this.tbZoom.LargeChange = 1;
	  this.tbZoom.Location = new System.Drawing.Point(0, 0);
	  this.tbZoom.Margin = new System.Windows.Forms.Padding(0);
	  this.tbZoom.Maximum = 19;
	  this.tbZoom.Minimum = 1;
	  this.tbZoom.Name = "tbZoom";
	  this.tbZoom.Size = new System.Drawing.Size(121, 22);
	  this.tbZoom.TabIndex = 2;
	  this.tbZoom.TickStyle = System.Windows.Forms.TickStyle.None;
	  this.tbZoom.Value = 10;
	  this.tbZoom.Scroll += new System.EventHandler(this.tbZoom_Scroll);
	  // 
	  // lblZoom
	  // 
	  this.lblZoom.Anchor = System.Windows.Forms.AnchorStyles.Left;
	  this.lblZoom.AutoSize = true;
	  this.lblZoom.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
	  this.lblZoom.Location = new System.Drawing.Point(124, 3);
	  this.lblZoom.Name = "lblZoom";
	  this.lblZoom.Size = new System.Drawing.Size(38, 15);
	  this.lblZoom.TabIndex = 3;
	  this.lblZoom.Text = "100 %";
	  // 
	  // panel1
	  // 
	  panel1.AutoScroll = true;
	  panel1.BackColor = System.Drawing.SystemColors.AppWorkspace;
	  panel1.Controls.Add(this.picPage);
	  panel1.Dock = System.Windows.Forms.DockStyle.Fill;
	  panel1.Location = new System.Drawing.Point(0, 25);
	  panel1.Name = "panel1";
	  panel1.Size = new System.Drawing.Size(370, 447);
	  panel1.TabIndex = 4;
	  // 
	  // picPage
	  // 
	  this.picPage.BackColor = System.Drawing.Color.White;
	  this.picPage.Location = new System.Drawing.Point(3, 3);
	  this.picPage.Name = "picPage";
	  this.picPage.Size = new System.Drawing.Size(127, 115);
	  this.picPage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
	  this.picPage.TabIndex = 1;
	  this.picPage.TabStop = false;
	  this.picPage.Visible = false;
	  this.picPage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picPage_MouseDown);
	  this.picPage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picPage_MouseMove);
	  this.picPage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picPage_MouseUp);
	  // 
	  // UCPreviewPrintingJob
	  // 
	  this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
	  this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	  this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	  this.Controls.Add(panel1);
	  this.Controls.Add(flowLayoutPanel1);
	  this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	  this.Name = "UCPreviewPrintingJob";
	  this.Size = new System.Drawing.Size(370, 472);
	  this.Resize += new System.EventHandler(this.UCPreviewPrintingJob_Resize);
	  flowLayoutPanel1.ResumeLayout(false);
	  flowLayoutPanel1.PerformLayout();
	  ((System.ComponentModel.ISupportInitialize)(this.tbZoom)).EndInit();
	  panel1.ResumeLayout(false);
	  ((System.ComponentModel.ISupportInitialize)(this.picPage)).EndInit();
	  this.ResumeLayout(false);
	}
	#endregion
  }
}
