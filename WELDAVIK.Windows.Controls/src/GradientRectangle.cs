/*
 * Fills the control with a left-to-right linear gradient from StartColor to EndColor, then draws
 * Text over it in ForeColor. Setting Text or either color calls Invalidate, and ResizeRedraw
 * repaints the whole control on resize.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace WELDAVIK.Windows.Controls
{
	public class GradientRectangle : System.Windows.Forms.Control
	{
		private System.ComponentModel.IContainer components = null;

		private Color m_colorStartColor;
		private Color m_colorEndColor;

		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
				Invalidate();
			}	
		}

		public Color EndColor
		{
			get
			{
				return m_colorEndColor;
			}
			set
			{
				m_colorEndColor = value;
				Invalidate();
			}
		}

		public Color StartColor
		{
			get
			{
				return m_colorStartColor;
			}
			set
			{
				m_colorStartColor = value;
				Invalidate();
			}
		}

		public GradientRectangle()
		{
			InitializeComponent();
			// Without ResizeRedraw a resize could repaint only newly exposed areas, leaving a
			// gradient sized for the old Width.
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			// Both points sit at y=0, so the color varies only horizontally; with Width 100 the
			// even blend falls at x=50.
			Brush b = new LinearGradientBrush( new Point(0, 0), new Point(this.Width, 0),
				m_colorStartColor, m_colorEndColor);
			Rectangle r = new Rectangle(0,0, this.Width, this.Height);

			pe.Graphics.FillRectangle(b, r);

			// The text box is inset 2 pixels at the left and top, long text ends in an ellipsis,
			// and VerticalCenter centers it vertically.
			TextRenderer.DrawText(pe.Graphics, this.Text, this.Font,
				new Rectangle(2,2, this.Width - 2 , this.Height - 2),
				this.ForeColor, TextFormatFlags.EndEllipsis|TextFormatFlags.VerticalCenter);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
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
		#endregion
	} // end of class GradientRectangle
} // end of namespace
