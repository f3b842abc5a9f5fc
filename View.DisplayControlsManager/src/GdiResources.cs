/*
 * Keeps the GDI+ objects the display controls draw with. A static constructor runs once, before
 * the class is first used, and loads six cursors from embedded byte resources and five image lists
 * cut from image strips into shared static fields. Each instance owns its own set of pens and
 * brushes. CreateResources disposes any existing set through CleanupResources, then builds
 * background, text and grid objects plus a pen, a solid brush and a translucent fill brush for
 * each of 16 channels.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;
using qualelia.Client.DisplayControls.Properties;
using System.IO;

namespace qualelia.Client.DisplayControls
{
    internal class GdiResources
	{
        public static Cursor[] cursors;

        /// <summary>
        /// Each member's number is its cursor's index in cursors, so this order must match the
        /// loading order in the static constructor.
        /// </summary>
        public enum qualeliaCursors
        {
            DragAnalog = 0,
            DragDigital = 1,
            DragScale = 2,
            DragYAxis = 3,
            Scale = 4,
            DragTrigger = 5,
        }

        public static ImageList arrows;

        public static ImageList zoom;

        public static ImageList close;

        public static ImageList error;

        public static ImageList LargeToolbar;



		#region Private attributes

		/// <summary>
		/// Brush used to draw the background.
		/// </summary>
		public Brush brushBackground;

		/// <summary>
		/// Array of pens used to draw the signal values.
		/// One pen for every channel exists.
		/// </summary>
		private Pen[] penChannel = new Pen[16];

		/// <summary>
		/// Arr of brushes used to draw the signal values.
		/// One brush for every channel exists.
		/// </summary>
		private Brush[] brushChannel = new Brush[16];

		/// <summary>
		/// Arr of brushes used to draw the signal values.
		/// One brush for every channel exists.
		/// </summary>
		private Brush[] fillBrush = new Brush[16];

		/// <summary>
		/// Brush used to draw the inner rectangled frame background.
		/// </summary>
		public Brush brushInnerRect;

		/// <summary>
		/// Color of inner frame background.
		/// </summary>
		private System.Drawing.Drawing2D.ColorBlend colorInnerRect;

		/// <summary>
		/// Brush used to draw alphabetic symbols
		/// </summary>
		private Brush brushText;

		/// <summary>
		/// A pen used to draw tha grid.
		/// </summary>
		private Pen penGrid;

		#endregion
		#region Public Constructor

		public GdiResources()
		{
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Dispose the resources.
		/// </summary>
		public void CleanupResources()
		{
			// Objects are disposed but their references are kept, so CreateResources must recreate
			// them before drawing again; null slots, as before the first CreateResources, are
			// skipped.
			if ( brushBackground != null )
				brushBackground.Dispose();
			if ( brushInnerRect != null )
				brushInnerRect.Dispose();
			if ( brushText != null )
				brushText.Dispose();
			if ( penGrid != null )
				penGrid.Dispose();

			for ( int i = 0; i < penChannel.Length; i++ )
				if ( penChannel[i] != null )
					penChannel[i].Dispose();
			
			for ( int i = 0; i < brushChannel.Length; i++ )
				if ( brushChannel[i] != null )
					brushChannel[i].Dispose();

			for ( int i = 0; i < fillBrush.Length; i++ )
				if ( fillBrush[i] != null )
					fillBrush[i].Dispose();

		}

		public void CreateResources()
		{
			// Releasing the previous set first lets CreateResources be called repeatedly without
			// leaving old GDI+ objects undisposed.
			CleanupResources();
        
			brushBackground = new SolidBrush( Color.White );
			
			// Every entry in a new ColorBlend's Colors array holds the default Color, so as
			// written the check below finds them equal and the uniform branch makes a solid brush
			// of the first entry.
			colorInnerRect = new System.Drawing.Drawing2D.ColorBlend(16);

			bool uniform = true;

			for ( int i = 1; i < colorInnerRect.Colors.Length; i++ )
				if ( colorInnerRect.Colors[i-1] != colorInnerRect.Colors[i] )
				{
					uniform = false;
					break;
				}

			if ( uniform )
			{
				brushInnerRect = new SolidBrush( colorInnerRect.Colors[0] );
			}
			else
			{	
				brushInnerRect = null;
			}

			brushText = new SolidBrush( Color.Black );

			penGrid = new Pen( Color.Gray );

			// Sixteen colors, one per channel slot: the first loop indexes penChannel by the color
			// count and the other two index colors by the array length, so both counts must stay
			// 16.
			Color[] colors = {
								 Color.Blue,
								 Color.Red,
								 Color.Green,
								 Color.Yellow,
								 Color.Violet,
								 Color.Tomato,
								 Color.SteelBlue,
								 Color.Moccasin,
								 Color.Brown,
								 Color.BlanchedAlmond,
								 Color.Beige,
								 Color.YellowGreen,
								 Color.Turquoise,
								 Color.Thistle,
								 Color.Teal,
								 Color.Snow
							 };

			for ( int i = 0; i < colors.Length; i++ )
				penChannel[i] = new Pen( colors[i] );
			for ( int i = 0; i < penChannel.Length; i++ )
				brushChannel[i] = new SolidBrush( colors[i] );
			// An alpha of 164 out of 255 gives each fill about 64 percent opacity in the channel's
			// color.
			for ( int i = 0; i < penChannel.Length; i++ )
				fillBrush[i] = new SolidBrush( Color.FromArgb(164, colors[i]) );
		}
        #endregion

		static GdiResources()
        {
            cursors = new Cursor[6];
            // Each cursor is read from a byte-array resource through a MemoryStream.
            cursors[0] = new Cursor(new MemoryStream(Resources.drag_ana));
            cursors[1] = new Cursor(new MemoryStream(Resources.drag_dig));
            cursors[2] = new Cursor(new MemoryStream(Resources.drag_sca));
            cursors[3] = new Cursor(new MemoryStream(Resources.drag_Y));
            cursors[4] = new Cursor(new MemoryStream(Resources.scale));
            cursors[5] = new Cursor(new MemoryStream(Resources.drag_trigger));


            arrows = new ImageList();
            arrows.ColorDepth = ColorDepth.Depth32Bit;
            arrows.ImageSize = new Size(12, 10);
            arrows.TransparentColor = Color.White;
            // AddStrip cuts the strip into ImageSize-wide pieces, so a 48 by 10 pixel strip here
            // would give four 12 by 10 images, with white pixels drawn transparent.
            arrows.Images.AddStrip(Resources.arrows);

            zoom = new ImageList();
            zoom.ColorDepth = ColorDepth.Depth32Bit;
            zoom.ImageSize = new Size(35, 17);
            zoom.TransparentColor = Color.White;
            zoom.Images.AddStrip(Resources.zoom);

            close = new ImageList();
            close.ColorDepth = ColorDepth.Depth8Bit;
            close.ImageSize = new Size(7, 5);
            close.TransparentColor = Color.White;
            close.Images.AddStrip(Resources.close);

            error = new ImageList();
            error.ColorDepth = ColorDepth.Depth24Bit;
            error.ImageSize = new Size(11, 13);
            error.TransparentColor = Color.Magenta ;
            error.Images.AddStrip(Resources.error);

            LargeToolbar = new ImageList();
            LargeToolbar.ColorDepth = ColorDepth.Depth24Bit;
            LargeToolbar.ImageSize = new Size(24, 24);
            LargeToolbar.TransparentColor = Color.Magenta;
            LargeToolbar.Images.AddStrip(Resources.LargeToolbar);
        }
    }
}
