/*
 * Edits the general project data through a panel of text boxes and a date picker bound to one
 * Project. InitializeData stores the Project, UpdateInterfaceFields copies its values into the
 * controls, and UpdateElement copies the trimmed control values back. Each editable control also
 * writes its own field when it loses focus or is validated, but only when the trimmed value
 * differs, and then saves a described state through DoSaveState. A name change also calls DoRecalc
 * first. The pavement type box is read-only and filled only from the model.
 */
using System;
using System.Windows.Forms;
using ObdeRix;
using ObdeRix.Base;

namespace TALVINOR.Controls {
    /// <summary>
    /// Panel de los datos generales del proyecto: nombre, referencia, autor, itinerario, fecha y
    /// observaciones. El tipo de firme sólo se muestra.
    /// </summary>
    public class UCProject : JalsafenControl {
        /// <summary>
        /// Nothing here assigns the container, so Dispose skips it while it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label labelName;
        private TextBox tboxName;
        private Label labelReference;
        private TextBox tboxReference;
        private Label labelDate;
        private DateTimePicker dtpDate;
        private Label labelAuthor;
        private TextBox tboxAuthor;
        private Label labelItinerary;
        private TextBox tboxItinerary;
        private Label labelPavementType;
        private TextBox tboxPavementType;
        private Label labelComments;
        private TextBox tboxComments;

