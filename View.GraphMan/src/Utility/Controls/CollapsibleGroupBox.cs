namespace qualelia.Utility.Controls
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms.VisualStyles;
	using qualelia.Client.GraphMan.Properties;
	
	/// <summary>
	/// Group box whose children can be folded away by clicking a small toggle square in the header.
	/// When collapsed it shrinks to m_collapsedHeight. The expanded size is taken from the last
	/// paint while expanded.
	/// </summary>
	internal class CollapsibleGroupBox : GroupBox
	{
		#region Class Fields 
		/// <summary>
		/// This value specifies the height in pixels that the group box should have when it is
		/// collapsed
		/// </summary>
		private const int m_collapsedHeight = 20;

		#region Delegates and Events (2) 

		// Delegates (1) 

		public delegate void CollapseBoxClickedEventHandler(object sender); 

		// Events (1) 

		public event CollapseBoxClickedEventHandler CollapseBoxClickedEvent;

		#endregion Delegates and Events 

		/// <summary>
		/// Stores whether or not the control is collapsed
		/// </summary>
		private bool m_collapsed;

		/// <summary>
		/// This variable is used to bypass the full height size recording routine in HandleResize
		/// </summary>
		private bool m_bResizingFromCollapse;

		/// <summary>
		/// This rectangle defines the area that can be clicked for expanding and collapsing
		/// </summary>
		private System.Drawing.Rectangle m_toggleRect = new Rectangle(8, 2, 11, 11);

		/// <summary>
		/// This size stores the full size of the control
		/// </summary>
		private Size m_FullSize = Size.Empty;

		#endregion

		#region Constructor (1)

		/// <summary>
		/// Constructor for the control
		/// </summary>
		public CollapsibleGroupBox()
		{
		}

		#endregion

		#region Properties (3) 

		/// <summary>
		/// This property gets the height the control should have when it is fully expanded
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int FullHeight { get { return m_FullSize.Height; } }

		/// <summary>
		/// This property allows the control to be collapsed or expanded 
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DefaultValue(false)]
		public bool IsCollapsed
		{
			get { return m_collapsed; }
			set
			{
				if (value != m_collapsed)
				{
					// The state is stored before any resize, so a size capture triggered by the
					// resize sees the new state.
					m_collapsed = value;
					if (!value)
					{
						// This restores the size recorded by the last expanded paint. If the box
						// has never been painted expanded, the size it had when collapsed is used.
						this.Size = m_FullSize;
					}
					else
					{
						if (m_FullSize.IsEmpty)
							m_FullSize = this.Size;
						// The flag stops HandleResize from taking the 20 pixel height as the full
						// size.
						m_bResizingFromCollapse = true;
						this.Height = m_collapsedHeight;
						m_bResizingFromCollapse = false;
					}
					// Children are hidden while collapsed, so they cannot show or take input below
					// the header.
					foreach(Control ctrl in this.Controls)
						ctrl.Visible = !value;                                      
					Invalidate();
				}
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int CollapsedHeight
		{
			get { return m_collapsedHeight; }
		}

		#endregion

		#region Methods (6) 

		// Protected Methods (2) 

		/// <summary>
		/// This routine is used to detect whether the user is clicking on the expand/collapse button
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			// A release inside the toggle square is consumed, so MouseUp handlers never see it.
			if (m_toggleRect.Contains(e.Location))
			{
				this.ToggleCollapsed();
				return;
			}
			base.OnMouseUp (e);
		}

		/// <summary>
		/// This routine take care of rendering the actual control
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			// See if the control has been resized while not collapsed. IF it has
			// store the new size as the size the control should have when it is not
			// collapsed
			HandleResize();

			// Draw the underlying groupbox control
			DrawGroupBox(e.Graphics);
			// Draw the expand/collapse buttons
			DrawToggleButton(e.Graphics);
		}

		private void DrawGroupBox(Graphics g) 
		{
			Rectangle toUse;
			Color textColor;
			VisualStyleRenderer renderer;
			if(VisualStyleRenderer.IsSupported) 
			{
				// The frame starts 6 pixels lower so its top edge runs through the middle of the
				// header text.
				toUse = new Rectangle(ClientRectangle.X, ClientRectangle.Y + 6, 
					ClientRectangle.Width, ClientRectangle.Height - 6);
				renderer = new VisualStyleRenderer(this.Enabled ? VisualStyleElement.Button.GroupBox.Normal
					: VisualStyleElement.Button.GroupBox.Disabled);
				textColor = renderer.GetColor(ColorProperty.TextColor);
			} 
			else 
			{
				toUse = new Rectangle(ClientRectangle.X, ClientRectangle.Y + 6, 
					ClientRectangle.Width, ClientRectangle.Height);
				textColor = SystemColors.ControlText;
			}

			GroupBoxRenderer.DrawGroupBox(g, toUse, this.Enabled ? GroupBoxState.Normal : GroupBoxState.Disabled);
			StringFormat format = new StringFormat();
			// The two lines in the control colour erase the frame's top edge behind the toggle and
			// the title. For a title 50 pixels wide: startX = 8 and lineEnd = 8 + 50 + 1 + 11 + 2
			// = 72.
			int startX = toUse.X + 8; // x position of the text
			int textLength = (int) g.MeasureString(Text, Font).Width;
			// An empty title still gets a gap of at least 1 pixel.
			textLength = textLength < 1 ? 1 : textLength; 
			int lineEnd = startX + textLength + 1 + m_toggleRect.Width + 2; // x position of end of line
			g.DrawLine(SystemPens.Control, startX, toUse.Y, lineEnd, toUse.Y);
			g.DrawLine(SystemPens.Control, startX, toUse.Y + 1, lineEnd, toUse.Y + 1);
			Brush textBrush = new SolidBrush(textColor);
			try
			{
				// The title is shifted right by the toggle's width so it starts after the toggle
				// square.
				g.DrawString(Text, Font, textBrush, startX + m_toggleRect.Width, 0);
			}
			finally { if(textBrush!=null) textBrush.Dispose(); }
		}

		private void DrawToggleButton(Graphics g) 
		{
			// The theme glyph is used only if the system supports it and the application renders
			// with visual styles. Otherwise the plus and minus images are drawn.
			if (VisualStyleRenderer.IsSupported && Application.RenderWithVisualStyles) 
			{
				VisualStyleRenderer renderer = null;
				if (IsCollapsed)
					renderer = new VisualStyleRenderer(VisualStyleElement.TreeView.Glyph.Closed);
				else
					renderer = new VisualStyleRenderer(VisualStyleElement.TreeView.Glyph.Opened);

				renderer.DrawBackground(g, m_toggleRect);
				return;            
			}
			//NOT THEMED DRAWING
			if (IsCollapsed)
				g.DrawImage(Resources.plus, m_toggleRect);
			else
				g.DrawImage(Resources.minus, m_toggleRect);
		}

		// Private Methods (2) 

		/// <summary>
		/// This routine is used to catch that the user is clicking the exand or collapse button
		/// and to do it's thing.
		/// </summary>
		private void ToggleCollapsed()
		{
			// The event fires after the state change, so handlers read the new IsCollapsed.
			IsCollapsed = !IsCollapsed;
            if (CollapseBoxClickedEvent != null)
                CollapseBoxClickedEvent(this);
		}

		/// <summary>
		/// When the control is expanded and it is resized by the program, this routine catches
		/// that event and stores the new size
		/// </summary>
		private void HandleResize()
		{
			// The size is recorded only while expanded and not during a collapse resize. A size
			// set while collapsed is replaced by m_FullSize on expand.
			if (!m_bResizingFromCollapse)
				if (!m_collapsed)
					m_FullSize = this.Size;
		}

		#endregion

	}
}
