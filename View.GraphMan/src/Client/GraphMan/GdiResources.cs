/*
 * Builds and holds the pens, brushes, fonts and images used for drawing graphs. The instance
 * members come from an IPreferencesManager: CreateResources first disposes the previous set, then
 * makes solid brushes and pens from the configured colors, one of each per signal color, and
 * measures the axis font on the given Graphics. The static constructor runs once for the type and
 * loads the shared cursors and image strips from embedded resources. The cursors and image lists
 * are shared by every instance and are never released here.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using qualelia.Client.GraphMan.Interfaces;
using System.Windows.Forms;

namespace qualelia.Client.GraphMan
{
    /// <summary>
    /// Holds GDI related resources (pens, fonts, ...)
    /// </summary>
    class GdiResources
    {
		public Brush			brushBackground = null;
		public Brush			brushInnerRect = null;
		public ColorBlend		colorInnerRect = null;
		public Brush			brushText = null;
		public Font				fontAxis = null;
		public SizeF			axisFontSize;
		public Font				fontLegend = null;
		public Pen				penAxis = null;
		public Pen				penGrid = null;
		/// <summary>
		/// Per-channel slots are capped at 16; CreateResources fills one slot for each configured
		/// signal color, starting at index 0.
		/// </summary>
		public Pen[]			penChannel = new Pen[16];
		public Brush[]			brushChannel = new Brush[16];
		public Brush[]			fillBrush = new Brush[16];

	    /// <summary>
	    /// Always false here; it is virtual, so a derived class may return another value.
	    /// </summary>
	    public virtual bool IsPrinting
	    {
            get { return false; }
	    }
		
		#region constructor/destructor

		public GdiResources()
		{
		}

		/// <summary>
		/// Disposes every brush and pen this object created but leaves the fields pointing at them,
		/// so CreateResources must run before drawing resumes. Fonts and the color blend are not
		/// disposed because they are taken from the configuration, not created here.
		/// </summary>
		public void CleanupResources()
		{
			// clean up current resources
			if (brushBackground != null) brushBackground.Dispose();
			if (brushInnerRect != null) brushInnerRect.Dispose();
			if (brushText != null) brushText.Dispose();
			if (penAxis != null) penAxis.Dispose();
			if (penGrid != null) penGrid.Dispose();
			for (int i=0; i<penChannel.Length; i++)
			{
				if (penChannel[i] != null) penChannel[i].Dispose();
			}
			for (int i=0; i<brushChannel.Length; i++)
			{
				if (brushChannel[i] != null) brushChannel[i].Dispose();
			}
			for (int i=0; i<fillBrush.Length; i++)
			{
				if (fillBrush[i] != null) fillBrush[i].Dispose();
			}
		}

		public void CreateResources(IPreferencesManager config, Graphics g)
		{
			// Releases the previous set first, so calling this repeatedly does not leak GDI
			// handles.
			CleanupResources();

			// create new resources
			brushBackground = new SolidBrush(config.BackgroundColor);
			colorInnerRect = config.BackColor;
		    // Tests whether every color in the blend is the same: for {Blue, Blue} no difference
		    // is found and a solid Blue brush is made, while {Blue, White} breaks out and leaves
		    // brushInnerRect null. A one-color blend skips the loop and counts as uniform.
		    bool same = true;
            for (int i = 1; i < colorInnerRect.Colors.Length; i++)
                if (colorInnerRect.Colors[i - 1] != colorInnerRect.Colors[i])
                {
                    same = false;
                    break;
		    }
		    if (same)
		        brushInnerRect = new SolidBrush(colorInnerRect.Colors[0]);
		    else
		        brushInnerRect = null;
			brushText = new SolidBrush(config.AxisColor);

			penAxis = new Pen(config.AxisColor);
			penGrid = new Pen(config.GridColor);
			Color[] channelColors = config.SignalColors;
			for (int i=0; i<channelColors.Length; i++)
			{
				penChannel[i] = new Pen(channelColors[i]);
			}
			for (int i=0; i<channelColors.Length; i++)
			{
				brushChannel[i] = new SolidBrush(channelColors[i]);
			}
			for (int i=0; i<channelColors.Length; i++)
			{
				// Alpha 164 of 255 makes the fill about 64% opaque, so whatever lies beneath stays
				// partly visible.
				fillBrush[i] = new SolidBrush(Color.FromArgb(164, channelColors[i]));
			}
			fontAxis = config.AxisFont;
			fontLegend = config.LegendFont;
			// Size of one digit in the axis font, measured on the Graphics passed in, so the
			// result depends on that device.
			axisFontSize = g.MeasureString("0", fontAxis);
		}
		#endregion

        public static Cursor[] cursors;
        public static ImageList arrows;
	    public static ImageList zoom;
	    public static ImageList close;
        public static ImageList error;
        public static ImageList LargeToolbar;
        public static ImageList SmallToolbar;

	    /// <summary>
	    /// Runs once, before the type is first used, so all instances share one set of cursors and
	    /// image lists.
	    /// </summary>
	    static GdiResources()
		{
			cursors = new Cursor[6];

            // The array position is how each cursor is picked, so this order must not change.
            cursors[0] = new Cursor(new MemoryStream(Properties.Resources.drag_ana));
            cursors[1] = new Cursor(new MemoryStream(Properties.Resources.drag_dig));
            cursors[2] = new Cursor(new MemoryStream(Properties.Resources.drag_sca));
            cursors[3] = new Cursor(new MemoryStream(Properties.Resources.drag_Y));
            cursors[4] = new Cursor(new MemoryStream(Properties.Resources.scale));
            cursors[5] = new Cursor(new MemoryStream(Properties.Resources.drag_trigger));

		    arrows = new ImageList();
			arrows.ColorDepth = ColorDepth.Depth32Bit;
			arrows.ImageSize = new Size(12,10);
			arrows.TransparentColor = Color.White;
            // AddStrip cuts the bitmap into frames of ImageSize width; a strip 48 pixels wide with
            // 12x10 frames would give four images.
            arrows.Images.AddStrip(Properties.Resources.arrows);

            
            zoom = new ImageList();
            zoom.ColorDepth = ColorDepth.Depth32Bit;
            zoom.ImageSize = new Size(35, 17);
            zoom.TransparentColor = Color.White;
            zoom.Images.AddStrip(Properties.Resources.zoom);

            close = new ImageList();
            close.ColorDepth = ColorDepth.Depth8Bit;
		    close.ImageSize = new Size(7, 5);
            close.TransparentColor = Color.White;
		    close.Images.AddStrip(Properties.Resources.close);

            error = new ImageList();
            error.ColorDepth = ColorDepth.Depth24Bit;
            error.ImageSize = new Size(11, 13);
            // Unlike the lists above, which treat white as transparent, this list and both toolbar
            // lists treat magenta as transparent.
            error.TransparentColor = Color.Magenta;
            error.Images.AddStrip(Properties.Resources.error);

            LargeToolbar = new ImageList();
            LargeToolbar.ColorDepth = ColorDepth.Depth24Bit;
            LargeToolbar.ImageSize = new Size(24, 24);
            LargeToolbar.TransparentColor = Color.Magenta;
		    LargeToolbar.Images.AddStrip(Properties.Resources.LargeToolbar);

            SmallToolbar = new ImageList();
            SmallToolbar.ColorDepth = ColorDepth.Depth24Bit;
            SmallToolbar.ImageSize = new Size(16, 16);
            SmallToolbar.TransparentColor = Color.Magenta;
            SmallToolbar.Images.AddStrip(Properties.Resources.SmallToolbar);
		}
	}
}
