/*
 * A Windows Forms panel that shows and edits one Substretch: its start and end kilometric points,
 * its section's platform type and its comments. InitializeData stores the element,
 * UpdateInterfaceFields copies its values into the controls, and UpdateElement writes them all
 * back at once. Separately, each control's own event applies a single change as soon as the user
 * commits it, then calls DoRecalc and DoSaveState with a Spanish description. A platform change
 * goes through UpdateSection, which sets the new type, adds layers up to a minimum and raises
 * OnChangePlatformType.
 */
using System;
using System.Text;
using System.Windows.Forms;
using ObdeRix;
using ObdeRix.Base;

namespace TALVINOR.Controls {
    /// <summary>
    /// Builds its fields inside the base class's panelContent and sets the base Title and the
    /// ImageOK and ImageError pictures in InitializeComponent.
    /// </summary>
    public class UCSubstretch : JalsafenControl {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private NumericUpDown numStartPK;
        private NumericUpDown numEndPK;
        private Label labelName;
        private ComboBox comboPlatformType;
        private Label label2;
        private PictureBox pboxPlatformType;
        private TextBox tboxComments;
        private Label label5;

        protected override void Dispose( bool disposing ) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Both kilometric fields allow 0 to 9999999 with three decimals, and each control's change
        /// event is bound to one of the handlers below.
        /// </summary>
        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.numStartPK = new System.Windows.Forms.NumericUpDown();
            this.numEndPK = new System.Windows.Forms.NumericUpDown();
            this.labelName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboPlatformType = new System.Windows.Forms.ComboBox();
            this.pboxPlatformType = new System.Windows.Forms.PictureBox();
            this.tboxComments = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panelContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEndPK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxPlatformType)).BeginInit();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.tboxComments);
            this.panelContent.Controls.Add(this.label5);
            this.panelContent.Controls.Add(this.pboxPlatformType);
            this.panelContent.Controls.Add(this.comboPlatformType);
            this.panelContent.Controls.Add(this.label2);
            this.panelContent.Controls.Add(this.numEndPK);
            this.panelContent.Controls.Add(this.numStartPK);
            this.panelContent.Controls.Add(this.label1);
            this.panelContent.Controls.Add(this.labelName);
            this.panelContent.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 4, 60 );
            this.label1.Margin = new System.Windows.Forms.Padding( 3, 8, 3, 2 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 46, 13 );
            this.label1.TabIndex = 8;
            this.label1.Text = "PK Final";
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
            this.numStartPK.TabIndex = 0;
            this.numStartPK.ThousandsSeparator = true;
            this.numStartPK.Validated += new System.EventHandler( this.numStartPK_Validated );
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
            this.numEndPK.TabIndex = 1;
            this.numEndPK.ThousandsSeparator = true;
            this.numEndPK.Validated += new System.EventHandler( this.numEndPK_Validated );
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point( 4, 11 );
            this.labelName.Margin = new System.Windows.Forms.Padding( 3, 8, 3, 2 );
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size( 51, 13 );
            this.labelName.TabIndex = 6;
            this.labelName.Text = "PK Inicial";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 4, 109 );
            this.label2.Margin = new System.Windows.Forms.Padding( 3, 8, 3, 2 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 83, 13 );
            this.label2.TabIndex = 9;
            this.label2.Text = "Tipo de sección";
            // 
            // comboPlatformType
            // 
            this.comboPlatformType.FormattingEnabled = true;
            this.comboPlatformType.Location = new System.Drawing.Point( 7, 127 );
            this.comboPlatformType.Name = "comboPlatformType";
            this.comboPlatformType.Size = new System.Drawing.Size( 286, 21 );
            this.comboPlatformType.TabIndex = 10;
            this.comboPlatformType.SelectionChangeCommitted += new System.EventHandler( this.comboPlatformType_SelectionChangeCommitted );
            this.comboPlatformType.SelectedIndexChanged += new System.EventHandler( this.comboPlatformType_SelectedIndexChanged );
            // 
            // pboxPlatformType
            // 
            this.pboxPlatformType.Location = new System.Drawing.Point( 193, 11 );
            this.pboxPlatformType.Name = "pboxPlatformType";
            this.pboxPlatformType.Size = new System.Drawing.Size( 100, 100 );
            this.pboxPlatformType.TabIndex = 11;
            this.pboxPlatformType.TabStop = false;
            // 
            // tboxComments
            // 
            this.tboxComments.AcceptsReturn = true;
            this.tboxComments.AcceptsTab = true;
            this.tboxComments.Anchor = ( (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right) ) );
            this.tboxComments.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.tboxComments.Location = new System.Drawing.Point( 7, 177 );
            this.tboxComments.MinimumSize = new System.Drawing.Size( 208, 100 );
            this.tboxComments.Multiline = true;
            this.tboxComments.Name = "tboxComments";
            this.tboxComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tboxComments.Size = new System.Drawing.Size( 623, 115 );
            this.tboxComments.TabIndex = 12;
            this.tboxComments.Leave += new System.EventHandler( this.tboxComments_Leave );
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point( 4, 159 );
            this.label5.Margin = new System.Windows.Forms.Padding( 3, 8, 3, 2 );
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size( 78, 13 );
            this.label5.TabIndex = 13;
            this.label5.Text = "Observaciones";
            // 
            // UCSubstretch
            // 
            this.ImageError = global::TALVINOR.Properties.Resources.subtramo_g_x;
            this.ImageOK = global::TALVINOR.Properties.Resources.subtramo_g;
            this.Name = "UCSubstretch";
            this.Title = "Datos de Subtramo";
            this.panelContent.ResumeLayout( false );
            this.panelContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEndPK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxPlatformType)).EndInit();
            this.ResumeLayout( false );

        }

        #region Constructor

        /// <summary>
        /// Builds the panel and fills the section-type list with the localized names of the first
        /// six PlatformType values.
        /// </summary>
        public UCSubstretch() {
            // InitializeComponent must run first, because it creates the combo box that the list
            // is added to.
            InitializeComponent();
            comboPlatformType.BeginUpdate();
            string[] names = Enum.GetNames( typeof(PlatformType) );
            string[] combonames = new string[6];
            // Enum.GetNames returns names in value order, and the list index is later cast
            // straight to PlatformType, so these six members must have the values 0 to 5. Every
            // name also needs a resource string, because ComboBox.Items.Add throws on null.
            Array.Copy( names, combonames, 6 );
            foreach (string name in combonames) {
                comboPlatformType.Items.Add( Properties.Resources.ResourceManager.GetString( name ) );
            }
            comboPlatformType.EndUpdate();
        }

        #endregion

        #region Events

        public delegate void SubstretchDelegate( object sender, SubstretchEventArgs e );
        /// <summary>
        /// Carries the platform type that the section has just been given; the property name
        /// Paltform is used as it stands.
        /// </summary>
        public class SubstretchEventArgs : EventArgs {
            private PlatformType m_platformType;
            public SubstretchEventArgs( PlatformType type ) {
                m_platformType = type;
            }
            public PlatformType Paltform {
                get { return m_platformType; }
            }
        }

        /// <summary>
        /// Raised only from UpdateSection, and only when the type really changed.
        /// </summary>
        public event SubstretchDelegate OnChangePlatformType = null;

        #endregion

        #region Miembros


        /// <summary>
        /// Stays null until InitializeData receives a non-null element. The methods below
        /// dereference it without checking, so InitializeData must run before any of them. An
        /// element that is not a Substretch also leaves it null, because of the as cast.
        /// </summary>
        private Substretch m_substretchRef = null;

        /// <summary>
        /// A null element is ignored and the previous reference is kept.
        /// </summary>
        public override void InitializeData( ProjectElementBase icafirelement ) {
            if (icafirelement != null) {
                m_substretchRef = icafirelement as Substretch;
                base.InitializeData( icafirelement );
            }
        }

        /// <summary>
        /// Values that NumericUpDown cannot hold fall back to 0. For example, a KPStart of -5 is
        /// below the default minimum of 0, so setting Value throws and the field shows 0.
        /// </summary>
        public override void UpdateInterfaceFields() {
            tboxComments.Text = m_substretchRef.Comments;
            try {
                numStartPK.Value = Convert.ToDecimal( m_substretchRef.KPStart.Value );
            }
            catch {
                numStartPK.Value = 0;
            }
            try {
                numEndPK.Value = Convert.ToDecimal( m_substretchRef.KPEnd.Value );
            }
            catch {
                numEndPK.Value = 0;
            }
            // Setting SelectedIndex from code raises SelectedIndexChanged, which updates the
            // picture, but not SelectionChangeCommitted, so loading data records no undo step.
            if (m_substretchRef.Section != null) {
                // The combo box has six entries, so a platform value above 5 makes this assignment
                // throw, and nothing here catches it.
                comboPlatformType.SelectedIndex = (int)m_substretchRef.Section.Platform;
            }
        }

        /// <summary>
        /// Unlike the per-field handlers, this neither recalculates nor saves a state, and it
        /// ignores the result of UpdateSection.
        /// </summary>
        public override void UpdateElement() {
            m_substretchRef.Comments = tboxComments.Text.Trim();
            KilometricPoint kp = new KilometricPoint();
            kp.Value = Convert.ToDouble( numStartPK.Value );
            m_substretchRef.KPStart = kp;
            kp.Value = Convert.ToDouble( numEndPK.Value );
            m_substretchRef.KPEnd = kp;

            UpdateSection();


        }

        /// <summary>
        /// Returns false when there is no section or the type is unchanged, so callers skip the
        /// recalculation and the undo entry.
        /// </summary>
        private bool UpdateSection() {

            if (m_substretchRef.Section == null ) {
                return false;
            }
            if ( (int) m_substretchRef.Section.Platform == comboPlatformType.SelectedIndex) {
                return false;
            }
            // With nothing selected the index is -1, which takes the default branch and gives a
            // minimum of one layer.
            m_substretchRef.Section.Platform = (PlatformType) comboPlatformType.SelectedIndex;
            int layerCount = 0;
            // Sets the minimum layer count for each type. For example,
            // EmbankmentLess2mWhithGroundEnhacement needs 4, so a section with 1 layer gets 3
            // inserted.
            switch (m_substretchRef.Section.Platform) {
                case PlatformType.Disassemble:
                    layerCount = 2;
                    break;
                case PlatformType.DisassembleWhithGroundEnhacement:
                    layerCount = 3;
                    break;
                case PlatformType.EmbankmentLess2m:
                    layerCount = 3;
                    break;
                case PlatformType.EmbankmentLess2mWhithGroundEnhacement:
                    layerCount = 4;
                    break;
                case PlatformType.EmbankmentMore2m:
                    layerCount = 2;
                    break;
                // Clears all layers and leaves layerCount at 0, so the loop below adds none.
                case PlatformType.ExistingPavement:
                    m_substretchRef.Section.Layers.Clear();
                    break;
                default:
                    layerCount = 1;
                    break;
            }
            // Only adds layers at index 0 until the minimum is met and never removes any. For
            // example, a section with 4 layers switched to Desmonte keeps all 4.
            while (m_substretchRef.Section.Layers.Count < layerCount)
                m_substretchRef.Section.InsertLayer( 0, -1, 0, 0 );

            // Raised after the layers are adjusted, so listeners see the final layer set.
            if (OnChangePlatformType != null) {
                OnChangePlatformType( this, new SubstretchEventArgs( m_substretchRef.Section.Platform ) );
            }

            return true;

        }

        /// <summary>
        /// Maps each list index to a picture, so its order must match the PlatformType order that
        /// the constructor uses to fill the list.
        /// </summary>
        private void comboPlatformType_SelectedIndexChanged( object sender, EventArgs e ) {
            switch (comboPlatformType.SelectedIndex) {
                case 0:
                    pboxPlatformType.Image = Properties.Resources.Desmonte;
                    break;
                case 1:
                    pboxPlatformType.Image = Properties.Resources.Desmonte_saneo;
                    break;
                case 2:
                    pboxPlatformType.Image = Properties.Resources.TerraplenMenos2m;
                    break;
                case 3:
                    pboxPlatformType.Image = Properties.Resources.TerraplenMenos2m_Saneamiento;
                    break;
                case 4:
                    pboxPlatformType.Image = Properties.Resources.TerraplenMas2m;
                    break;
                case 5:
                    pboxPlatformType.Image = Properties.Resources.ExistingPavementImage;
                    break;
                // An index of -1 leaves the previous picture in place.
                default:
                    break;
            }
        }

        /// <summary>
        /// Validated runs after focus leaves the field and validation succeeds. The element is
        /// changed and recalculated before the state is saved, so the saved state comes after the
        /// recalculation.
        /// </summary>
        private void numStartPK_Validated( object sender, EventArgs e ) {
            double pk = 0;
            try {
                pk = Convert.ToDouble( numStartPK.Value );
                // Records an undo step only when the value actually differs. Any exception is
                // swallowed and no change is made.
                if (pk != m_substretchRef.KPStart.Value) {
                    KilometricPoint kp = new KilometricPoint();
                    kp.Value = pk;
                    m_substretchRef.KPStart = kp;
                    DoRecalc();
                    // The message rounds to two decimals while the field keeps three, so 12.345 is
                    // shown as "12.35".
                    DoSaveState( string.Format( "Cambio PK inicial a {0:##0.00} en {1}", m_substretchRef.KPStart.Value, m_substretchRef.Path ) );
                }
            }
            catch {
            }
        }

        /// <summary>
        /// Mirrors the start-point handler for the end point, with the same comparison, the same
        /// two-decimal message and the same swallowed exceptions.
        /// </summary>
        private void numEndPK_Validated( object sender, EventArgs e ) {
            double pk = 0;
            try {
                pk = Convert.ToDouble( numEndPK.Value );
                if (pk != m_substretchRef.KPEnd.Value) {
                    KilometricPoint kp = new KilometricPoint();
                    kp.Value = pk;
                    m_substretchRef.KPEnd = kp;
                    DoRecalc();
                    DoSaveState( string.Format( "Cambio PK final a {0:##0.00} en {1}", m_substretchRef.KPEnd.Value, m_substretchRef.Path ) );
                }
            }
            catch {
            }
        }

        #endregion

        /// <summary>
        /// Raised only by a user's choice, not by code setting SelectedIndex. When UpdateSection
        /// reports no change, neither a recalculation nor a saved state follows.
        /// </summary>
        private void comboPlatformType_SelectionChangeCommitted( object sender, EventArgs e ) {
            if (UpdateSection()) {
                DoRecalc();
                DoSaveState( string.Format( "Cambio de tipo de sección en {0}", m_substretchRef.Path ) );
            }
        }

        /// <summary>
        /// Leave fires on every focus loss, even when nothing was typed, so the comparison is what
        /// keeps unchanged text from being saved.
        /// </summary>
        private void tboxComments_Leave( object sender, EventArgs e ) {
            // Compares trimmed text, so edits that only add or remove surrounding whitespace
            // create no undo step.
            if (m_substretchRef.Comments != tboxComments.Text.Trim()) {
                m_substretchRef.Comments = tboxComments.Text.Trim();
                DoSaveState( string.Format( "Cambio de comentarios en {0}", m_substretchRef.Path ) );
            }
        }
    }
}