        /// <summary>
        /// Disposes the components container only on explicit disposal, then lets the base dispose
        /// the controls.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the controls and places them in the inherited panelContent. It wires the Leave
        /// and Validated handlers and sets the title and the OK and error images. Layout is
        /// suspended while controls are added, so it is computed once at the end.
        /// </summary>
        private void InitializeComponent() {
            this.labelName = new System.Windows.Forms.Label();
            this.tboxName = new System.Windows.Forms.TextBox();
            this.labelReference = new System.Windows.Forms.Label();
            this.tboxReference = new System.Windows.Forms.TextBox();
            this.labelDate = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.labelAuthor = new System.Windows.Forms.Label();
            this.tboxAuthor = new System.Windows.Forms.TextBox();
            this.labelItinerary = new System.Windows.Forms.Label();
            this.tboxItinerary = new System.Windows.Forms.TextBox();
            this.labelPavementType = new System.Windows.Forms.Label();
            this.tboxPavementType = new System.Windows.Forms.TextBox();
            this.labelComments = new System.Windows.Forms.Label();
            this.tboxComments = new System.Windows.Forms.TextBox();
            // The panel takes its design size before the title and content areas are laid out,
            // so their anchors follow it.
            this.Size = new System.Drawing.Size( 640, 370 );
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add( this.tboxComments );
            this.panelContent.Controls.Add( this.labelComments );
            this.panelContent.Controls.Add( this.tboxPavementType );
            this.panelContent.Controls.Add( this.labelPavementType );
            this.panelContent.Controls.Add( this.tboxItinerary );
            this.panelContent.Controls.Add( this.labelItinerary );
            this.panelContent.Controls.Add( this.tboxAuthor );
            this.panelContent.Controls.Add( this.labelAuthor );
            this.panelContent.Controls.Add( this.dtpDate );
            this.panelContent.Controls.Add( this.labelDate );
            this.panelContent.Controls.Add( this.tboxReference );
            this.panelContent.Controls.Add( this.labelReference );
            this.panelContent.Controls.Add( this.tboxName );
            this.panelContent.Controls.Add( this.labelName );
            this.panelContent.TabIndex = 0;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point( 4, 11 );
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size( 104, 13 );
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Nombre del proyecto";
            // 
            // tboxName
            // 
            this.tboxName.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) );
            this.tboxName.Location = new System.Drawing.Point( 7, 29 );
            this.tboxName.Name = "tboxName";
            this.tboxName.Size = new System.Drawing.Size( 623, 20 );
            this.tboxName.TabIndex = 1;
            this.tboxName.Leave += new System.EventHandler( this.tboxName_Leave );
            // 
            // labelReference
            // 
            this.labelReference.AutoSize = true;
            this.labelReference.Location = new System.Drawing.Point( 4, 60 );
            this.labelReference.Name = "labelReference";
            this.labelReference.Size = new System.Drawing.Size( 59, 13 );
            this.labelReference.TabIndex = 2;
            this.labelReference.Text = "Referencia";
            // 
            // tboxReference
            // 
            this.tboxReference.Location = new System.Drawing.Point( 7, 78 );
            this.tboxReference.Name = "tboxReference";
            this.tboxReference.Size = new System.Drawing.Size( 200, 20 );
            this.tboxReference.TabIndex = 3;
            this.tboxReference.Leave += new System.EventHandler( this.tboxReference_Leave );
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new System.Drawing.Point( 220, 60 );
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size( 37, 13 );
            this.labelDate.TabIndex = 4;
            this.labelDate.Text = "Fecha";
            // 
            // dtpDate
            // 
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate.Location = new System.Drawing.Point( 223, 78 );
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size( 120, 20 );
            this.dtpDate.TabIndex = 5;
            this.dtpDate.Validated += new System.EventHandler( this.dtpDate_Validated );
            // 
            // labelAuthor
            // 
            this.labelAuthor.AutoSize = true;
            this.labelAuthor.Location = new System.Drawing.Point( 4, 109 );
            this.labelAuthor.Name = "labelAuthor";
            this.labelAuthor.Size = new System.Drawing.Size( 32, 13 );
            this.labelAuthor.TabIndex = 6;
            this.labelAuthor.Text = "Autor";
            // 
            // tboxAuthor
            // 
            this.tboxAuthor.Location = new System.Drawing.Point( 7, 127 );
            this.tboxAuthor.Name = "tboxAuthor";
            this.tboxAuthor.Size = new System.Drawing.Size( 200, 20 );
            this.tboxAuthor.TabIndex = 7;
            this.tboxAuthor.Leave += new System.EventHandler( this.tboxAuthor_Leave );
            // 
            // labelItinerary
            // 
            this.labelItinerary.AutoSize = true;
            this.labelItinerary.Location = new System.Drawing.Point( 220, 109 );
            this.labelItinerary.Name = "labelItinerary";
            this.labelItinerary.Size = new System.Drawing.Size( 51, 13 );
            this.labelItinerary.TabIndex = 8;
            this.labelItinerary.Text = "Itinerario";
            // 
            // tboxItinerary
            // 
            this.tboxItinerary.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) );
            this.tboxItinerary.Location = new System.Drawing.Point( 223, 127 );
            this.tboxItinerary.Name = "tboxItinerary";
            this.tboxItinerary.Size = new System.Drawing.Size( 407, 20 );
            this.tboxItinerary.TabIndex = 9;
            this.tboxItinerary.Leave += new System.EventHandler( this.tboxItinerary_Leave );
            // 
            // labelPavementType
            // 
            this.labelPavementType.AutoSize = true;
            this.labelPavementType.Location = new System.Drawing.Point( 4, 158 );
            this.labelPavementType.Name = "labelPavementType";
            this.labelPavementType.Size = new System.Drawing.Size( 71, 13 );
            this.labelPavementType.TabIndex = 10;
            this.labelPavementType.Text = "Tipo de firme";
            // 
            // tboxPavementType
            // 
            this.tboxPavementType.BackColor = System.Drawing.Color.White;
            this.tboxPavementType.Location = new System.Drawing.Point( 7, 176 );
            this.tboxPavementType.Name = "tboxPavementType";
            this.tboxPavementType.ReadOnly = true;
            this.tboxPavementType.Size = new System.Drawing.Size( 200, 20 );
            this.tboxPavementType.TabIndex = 11;
            this.tboxPavementType.TabStop = false;
            // 
            // labelComments
            // 
            this.labelComments.AutoSize = true;
            this.labelComments.Location = new System.Drawing.Point( 4, 207 );
            this.labelComments.Name = "labelComments";
            this.labelComments.Size = new System.Drawing.Size( 78, 13 );
            this.labelComments.TabIndex = 12;
            this.labelComments.Text = "Observaciones";
            // 
            // tboxComments
            // 
            this.tboxComments.AcceptsReturn = true;
            this.tboxComments.AcceptsTab = true;
            this.tboxComments.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.tboxComments.Location = new System.Drawing.Point( 7, 225 );
            this.tboxComments.MinimumSize = new System.Drawing.Size( 208, 100 );
            this.tboxComments.Multiline = true;
            this.tboxComments.Name = "tboxComments";
            this.tboxComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tboxComments.Size = new System.Drawing.Size( 623, 100 );
            this.tboxComments.TabIndex = 13;
            this.tboxComments.Leave += new System.EventHandler( this.tboxComments_Leave );
            // 
            // UCProject
            // 
            this.ImageError = global::TALVINOR.Properties.Resources.proyecto_g_x;
            this.ImageOK = global::TALVINOR.Properties.Resources.proyecto_g;
            this.Name = "UCProject";
            this.Title = "Datos del Proyecto";
            this.panelContent.ResumeLayout( false );
            this.panelContent.PerformLayout();
            this.ResumeLayout( false );

        }

        #region Constructor

        /// <summary>
        /// The data methods all use the controls created here, so this must run before any of them.
        /// </summary>
        public UCProject() {
            InitializeComponent();
        }

        #endregion

        #region Miembros

        /// <summary>
        /// Null until InitializeData receives an element. UpdateInterfaceFields, UpdateElement and
        /// the handlers read it without a null check, so that call must come first.
        /// </summary>
        private Project m_projectRef = null;

        /// <summary>
        /// A null element is ignored and the previous reference is kept.
        /// </summary>
        public override void InitializeData( ProjectElementBase icafirelement ) {
            if (icafirelement != null) {
                // The as cast yields null for an element that is not a Project; the reference is
                // stored before the base call runs.
                m_projectRef = icafirelement as Project;
                base.InitializeData( icafirelement );
            }
        }

        public override void UpdateInterfaceFields() {
            tboxName.Text = m_projectRef.ProjectName;
            tboxReference.Text = m_projectRef.Reference;
            tboxAuthor.Text = m_projectRef.Author;
            tboxItinerary.Text = m_projectRef.Itinerary;
            tboxComments.Text = m_projectRef.Comments;
            // The picker only holds dates inside its own range, so an unset date shows today.
            if (m_projectRef.Date >= dtpDate.MinDate && m_projectRef.Date <= dtpDate.MaxDate)
                dtpDate.Value = m_projectRef.Date;
            else
                dtpDate.Value = DateTime.Today;
            // Only PavementType.Asphalt shows the bituminous text; every other value shows the
            // concrete text.
            tboxPavementType.Text = m_projectRef.PavementType == PavementType.Asphalt ? "Firme bituminoso" : "Firme de hormigón";
        }

        /// <summary>
        /// Copies all five text fields back trimmed and the day from the picker. Unlike the Leave
        /// handlers, it saves no state and never calls DoRecalc.
        /// </summary>
        public override void UpdateElement() {
            m_projectRef.ProjectName = tboxName.Text.Trim();
            m_projectRef.Reference = tboxReference.Text.Trim();
            m_projectRef.Author = tboxAuthor.Text.Trim();
            m_projectRef.Itinerary = tboxItinerary.Text.Trim();
            m_projectRef.Comments = tboxComments.Text.Trim();
            // The picker keeps only the day, so the stored time of day is left alone.
            if (m_projectRef.Date.Date != dtpDate.Value.Date)
                m_projectRef.Date = dtpDate.Value.Date;
        }

        #endregion

        #region Events

        private void tboxName_Leave( object sender, EventArgs e ) {
            // Only a real change records an undo step; the recalc refreshes the tree title, which
            // shows the project name.
            if (m_projectRef.ProjectName != tboxName.Text.Trim()) {
                m_projectRef.ProjectName = tboxName.Text.Trim();
                DoRecalc();
                DoSaveState( "Cambio del nombre del proyecto" );
            }
        }

        /// <summary>
        /// Example: a stored reference "A-12" and box text " A-12 " trim to the same value, so
        /// leaving the box neither writes the field nor saves a state.
        /// </summary>
        private void tboxReference_Leave( object sender, EventArgs e ) {
            if (m_projectRef.Reference != tboxReference.Text.Trim()) {
                m_projectRef.Reference = tboxReference.Text.Trim();
                DoSaveState( "Cambio de la referencia del proyecto" );
            }
        }

        private void tboxAuthor_Leave( object sender, EventArgs e ) {
            if (m_projectRef.Author != tboxAuthor.Text.Trim()) {
                m_projectRef.Author = tboxAuthor.Text.Trim();
                DoSaveState( "Cambio del autor del proyecto" );
            }
        }

        private void tboxItinerary_Leave( object sender, EventArgs e ) {
            if (m_projectRef.Itinerary != tboxItinerary.Text.Trim()) {
                m_projectRef.Itinerary = tboxItinerary.Text.Trim();
                DoSaveState( "Cambio del itinerario del proyecto" );
            }
        }

        /// <summary>
        /// Handled on Validated rather than Leave, so it runs after the picker accepts its value.
        /// Because only the day part is compared, revalidating the same day records nothing.
        /// </summary>
        private void dtpDate_Validated( object sender, EventArgs e ) {
            if (m_projectRef.Date.Date != dtpDate.Value.Date) {
                m_projectRef.Date = dtpDate.Value.Date;
                // The {0:d} format puts the new date into the state description as a short date in
                // the current culture.
                DoSaveState( string.Format( "Cambio de la fecha del proyecto a {0:d}", m_projectRef.Date ) );
            }
        }

        /// <summary>
        /// Trim removes only outer whitespace; line breaks and tabs inside the multiline box are
        /// kept and compared.
        /// </summary>
        private void tboxComments_Leave( object sender, EventArgs e ) {
            if (m_projectRef.Comments != tboxComments.Text.Trim()) {
                m_projectRef.Comments = tboxComments.Text.Trim();
                DoSaveState( "Cambio de comentarios del proyecto" );
            }
        }

        #endregion
    }
}
