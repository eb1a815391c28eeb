/*
 * Draws a layered cross-section as a stack of bands, one per layer, from the bottom margin upward,
 * with each band's description and zone centred inside it and an optional caption above the top.
 * All state sits in fields whose property setters call Invalidate. OnPaint reads those fields
 * fresh on each repaint and keeps no drawing state between calls. PlatformType and ElementsBase
 * decide whether upper bands step inward by Slope pixels and form a trapezoid outline.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using ObdeRix;
using ObdeRix.Base;
using TALVINOR.Properties;

namespace TALVINOR.Controls
{
	public class MultiLayerSection : Control
	{
		#region Standard Designer section, containers, and disposing
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on an explicit dispose, not when called from a
			// finalizer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion Component Designer generated code

		#endregion Standard Designer section, containers, and disposing

		#region Private Members
		// De esta forma también podremos modificar la altura en tiempo de diseño
		private int m_iLayerHeight = 20;
		
		/// <summary>
		/// Number of bottom bands drawn at full width before the inward stepping starts.
		/// </summary>
		private int m_iElementsBase = 2;
		/// <summary>
		/// Horizontal inset in pixels, used either as one extra margin for the whole stack or as
		/// the step per upper band.
		/// </summary>
		private int m_iSlope = 8;

		private LayerList m_layers;

		private string m_sTopText = "Plano de explanada";
		private int m_iMarginBottom;
		private int m_iMarginLaterals;
		#endregion

		#region Constructor
		/// <summary>
		/// Double buffering paints each frame off-screen, so redrawing every band does not flicker.
		/// </summary>
		public MultiLayerSection()
		{
			this.m_layers = new LayerList(0);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			this.InitializeComponent();
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Limpia las capas del control
		/// </summary>
		public void ClearLayers(bool refresh)
		{
			// A new empty list replaces the old one, so a list a caller still holds from Layers
			// keeps its contents.
			this.m_layers = new LayerList(0);
			if (refresh) this.Invalidate();
		}

		#endregion

		#region Public Properties
		/// <summary>
		/// Hidden from the designer grid. The setter repaints even when the same list is assigned
		/// again, which is the way to redraw after editing the list in place.
		/// </summary>
		[Browsable(false)]
		public LayerList Layers
		{
			get
			{
				return this.m_layers;
			}
			set
			{
				this.m_layers = value;
				this.Invalidate();
			}
		}

		public string TopText
		{
			get { return this.m_sTopText; }
			set
			{
				if (this.m_sTopText != value)
				{
					this.m_sTopText = value;
					this.Invalidate();
				}
			}
		}

		public int MarginLaterals
		{
			get { return this.m_iMarginLaterals; }
			set
			{
				if (this.m_iMarginLaterals != value)
				{
					this.m_iMarginLaterals = value;
					this.Invalidate();
				}
			}
		}

		public int MarginBottom
		{
			get { return this.m_iMarginBottom; }
			set
			{
				if (this.m_iMarginBottom != value)
				{
					this.m_iMarginBottom = value;
					this.Invalidate();
				}
			}
		}

		public int Slope
		{
			get { return this.m_iSlope; }
			set
			{
				if (this.m_iSlope != value)
				{
					this.m_iSlope = value;
					this.Invalidate();
				}
			}
		}

		public int ElementsBase
		{
			get { return this.m_iElementsBase; }
			set
			{
				if (this.m_iElementsBase != value)
				{
					this.m_iElementsBase = value;
					this.Invalidate();
				}
			}
		}

		private PlatformType m_platformType;
		public PlatformType PlatformType
		{
			get { return m_platformType; }
			set
			{
				if (this.m_platformType != value)
				{
					this.m_platformType = value;
					this.Invalidate();
				}
			}
		}

		public int LayerHeight
		{
			get { return this.m_iLayerHeight; }
			set
			{
				if (this.m_iLayerHeight != value)
				{
					this.m_iLayerHeight = value;
					this.Invalidate();
				}
			}
		}
		#endregion

		#region Overwritten Methods
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
		{
			// Calculate the graphics path based on the points.
			int indentado = 0;

			int iMarginLaterals = m_iMarginLaterals;
			int iLayersCount = 0;
			int iBaseY = 0;
			int y = this.Height - m_iMarginBottom;

			// Cuts (Disassemble) inset the whole stack by Slope and keep it straight-sided. The
			// other listed types step each upper layer inward by Slope. Any other value keeps
			// MarginLaterals with no step.
			switch (this.m_platformType)
			{
				case PlatformType.Disassemble:
				case PlatformType.DisassembleWhithGroundEnhacement:
					iMarginLaterals = m_iSlope + m_iMarginLaterals;
					indentado = 0;
					break;
				case PlatformType.EmbankmentLess2m:
				case PlatformType.EmbankmentLess2mWhithGroundEnhacement:
				case PlatformType.EmbankmentMore2m:
				case PlatformType.Pavement:
					iMarginLaterals = m_iMarginLaterals;
					indentado = m_iSlope;
					break;
			}

			// Walks the list from the last index to the first, so the last layer is drawn lowest
			// and index 0 ends up on top.
			for (int i = m_layers.Count - 1; i >= 0; i--)
			{
				Layer l = m_layers[i];
				y -= this.m_iLayerHeight;
				int m = 0;
				// The counter rises every pass, so only bands after the first ElementsBase get the
				// inset. With ElementsBase 2 and four layers, the third and fourth bands drawn are
				// stepped.
				if (++iLayersCount > this.m_iElementsBase)
				{
					m = indentado;
				}
				pe.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				// The text box spans the band's narrower top edge, so the label stays inside the
				// sloped outline.
				Rectangle rec = new Rectangle(iMarginLaterals + m, y, Width - (iMarginLaterals + m) * 2, this.m_iLayerHeight);
				// The top corners are inset by m and the bottom corners are not, which makes the
				// slope. With MarginLaterals 10 and Slope 8, the third band runs from x 18 at its
				// top to 10 at its bottom, and the fourth from 26 to 18.
				System.Drawing.Point[] ppts = new System.Drawing.Point[]{
					new Point(iMarginLaterals + m, y),
					new Point(Width - iMarginLaterals - m + 1, y),
					new Point(Width - iMarginLaterals + 1, y + this.m_iLayerHeight),
					new Point(iMarginLaterals, y + this.m_iLayerHeight)};
				// GDI+ point types: 0 starts the figure and 1 adds straight segments, and FillPath
				// closes the shape.
				byte[] types = new byte[] { 0, 1, 1, 1 };
				GraphicsPath filler = new GraphicsPath(ppts, types);

				Brush b;
				if (l.IDMaterial != -1)
				{
					// A layer with a material id fades from the full colour to alpha 30 down to
					// the band's bottom edge; a material id of -1 gets a flat fill.
					b = new LinearGradientBrush(new Point(0, 0), new Point(0, this.m_iLayerHeight + y), l.Material.Color, Color.FromArgb(30, l.Material.Color));
				}
				else
				{
					b = new SolidBrush(l.Material.Color);
				}
				pe.Graphics.FillPath(b, filler);
				pe.Graphics.DrawLine(Pens.DarkGray, iMarginLaterals + m, y, Width - iMarginLaterals - m, y);
				if (m != 0)
				{
					// The sloped sides are only outlined when this band is inset.
					pe.Graphics.DrawLine(Pens.Black, iMarginLaterals + m, y, iMarginLaterals, y + this.m_iLayerHeight);
					pe.Graphics.DrawLine(Pens.Black, Width - iMarginLaterals - m, y, Width - iMarginLaterals, y + this.m_iLayerHeight);
				}

				// Zones not listed add no suffix to the label.
				string sZone = String.Empty;
				switch (l.Zone)
				{
					case LayerZone.Ground:
						sZone = " - " + Resources.LayerZone_Ground;
						break;
					case LayerZone.GroundEnhacement:
						sZone = " - " + Resources.LayerZone_GroundEnhacement;
						break;
					case LayerZone.EmbankmentCore:
						sZone = " - " + Resources.LayerZone_EmbankmentCore;
						break;
					case LayerZone.Pavement:
						sZone = " - " + Resources.LayerZone_Pavement;
						break;
				}
				TextRenderer.DrawText(pe.Graphics,
					l.Description + sZone,
					this.Font,
					rec,
					this.ForeColor,
					TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);

				// Carries the inset forward, so each stepped band starts from the previous band's
				// top edge.
				iMarginLaterals += m;
			}
			// Closes the stack along the top edge, using the final margin. With no layers this
			// line lies on the bottom margin.
			pe.Graphics.DrawLine(Pens.Black, iMarginLaterals, y, this.Width - iMarginLaterals, y);

			// Caption space: the width right of the 10-pixel indent, and the height above the
			// stack minus a 4-pixel gap.
			Size size = new Size(this.Width - iMarginLaterals - 10, y - 4);
			if (m_sTopText != null && m_sTopText != string.Empty)
			{
				Size s = TextRenderer.MeasureText(pe.Graphics, m_sTopText, this.Font, size, TextFormatFlags.WordBreak);

				TextRenderer.DrawText(pe.Graphics,
					m_sTopText,
					this.Font,
					new System.Drawing.Rectangle(new System.Drawing.Point(iMarginLaterals + 10, y - s.Height - 4), s),
					this.ForeColor,
					TextFormatFlags.WordBreak);
				// The two lines form an L-shaped leader from the top edge up to half the caption
				// height, then 5 pixels across to where the text starts.
				pe.Graphics.DrawLine(Pens.Black, iMarginLaterals + 5, y, iMarginLaterals + 5, y - s.Height / 2 - 4);
				pe.Graphics.DrawLine(Pens.Black, iMarginLaterals + 5, y - s.Height / 2 - 4, iMarginLaterals + 10, y - s.Height / 2 - 4);
			}
			base.OnPaint(pe);
		}
		#endregion
	}
}
