/*
 * Edits a traffic element together with the climate and foundation data of its stretch.
 * InitializeData picks an inner editor from the traffic's concrete class, hosts it in panelControl
 * and forwards its DataChanged event. Each user change writes the stretch, calls DoRecalc, then
 * calls DoSaveState with a description and the element's Path. AfterRecalc copies the model back
 * into the controls, and the handlers compare against the model first, so this refresh does not
 * recalculate again. Combo positions and radio Tags are cast straight to enum values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using WELDAVIK.Windows.Forms;

using ObdeRix;
using ObdeRix.Base;
using TALVINOR.Controls.TrafficCalc;


namespace TALVINOR.Controls
{
	/// <summary>
	/// Editor for a stretch's traffic and climate data. It hosts an inner traffic editor that
	/// depends on the traffic type, plus foundation category, thermal zone, rainy zone and slope
	/// controls. Each user change writes the stretch, recalculates and saves an undo state.
	/// </summary>
	public class UCTraffic : JalsafenControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Panel panelControl;
		private System.Windows.Forms.Panel panelCategory;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnSeeRZMap;
		private System.Windows.Forms.Button btnSeeTZMap;
		private System.Windows.Forms.ComboBox comboRainyZone;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox comboThermalZone;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox chbSlopeStretch;
        private System.Windows.Forms.LinkLabel linkLabelGauging;
        private GroupBox groupBox1;
        private RadioButton rbTrafficTypeCalc;
        private RadioButton rbTrafficTypeValue;
        private GroupBox groupBox2;
        private RadioButton rbFoundationCategoryLow;
        private RadioButton rbFoundationCategoryMedium;
        private RadioButton rbFoundationCategoriHigh;

		/// <summary>
		/// -1 until a traffic element is loaded. 0 is the calculated (linear) type and 1 is the
		/// entered-values type, the same values ChangeTrafficType receives from the radios.
		/// </summary>
		private int m_iTrafficTypeSelectedIndex = -1;
		/// <summary>
		/// The element being edited, set by InitializeData. If the element is not a Traffic, the
		/// cast gives null. Every handler dereferences its Stretch.
		/// </summary>
		private Traffic m_trafficRef;
		/// <summary>
		/// Inner editor for the current traffic type. SetTrafficInterface replaces it on each load,
		/// and UpdateElement and AfterRecalc forward to it.
		/// </summary>
		private TALVINOR.Controls.TrafficCalc.UCTrafficCalc m_icInnerTraffic;

		#region ' EVENTOS '

		/// <summary>
		/// Carries the traffic calculation type chosen by the user to OnChangeTrafficType
		/// subscribers.
		/// </summary>
		public class TrafficEventArgs : EventArgs
		{
			private TrafficCalcType m_trafficType;

			public TrafficEventArgs( TrafficCalcType trafficType )
			{
				this.m_trafficType = trafficType;
			}

			public TrafficCalcType TrafficType
			{
				get{ return this.m_trafficType; }
			}
		}

		/// <summary>
		/// Signature of the OnChangeTrafficType event. It raises TrafficEventArgs instead of plain
		/// EventArgs.
		/// </summary>
		public delegate void TrafficDelegate( object sender, TrafficEventArgs e );

		/// <summary>
		/// Null until a handler subscribes. ChangeTrafficType checks it before invoking.
		/// </summary>
		private TrafficDelegate m_changeTrafficTypeHandlers;
		/// <summary>
		/// Handlers are kept in the field m_changeTrafficTypeHandlers so that ChangeTrafficType can
		/// invoke them directly.
		/// </summary>
		public event TrafficDelegate OnChangeTrafficType
		{
			add { m_changeTrafficTypeHandlers = ( TrafficDelegate )System.Delegate.Combine( m_changeTrafficTypeHandlers, value ); }
			remove { m_changeTrafficTypeHandlers = ( TrafficDelegate )System.Delegate.Remove( m_changeTrafficTypeHandlers, value ); }
		}

		#endregion

		#region ' INICIO Y FINALIZACIÓN '

		/// <summary>
		/// Fills both zone combos with the enum names, so a combo index equals the numeric enum
		/// value.
		/// </summary>
		public UCTraffic()
		{
			InitializeComponent();

			// fill the combo with data
			// initialice thermal combo
			this.comboThermalZone.BeginUpdate();
			// Combo positions are later cast straight to the enum. This works only while the enum
			// values run 0, 1, 2… in the order GetNames returns them.
			string[] thermalZones = Enum.GetNames( typeof(ThermalZone) );
			foreach( string tz in thermalZones )
				this.comboThermalZone.Items.Add( tz );
			this.comboThermalZone.EndUpdate();
			// initialice rainy zone combo
			this.comboRainyZone.BeginUpdate();
			{
				string[] rainyZones = Enum.GetNames( typeof(RainyZone) );
				foreach( string rz in rainyZones )
					this.comboRainyZone.Items.Add( rz );
				this.comboRainyZone.EndUpdate();
			}
		}

		/// <summary>
		/// Order matters here. SetTrafficInterface builds the inner editor before
		/// base.InitializeData runs, because the base may refresh the fields and AfterRecalc needs
		/// m_icInnerTraffic.
		/// </summary>
		public override void InitializeData( ProjectElementBase icafirelement )
		{
			// A null element leaves the control as it was.
			if( icafirelement != null )
			{
				// update links data
				this.UpdateLinks();
				
				this.m_trafficRef = icafirelement as Traffic;

				this.SetTrafficInterface();

				// update interface
				base.InitializeData( icafirelement );
			}
		}

		/// <summary>
		/// Only the gauging link visibility is refreshed here. Field values are refreshed through
		/// UpdateInterfaceFields.
		/// </summary>
		internal override void UpdateInterface()
		{
			this.UpdateLinks();
		}

		/// <summary>
		/// Reuses the post-recalculation refresh, so fields and radio enabling follow the same
		/// rules in both paths.
		/// </summary>
		public override void UpdateInterfaceFields()
		{
			// update interface
			this.AfterRecalc();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region ' ACTUALIZAR DATOS '

		/// <summary>
		/// The inner editor writes the traffic values first. The zone combo indexes are then cast
		/// to their enums and stored on the stretch.
		/// </summary>
		public override void UpdateElement()
		{
			// update traffic
			m_icInnerTraffic.UpdateElement();

			// update stretch
			this.m_trafficRef.Stretch.ThermalZone = ( ThermalZone )this.comboThermalZone.SelectedIndex;
			this.m_trafficRef.Stretch.RainyZone = ( RainyZone )this.comboRainyZone.SelectedIndex;
			this.chbSlopeStretch.Checked = this.m_trafficRef.Stretch.SlopeStretch;
		}

		/// <summary>
		/// Configura la interface con los datos del tráfico
		/// </summary>
		private void SetTrafficInterface()
		{
			// destruir el control actual
			if( this.m_icInnerTraffic != null )
				this.m_icInnerTraffic.Dispose();

			// The index is set before the radio below is checked. That way ChangeTrafficType sees
			// no change for the loaded type.
			if( this.m_trafficRef is LinearCalculationTraffic )
			{
				// For example, a LinearCalculationTraffic gives index 0 and a UCLinearTraffic
				// editor, and the switch below then checks the "Calcular" radio.
				this.m_iTrafficTypeSelectedIndex = 0;
				this.m_icInnerTraffic = new UCLinearTraffic();
			}
			else if( this.m_trafficRef is NoCalculationTraffic )
			{
				this.m_iTrafficTypeSelectedIndex = 1;
				this.m_icInnerTraffic = new UCNoTrafficCalc();
			}

			// Only a linear or no-calculation traffic gets an inner editor. The rest of the setup
			// depends on one existing.
			if( this.m_icInnerTraffic != null )
			{
				// Selecionar el Radio adecuado
				switch( this.m_iTrafficTypeSelectedIndex )
				{
					case 0:
						// The handler is detached while the radio is set to match the loaded data.
						// Otherwise the user-change path would run during loading.
						this.rbTrafficTypeCalc.CheckedChanged -= new EventHandler( this.rbTrafficTypeCalc_CheckedChanged );
						this.rbTrafficTypeCalc.Checked = true;
						this.rbTrafficTypeCalc.CheckedChanged += new EventHandler( this.rbTrafficTypeCalc_CheckedChanged );
						break;
					case 1:
						this.rbTrafficTypeValue.CheckedChanged -= new EventHandler( this.rbTrafficTypeValue_CheckedChanged );
						this.rbTrafficTypeValue.Checked = true;
						this.rbTrafficTypeValue.CheckedChanged += new EventHandler( this.rbTrafficTypeValue_CheckedChanged );
						break;
				}


				// Eliminar el control actual
				foreach( Control c in panelControl.Controls )
				{
					panelControl.Controls.Remove( c );
					c.Dispose();
				}

				// agregar el control
				panelControl.Controls.Add( this.m_icInnerTraffic );

				// conectar eventos del control interno
				this.m_icInnerTraffic.DataChanged += new EventHandler( m_icInnerTraffic_DataChanged );

				// inicializar el control con los datos
				this.m_icInnerTraffic.InitializeData( m_trafficRef );
			}
		}

		#endregion

		/// <summary>
		/// Actualiza el estado de aparición de los Link
		/// </summary>
		private void UpdateLinks()
		{
			// The gauging link is shown only when the URL setting is neither null nor empty.
			if( TALVINOR.Properties.Settings.Default.URLGauging != null && TALVINOR.Properties.Settings.Default.URLGauging != string.Empty )
			{
				this.linkLabelGauging.Visible = true;
			}
			else
			{
				this.linkLabelGauging.Visible = false;
			}
		}

		#region ' CONFIGURACIÓN DE LA INTERFACE '

		/// <summary>
		/// Maps the radio index to the event argument: 0 raises LinearCalc and any other value
		/// raises NoCalc. DoRecalc and DoSaveState run inside the subscriber check, so with no
		/// subscribers only the stored index changes.
		/// </summary>
		private void ChangeTrafficType( int selectedTraffic  )
		{
			// Choosing the type that is already selected does nothing.
			if( this.m_iTrafficTypeSelectedIndex != selectedTraffic )
			{
				this.m_iTrafficTypeSelectedIndex = selectedTraffic;

				// disparar evento indicando que cambia el tipo de tráfico
				if( this.m_changeTrafficTypeHandlers != null )
				{
					if( this.m_iTrafficTypeSelectedIndex == 0 )
					{
						this.m_changeTrafficTypeHandlers( this, new TrafficEventArgs( TrafficCalcType.LinearCalc ) );
					}
					else
					{
						this.m_changeTrafficTypeHandlers( this, new TrafficEventArgs( TrafficCalcType.NoCalc ) );
					}

					// hacer el recálculo
					this.DoRecalc();

					// guardar estado
					this.DoSaveState( "Cambio de tipo de cálculo de tráfico en " + this.m_trafficRef.Path );
				}
			}
		}

		#endregion

		#region ' INTERFAZ DEL USUARIO '

		/// <summary>
		/// Refreshes every field from the stretch after a recalculation. The handlers fired by
		/// these assignments find no difference from the model, so they do not recalculate again.
		/// </summary>
		public override void AfterRecalc()
		{
			// configurar interface del control
			this.m_icInnerTraffic.AfterRecalc();

			// Tipo de categoría de cimiento
			switch( m_trafficRef.Stretch.FoundationCategoryMinimun )
			{
				// The minimum category disables the radios below it. For example, a minimum of
				// Medium disables Low and leaves Medium and High enabled. A minimum of High leaves
				// only High enabled.
				case FoundationCategory.Low:
					this.rbFoundationCategoryLow.Enabled = this.rbFoundationCategoryMedium.Enabled = this.rbFoundationCategoriHigh.Enabled = true;
					break;
				case FoundationCategory.Medium:
					this.rbFoundationCategoryLow.Enabled = false;
					this.rbFoundationCategoryMedium.Enabled = this.rbFoundationCategoriHigh.Enabled = true;
					break;
				case FoundationCategory.High:
					this.rbFoundationCategoryLow.Enabled = this.rbFoundationCategoryMedium.Enabled = false;
					this.rbFoundationCategoriHigh.Enabled = true;
					break;
			}			
			// Checking a radio raises rbFoundationCategory_CheckedChanged. It finds the same
			// category as the model and does nothing.
			switch( m_trafficRef.Stretch.FoundationCategory )
			{
				case FoundationCategory.Low:
					this.rbFoundationCategoryLow.Checked = true;
					break;
				case FoundationCategory.Medium:
					this.rbFoundationCategoryMedium.Checked = true;
					break;
				case FoundationCategory.High:
					this.rbFoundationCategoriHigh.Checked = true;
					break;
			}

			// Zonas Térmica y Pluviométrica
			this.comboThermalZone.SelectedIndex = (int)m_trafficRef.Stretch.ThermalZone;
			// This fires SelectedIndexChanged, unlike the thermal combo's
			// SelectionChangeCommitted. Only the equality check in the handler prevents a second
			// recalculation and undo state.
			this.comboRainyZone.SelectedIndex = (int)m_trafficRef.Stretch.RainyZone;

			// Tramo con pendiente
			this.chbSlopeStretch.Checked = m_trafficRef.Stretch.SlopeStretch;

			// configurar estado
			base.AfterRecalc();
		}

		/// <summary>
		/// SelectionChangeCommitted fires only for user selections, so this runs only on user input
		/// and never on refreshes from code.
		/// </summary>
		private void comboThermalZone_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// The selected index is the enum value, which relies on the order in which the combo
			// was filled.
			if( this.m_trafficRef.Stretch.ThermalZone != ( ThermalZone )this.comboThermalZone.SelectedIndex )
			{
				// establecer la zona térmica
				this.m_trafficRef.Stretch.ThermalZone = ( ThermalZone )this.comboThermalZone.SelectedIndex;

				// hacer recálculo
				this.DoRecalc();
		
				// guardar estado
				this.DoSaveState( "Cambio de zona térmica en " + this.m_trafficRef.Path );
			}
		}

		/// <summary>
		/// SelectedIndexChanged fires for changes from code too, so the equality check is the only
		/// guard. The cast maps index 2 to the third enum value.
		/// </summary>
		private void comboRainyZone_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( this.m_trafficRef.Stretch.RainyZone != ( RainyZone )this.comboRainyZone.SelectedIndex )
			{
				// establecer la zona pluviométrica
				this.m_trafficRef.Stretch.RainyZone = ( RainyZone )this.comboRainyZone.SelectedIndex;

				// hacer recálculo
				this.DoRecalc();
			
				// guardar estado
				this.DoSaveState( "Cambio de zona pluviométrica en " + this.m_trafficRef.Path );
			}
		}

		/// <summary>
		/// The checkbox state is compared to the model before anything is written. This keeps
		/// AfterRecalc's assignment from recalculating.
		/// </summary>
		private void chbSlopeStretch_CheckedChanged(object sender, System.EventArgs e)
		{
			if( this.m_trafficRef.Stretch.SlopeStretch != chbSlopeStretch.Checked )
			{
				// establecer pendiente del tramo
				this.m_trafficRef.Stretch.SlopeStretch = chbSlopeStretch.Checked;

				// hacer recálculo
				this.DoRecalc();

				// guardar estado
				this.DoSaveState( "Cambio de tramo con pendiente en " + this.m_trafficRef.Path );
			}
		}

		#endregion

		#region ' EVENTOS DIVERSOS '

		/// <summary>
		/// There is no comparison here. The inner editor raises DataChanged only when it has
		/// changed the data, so each event recalculates and saves one undo state.
		/// </summary>
		private void m_icInnerTraffic_DataChanged(object sender, EventArgs e)
		{
			this.DoRecalc();

			// guardar estado
			this.DoSaveState( "Cambio de los datos de tráfico en " + this.m_trafficRef.Path );
		}

		/// <summary>
		/// CheckedChanged fires on both radios when the selection moves. Only the newly checked one
		/// passes its index, 1 for entered values.
		/// </summary>
		private void rbTrafficTypeValue_CheckedChanged(object sender, EventArgs e)
		{
			if( this.rbTrafficTypeValue.Checked )
				this.ChangeTrafficType( 1 );
		}

		/// <summary>
		/// Index 0 selects the calculated (linear) traffic type.
		/// </summary>
		private void rbTrafficTypeCalc_CheckedChanged(object sender, EventArgs e)
		{
			if( this.rbTrafficTypeCalc.Checked )
				this.ChangeTrafficType( 0 );
		}

		private void rbFoundationCategory_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton radio = sender as RadioButton;
			// CheckedChanged fires both for the radio losing the check and for the one gaining it.
			// Only the newly checked radio acts.
			if( radio.Checked )
			{
				// The designer Tags hold the category as an integer string: High "2", Medium "1",
				// Low "0".
				FoundationCategory category = ( FoundationCategory )Convert.ToInt32( radio.Tag );
				// The comparison stops the refresh in AfterRecalc from writing the model,
				// recalculating and saving again.
				if( this.m_trafficRef.Stretch.FoundationCategory != category )
				{
					// The category is written to the stretch before recalculating, so DoRecalc
					// works with the new value.
					this.m_trafficRef.Stretch.FoundationCategory = category;
					this.DoRecalc();
					this.DoSaveState( "Cambio de categoría de cimiento mínima en " + this.m_trafficRef.Path );
				}
			}
		}

		/// <summary>
		/// The link is visible only when URLGauging is set, as UpdateLinks decides. The URL is
		/// handed to the shell, which opens it with the default handler.
		/// </summary>
		private void linkLabelGauging_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// abrir página en una nueva ventana
			System.Diagnostics.Process.Start( TALVINOR.Properties.Settings.Default.URLGauging );
		}

		#endregion

		#region ' ZONAS TÉRMICA Y PLUVIOMÉTRICA '

		/// <summary>
		/// The map page path is fixed and relative to the help file named in the resources.
		/// </summary>
		private void btnSeeTZMap_Click(object sender, EventArgs e)
		{
			// Opens the thermal zone map page inside the application's compiled help file.
			System.Windows.Forms.Help.ShowHelp( this, Properties.Resources.sHelpFile, "Docs/3.2.1. Zonas Térmicas.htm" );
		}

		/// <summary>
		/// Same as the thermal map button, for the rainy zone page of the same help file.
		/// </summary>
		private void btnSeeRZMap_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.Help.ShowHelp( this, Properties.Resources.sHelpFile, "Docs/3.2.2. Zonas Pluviométricas.htm" );
		}

		#endregion

		#region Diseño de Windows Forms

		/// <summary>
		/// Designer layout. panelContent comes from the base control. The foundation radios get the
		/// Tags that rbFoundationCategory_CheckedChanged casts to FoundationCategory. The traffic
		/// type radio handlers are wired here, and SetTrafficInterface detaches them briefly while
		/// loading.
		/// </summary>
		private void InitializeComponent()
		{
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.panelControl = new System.Windows.Forms.Panel();
			this.panelCategory = new System.Windows.Forms.Panel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.rbFoundationCategoryLow = new System.Windows.Forms.RadioButton();
			this.rbFoundationCategoryMedium = new System.Windows.Forms.RadioButton();
			this.rbFoundationCategoriHigh = new System.Windows.Forms.RadioButton();
			this.chbSlopeStretch = new System.Windows.Forms.CheckBox();
			this.btnSeeRZMap = new System.Windows.Forms.Button();
			this.btnSeeTZMap = new System.Windows.Forms.Button();
			this.comboRainyZone = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.comboThermalZone = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rbTrafficTypeCalc = new System.Windows.Forms.RadioButton();
			this.linkLabelGauging = new System.Windows.Forms.LinkLabel();
			this.rbTrafficTypeValue = new System.Windows.Forms.RadioButton();
			this.panelContent.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.panelCategory.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelContent
			// 
			this.panelContent.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.panelContent.AutoSize = true;
			this.panelContent.Controls.Add(this.flowLayoutPanel1);
			this.panelContent.Controls.Add(this.panel1);
			this.panelContent.Dock = System.Windows.Forms.DockStyle.None;
			this.panelContent.Size = new System.Drawing.Size(667, 409);
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoScroll = true;
			this.flowLayoutPanel1.Controls.Add(this.panelControl);
			this.flowLayoutPanel1.Controls.Add(this.panelCategory);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 58);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(667, 351);
			this.flowLayoutPanel1.TabIndex = 12;
			// 
			// panelControl
			// 
			this.panelControl.AutoSize = true;
			this.panelControl.Location = new System.Drawing.Point(3, 3);
			this.panelControl.Name = "panelControl";
			this.panelControl.Size = new System.Drawing.Size(0, 0);
			this.panelControl.TabIndex = 0;
			// 
			// panelCategory
			// 
			this.panelCategory.AutoSize = true;
			this.panelCategory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelCategory.Controls.Add(this.groupBox2);
			this.panelCategory.Controls.Add(this.chbSlopeStretch);
			this.panelCategory.Controls.Add(this.btnSeeRZMap);
			this.panelCategory.Controls.Add(this.btnSeeTZMap);
			this.panelCategory.Controls.Add(this.comboRainyZone);
			this.panelCategory.Controls.Add(this.label3);
			this.panelCategory.Controls.Add(this.comboThermalZone);
			this.panelCategory.Controls.Add(this.label2);
			this.panelCategory.Location = new System.Drawing.Point(9, 0);
			this.panelCategory.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.panelCategory.Name = "panelCategory";
			this.panelCategory.Size = new System.Drawing.Size(483, 135);
			this.panelCategory.TabIndex = 1;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.rbFoundationCategoryLow);
			this.groupBox2.Controls.Add(this.rbFoundationCategoryMedium);
			this.groupBox2.Controls.Add(this.rbFoundationCategoriHigh);
			this.groupBox2.Location = new System.Drawing.Point(0, 3);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(480, 45);
			this.groupBox2.TabIndex = 21;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Categoría del Cimiento";
			// 
			// rbFoundationCategoryLow
			// 
			this.rbFoundationCategoryLow.AutoSize = true;
			this.rbFoundationCategoryLow.Location = new System.Drawing.Point(245, 19);
			this.rbFoundationCategoryLow.Name = "rbFoundationCategoryLow";
			this.rbFoundationCategoryLow.Size = new System.Drawing.Size(46, 17);
			this.rbFoundationCategoryLow.TabIndex = 2;
			this.rbFoundationCategoryLow.TabStop = true;
			this.rbFoundationCategoryLow.Tag = "0";
			this.rbFoundationCategoryLow.Text = "Baja";
			this.rbFoundationCategoryLow.UseVisualStyleBackColor = true;
			this.rbFoundationCategoryLow.CheckedChanged += new System.EventHandler(this.rbFoundationCategory_CheckedChanged);
			// 
			// rbFoundationCategoryMedium
			// 
			this.rbFoundationCategoryMedium.AutoSize = true;
			this.rbFoundationCategoryMedium.Location = new System.Drawing.Point(131, 19);
			this.rbFoundationCategoryMedium.Name = "rbFoundationCategoryMedium";
			this.rbFoundationCategoryMedium.Size = new System.Drawing.Size(54, 17);
			this.rbFoundationCategoryMedium.TabIndex = 1;
			this.rbFoundationCategoryMedium.TabStop = true;
			this.rbFoundationCategoryMedium.Tag = "1";
			this.rbFoundationCategoryMedium.Text = "Media";
			this.rbFoundationCategoryMedium.UseVisualStyleBackColor = true;
			this.rbFoundationCategoryMedium.CheckedChanged += new System.EventHandler(this.rbFoundationCategory_CheckedChanged);
			// 
			// rbFoundationCategoriHigh
			// 
			this.rbFoundationCategoriHigh.AutoSize = true;
			this.rbFoundationCategoriHigh.Location = new System.Drawing.Point(17, 19);
			this.rbFoundationCategoriHigh.Name = "rbFoundationCategoriHigh";
			this.rbFoundationCategoriHigh.Size = new System.Drawing.Size(43, 17);
			this.rbFoundationCategoriHigh.TabIndex = 0;
			this.rbFoundationCategoriHigh.TabStop = true;
			this.rbFoundationCategoriHigh.Tag = "2";
			this.rbFoundationCategoriHigh.Text = "Alta";
			this.rbFoundationCategoriHigh.UseVisualStyleBackColor = true;
			this.rbFoundationCategoriHigh.CheckedChanged += new System.EventHandler(this.rbFoundationCategory_CheckedChanged);
			// 
			// chbSlopeStretch
			// 
			this.chbSlopeStretch.AutoSize = true;
			this.chbSlopeStretch.Location = new System.Drawing.Point(7, 115);
			this.chbSlopeStretch.Name = "chbSlopeStretch";
			this.chbSlopeStretch.Size = new System.Drawing.Size(285, 17);
			this.chbSlopeStretch.TabIndex = 20;
			this.chbSlopeStretch.Text = "Tramo con pendiente superior al 5% en más de 1000 m";
			this.chbSlopeStretch.UseVisualStyleBackColor = true;
			this.chbSlopeStretch.CheckedChanged += new System.EventHandler(this.chbSlopeStretch_CheckedChanged);
			// 
			// btnSeeRZMap
			// 
			this.btnSeeRZMap.Image = TALVINOR.Properties.Resources.Help;
			this.btnSeeRZMap.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSeeRZMap.Location = new System.Drawing.Point(259, 76);
			this.btnSeeRZMap.Name = "btnSeeRZMap";
			this.btnSeeRZMap.Size = new System.Drawing.Size(81, 23);
			this.btnSeeRZMap.TabIndex = 17;
			this.btnSeeRZMap.Text = "Ver mapa";
			this.btnSeeRZMap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSeeRZMap.UseVisualStyleBackColor = true;
			this.btnSeeRZMap.Click += new System.EventHandler(this.btnSeeRZMap_Click);
			// 
			// btnSeeTZMap
			// 
			this.btnSeeTZMap.Image = TALVINOR.Properties.Resources.Help;
			this.btnSeeTZMap.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSeeTZMap.Location = new System.Drawing.Point(82, 76);
			this.btnSeeTZMap.Name = "btnSeeTZMap";
			this.btnSeeTZMap.Size = new System.Drawing.Size(81, 23);
			this.btnSeeTZMap.TabIndex = 13;
			this.btnSeeTZMap.Text = "Ver mapa";
			this.btnSeeTZMap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSeeTZMap.UseVisualStyleBackColor = true;
			this.btnSeeTZMap.Click += new System.EventHandler(this.btnSeeTZMap_Click);
			// 
			// comboRainyZone
			// 
			this.comboRainyZone.FormattingEnabled = true;
			this.comboRainyZone.Location = new System.Drawing.Point(184, 77);
			this.comboRainyZone.Name = "comboRainyZone";
			this.comboRainyZone.Size = new System.Drawing.Size(69, 21);
			this.comboRainyZone.TabIndex = 15;
			this.comboRainyZone.SelectedIndexChanged += new System.EventHandler(this.comboRainyZone_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(181, 59);
			this.label3.Margin = new System.Windows.Forms.Padding(3, 8, 3, 2);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(98, 13);
			this.label3.TabIndex = 19;
			this.label3.Text = "Zona Pluviométrica";
			// 
			// comboThermalZone
			// 
			this.comboThermalZone.FormattingEnabled = true;
			this.comboThermalZone.Location = new System.Drawing.Point(6, 77);
			this.comboThermalZone.Name = "comboThermalZone";
			this.comboThermalZone.Size = new System.Drawing.Size(70, 21);
			this.comboThermalZone.TabIndex = 12;
			this.comboThermalZone.SelectionChangeCommitted += new System.EventHandler(this.comboThermalZone_SelectionChangeCommitted);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(3, 59);
			this.label2.Margin = new System.Windows.Forms.Padding(3, 8, 3, 2);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(73, 13);
			this.label2.TabIndex = 16;
			this.label2.Text = "Zona Térmica";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(667, 58);
			this.panel1.TabIndex = 13;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rbTrafficTypeCalc);
			this.groupBox1.Controls.Add(this.linkLabelGauging);
			this.groupBox1.Controls.Add(this.rbTrafficTypeValue);
			this.groupBox1.Location = new System.Drawing.Point(3, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(480, 41);
			this.groupBox1.TabIndex = 10;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Tráfico";
			// 
			// rbTrafficTypeCalc
			// 
			this.rbTrafficTypeCalc.AutoSize = true;
			this.rbTrafficTypeCalc.Location = new System.Drawing.Point(131, 18);
			this.rbTrafficTypeCalc.Name = "rbTrafficTypeCalc";
			this.rbTrafficTypeCalc.Size = new System.Drawing.Size(63, 17);
			this.rbTrafficTypeCalc.TabIndex = 1;
			this.rbTrafficTypeCalc.TabStop = true;
			this.rbTrafficTypeCalc.Text = "Calcular";
			this.rbTrafficTypeCalc.UseVisualStyleBackColor = true;
			this.rbTrafficTypeCalc.CheckedChanged += new System.EventHandler(this.rbTrafficTypeCalc_CheckedChanged);
			// 
			// linkLabelGauging
			// 
			this.linkLabelGauging.AutoSize = true;
			this.linkLabelGauging.Location = new System.Drawing.Point(245, 20);
			this.linkLabelGauging.Name = "linkLabelGauging";
			this.linkLabelGauging.Size = new System.Drawing.Size(84, 13);
			this.linkLabelGauging.TabIndex = 9;
			this.linkLabelGauging.TabStop = true;
			this.linkLabelGauging.Text = "Aforos de tráfico";
			this.linkLabelGauging.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGauging_LinkClicked);
			// 
			// rbTrafficTypeValue
			// 
			this.rbTrafficTypeValue.AutoSize = true;
			this.rbTrafficTypeValue.Location = new System.Drawing.Point(17, 18);
			this.rbTrafficTypeValue.Name = "rbTrafficTypeValue";
			this.rbTrafficTypeValue.Size = new System.Drawing.Size(107, 17);
			this.rbTrafficTypeValue.TabIndex = 0;
			this.rbTrafficTypeValue.TabStop = true;
			this.rbTrafficTypeValue.Text = "Introducir Valores";
			this.rbTrafficTypeValue.UseVisualStyleBackColor = true;
			this.rbTrafficTypeValue.CheckedChanged += new System.EventHandler(this.rbTrafficTypeValue_CheckedChanged);
			// 
			// UCTraffic
			// 
			this.ImageError = TALVINOR.Properties.Resources.trafico_g_x;
			this.ImageOK = TALVINOR.Properties.Resources.trafico_g;
			this.Name = "UCTraffic";
			this.Size = new System.Drawing.Size(667, 449);
			this.Title = "Solicitaciones de cálculo";
			this.panelContent.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.panelCategory.ResumeLayout(false);
			this.panelCategory.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
