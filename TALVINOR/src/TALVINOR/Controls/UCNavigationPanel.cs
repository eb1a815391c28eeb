/*
 * Provides a user control with a gradient title bar showing Title and a content panel that hosts
 * one control at a time. SetControl swaps that control: it disposes every current child of the
 * content panel, docks the new one to fill the panel, and returns it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using WELDAVIK.Windows.Controls;
using WELDAVIK.Windows.Forms;

namespace TALVINOR.Controls
{
	/// <summary>
	/// Panel de navegación que incluye una barra de título
	/// </summary>
	public class UCNavigationPanel : System.Windows.Forms.UserControl
	{
		#region ' PROPIEDADES '

		[Category("Appearance")]
		public string Title
		{
			get{ return this.grTitle.Text; }
			set{ this.grTitle.Text = value; }
		}

		[Category("Design")]
		public Panel Content
		{
			// Controls added to this panel directly are also disposed by the next SetControl call.
			get{ return this.panelContent; }
		}

		#endregion

        #region ' VARIABLES '

        private DisplayManager m_displaymanager;

        #endregion

		#region " Windows Forms Designer Code "

		#region ' INTERFAZ DE USUARIO '

		protected GradientRectangle grTitle;
		protected System.Windows.Forms.Panel panelContent;

		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion
 
		#region ' INICIALIZACIÓN Y FINALIZACIÓN DE LA CLASE '

        public UCNavigationPanel()
        {
            InitializeComponent();
        }
		public UCNavigationPanel( DisplayManager displaymanager)
		{
			InitializeComponent();
            m_displaymanager = displaymanager;
        }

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

		#endregion


		#region ' CONTROL '

		/// <summary>
		/// Método que reemplaza el control contenido en el panel
		/// </summary>
        /// <param name="icfControl">control a saltar</param>
		/// <returns>control que queda en el panel</returns>
		public JalsafenControl SetControl( JalsafenControl icfControl )
		{
			// Layout is suspended so the removals and the addition are laid out once, when
			// ResumeLayout(true) runs.
			this.SuspendLayout();

			// Children are disposed from the last index down because disposing a control also
			// removes it from this collection, which would shift the indices ahead of a forward
			// loop.
			if( this.panelContent.Controls.Count > 0 )
			{
				// quitar el control anterior
				for( int i=this.panelContent.Controls.Count-1; i>= 0; i-- )
					this.panelContent.Controls[i].Dispose();
				this.panelContent.Controls.Clear();
			}
			
			// A null argument leaves the panel empty and is returned as null.
			if( icfControl != null )
			{
				// agregar el nuevo control
				this.panelContent.Controls.Add( icfControl );

				// establecer atributos
				icfControl.Dock = DockStyle.Fill;
			}
			this.ResumeLayout( true );

			return icfControl;
		}

		#endregion

		#region Diseño de Windows Forms

		private void InitializeComponent()
		{
			this.panelContent = new System.Windows.Forms.Panel();
			this.grTitle = new WELDAVIK.Windows.Controls.GradientRectangle();
			this.SuspendLayout();
			// 
			// panelContent
			// 
			this.panelContent.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.panelContent.Location = new System.Drawing.Point(4, 33);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(413, 114);
			this.panelContent.TabIndex = 1;
			// 
			// grTitle
			// 
			this.grTitle.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.grTitle.EndColor = System.Drawing.Color.SlateGray;
			this.grTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grTitle.ForeColor = System.Drawing.Color.White;
			this.grTitle.Location = new System.Drawing.Point(3, 3);
			this.grTitle.Name = "grTitle";
			this.grTitle.Size = new System.Drawing.Size(414, 23);
			this.grTitle.StartColor = System.Drawing.Color.Black;
			this.grTitle.TabIndex = 0;
			this.grTitle.Text = "Texto de prueba";
			// 
			// UCNavigationPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelContent);
			this.Controls.Add(this.grTitle);
			this.Name = "UCNavigationPanel";
			this.Size = new System.Drawing.Size(420, 150);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
