/*
 * Edits a stretch's start and end kilometric points and its comments inside a JalsafenControl
 * panel. InitializeData stores the Stretch, UpdateInterfaceFields copies its values into the
 * controls, and UpdateElement writes all three back at once. Each control also writes its own
 * value as soon as the user leaves it, saving state only when the value changed. InitializeData
 * must have received a Stretch before any other member runs.
 */
using System;
using System.Windows.Forms;
using ObdeRix;
using ObdeRix.Base;

namespace TALVINOR.Controls {
    /// <summary>
    /// Panel de los datos del tramo: puntos kilométricos inicial y final y observaciones. El
    /// tráfico, las zonas y la pendiente se editan en el panel de tráfico.
    /// </summary>
    public class UCStretch : JalsafenControl {
        private System.ComponentModel.IContainer components = null;
        private Label labelStartPK;
        private NumericUpDown numStartPK;
        private Label labelEndPK;
        private NumericUpDown numEndPK;
        private Label labelComments;
        private TextBox tboxComments;

        protected override void Dispose( bool disposing ) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Both kilometric-point boxes get three decimals and the default minimum of 0 with a
        /// maximum of 9999999. Their Validated handlers and the comments box's Leave handler push
        /// each edit straight into the stretch.
        /// </summary>
        private void InitializeComponent() {
            this.labelStartPK = new System.Windows.Forms.Label();
            this.numStartPK = new System.Windows.Forms.NumericUpDown();
            this.labelEndPK = new System.Windows.Forms.Label();
            this.numEndPK = new System.Windows.Forms.NumericUpDown();
            this.labelComments = new System.Windows.Forms.Label();
            this.tboxComments = new System.Windows.Forms.TextBox();
            // The panel takes its design size before the title and content areas are laid out,
            // so their anchors follow it.
            this.Size = new System.Drawing.Size( 640, 290 );
            this.panelContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEndPK)).BeginInit();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add( this.tboxComments );
            this.panelContent.Controls.Add( this.labelComments );
            this.panelContent.Controls.Add( this.numEndPK );
            this.panelContent.Controls.Add( this.labelEndPK );
            this.panelContent.Controls.Add( this.numStartPK );
            this.panelContent.Controls.Add( this.labelStartPK );
            this.panelContent.TabIndex = 0;
            // 
            // labelStartPK
            // 
            this.labelStartPK.AutoSize = true;
            this.labelStartPK.Location = new System.Drawing.Point( 4, 11 );
            this.labelStartPK.Name = "labelStartPK";
            this.labelStartPK.Size = new System.Drawing.Size( 51, 13 );
            this.labelStartPK.TabIndex = 0;
            this.labelStartPK.Text = "PK Inicial";
            // 
            // numStartPK
            // 
            this.numStartPK.DecimalPlaces = 3;
            this.numStartPK.Location = new System.Drawing.Point( 7, 29 );
            this.numStartPK.Maximum = new decimal( new int[] {
            9999999,
            0,
            0,
            0} );
            this.numStartPK.Name = "numStartPK";
            this.numStartPK.Size = new System.Drawing.Size( 154, 20 );
            this.numStartPK.TabIndex = 1;
            this.numStartPK.ThousandsSeparator = true;
            this.numStartPK.Validated += new System.EventHandler( this.numStartPK_Validated );
            // 
            // labelEndPK
            // 
            this.labelEndPK.AutoSize = true;
            this.labelEndPK.Location = new System.Drawing.Point( 4, 60 );
            this.labelEndPK.Name = "labelEndPK";
            this.labelEndPK.Size = new System.Drawing.Size( 46, 13 );
            this.labelEndPK.TabIndex = 2;
            this.labelEndPK.Text = "PK Final";
            // 
            // numEndPK
            // 
            this.numEndPK.DecimalPlaces = 3;
            this.numEndPK.Location = new System.Drawing.Point( 7, 78 );
            this.numEndPK.Maximum = new decimal( new int[] {
            9999999,
            0,
            0,
            0} );
            this.numEndPK.Name = "numEndPK";
            this.numEndPK.Size = new System.Drawing.Size( 154, 20 );
            this.numEndPK.TabIndex = 3;
            this.numEndPK.ThousandsSeparator = true;
            this.numEndPK.Validated += new System.EventHandler( this.numEndPK_Validated );
            // 
            // labelComments
            // 
            this.labelComments.AutoSize = true;
            this.labelComments.Location = new System.Drawing.Point( 4, 109 );
            this.labelComments.Name = "labelComments";
            this.labelComments.Size = new System.Drawing.Size( 78, 13 );
            this.labelComments.TabIndex = 4;
            this.labelComments.Text = "Observaciones";
            // 
            // tboxComments
            // 
            this.tboxComments.AcceptsReturn = true;
            this.tboxComments.AcceptsTab = true;
            this.tboxComments.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.tboxComments.Location = new System.Drawing.Point( 7, 127 );
            this.tboxComments.MinimumSize = new System.Drawing.Size( 208, 100 );
            this.tboxComments.Multiline = true;
            this.tboxComments.Name = "tboxComments";
            this.tboxComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tboxComments.Size = new System.Drawing.Size( 623, 115 );
            this.tboxComments.TabIndex = 5;
            this.tboxComments.Leave += new System.EventHandler( this.tboxComments_Leave );
            // 
            // UCStretch
            // 
            this.ImageError = global::TALVINOR.Properties.Resources.tramo_g_x;
            this.ImageOK = global::TALVINOR.Properties.Resources.tramo_g;
            this.Name = "UCStretch";
            this.Title = "Datos de Tramo";
            this.panelContent.ResumeLayout( false );
            this.panelContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEndPK)).EndInit();
            this.ResumeLayout( false );

        }

        #region Constructor

        public UCStretch() {
            InitializeComponent();
        }

        #endregion

        #region Miembros

        /// <summary>
        /// Shared by every handler. It is set only by InitializeData and stays null until a Stretch
        /// arrives.
        /// </summary>
        private Stretch m_stretchRef = null;

        /// <summary>
        /// A null element is ignored and the previous reference is kept.
        /// </summary>
        public override void InitializeData( ProjectElementBase icafirelement ) {
            if (icafirelement != null) {
                m_stretchRef = icafirelement as Stretch;
                base.InitializeData( icafirelement );
            }
        }

        public override void UpdateInterfaceFields() {
            tboxComments.Text = m_stretchRef.Comments;
            // NumericUpDown rejects values outside 0..9999999. A value such as -2.5 or 12000000,
            // or a missing kilometric point, makes the box show 0 instead.
            try {
                numStartPK.Value = Convert.ToDecimal( m_stretchRef.KPStart.Value );
            }
            catch {
                numStartPK.Value = 0;
            }
            try {
                numEndPK.Value = Convert.ToDecimal( m_stretchRef.KPEnd.Value );
            }
            catch {
                numEndPK.Value = 0;
            }
        }

        public override void UpdateElement() {
            m_stretchRef.Comments = tboxComments.Text.Trim();
            // A fresh KilometricPoint is built for each end rather than altering the existing one.
            // No state is saved here, unlike the event handlers.
            KilometricPoint kp = new KilometricPoint();
            kp.Value = Convert.ToDouble( numStartPK.Value );
            m_stretchRef.KPStart = kp;
            kp = new KilometricPoint();
            kp.Value = Convert.ToDouble( numEndPK.Value );
            m_stretchRef.KPEnd = kp;
        }

        #endregion

        #region Events

        private void numStartPK_Validated( object sender, EventArgs e ) {
            double pk = 0;
            try {
                pk = Convert.ToDouble( numStartPK.Value );
                // Records an undo step only when the value actually differs.
                if (pk != m_stretchRef.KPStart.Value) {
                    KilometricPoint kp = new KilometricPoint();
                    kp.Value = pk;
                    m_stretchRef.KPStart = kp;
                    // Recalculation runs before DoSaveState, so the saved state already includes
                    // the recalculated values.
                    DoRecalc();
                    // The description rounds to two decimals without thousands separators: 1234.5
                    // is written as "1234.50".
                    DoSaveState( string.Format( "Cambio PK inicial a {0:##0.00} en {1}", m_stretchRef.KPStart.Value, m_stretchRef.Path ) );
                }
            }
            catch {
            }
        }

        private void numEndPK_Validated( object sender, EventArgs e ) {
            double pk = 0;
            try {
                pk = Convert.ToDouble( numEndPK.Value );
                if (pk != m_stretchRef.KPEnd.Value) {
                    KilometricPoint kp = new KilometricPoint();
                    kp.Value = pk;
                    m_stretchRef.KPEnd = kp;
                    DoRecalc();
                    DoSaveState( string.Format( "Cambio PK final a {0:##0.00} en {1}", m_stretchRef.KPEnd.Value, m_stretchRef.Path ) );
                }
            }
            catch {
            }
        }

        private void tboxComments_Leave( object sender, EventArgs e ) {
            // Both sides of the comparison are trimmed, and the trimmed text is what gets stored.
            // Adding only leading or trailing spaces to "abc" therefore saves no state.
            if (m_stretchRef.Comments != tboxComments.Text.Trim()) {
                m_stretchRef.Comments = tboxComments.Text.Trim();
                DoSaveState( string.Format( "Cambio de comentarios en {0}", m_stretchRef.Path ) );
            }
        }

        #endregion
    }
}
