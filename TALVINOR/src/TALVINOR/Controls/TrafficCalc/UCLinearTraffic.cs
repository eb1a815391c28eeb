/*
 * Edits one LinearCalculationTraffic element through a Windows Forms panel with three tabs of
 * inputs and a strip of read-only results. InitializeData stores the element, and
 * UpdateInterfaceFields copies its values into the boxes and radio buttons while a flag suppresses
 * change handling. After that, leaving a box runs ValidateYear or ValidatePositiveNumber, and
 * picking a radio button runs DistributionChanged or EquivalenceValueChanged. Each accepted change
 * calls ApplyChanges, which parses every box back into the element and raises OnDataChanged.
 * AfterRecalc refreshes the result boxes from the element's computed properties. InitializeData
 * must run before any edit, since the handlers and helpers read the stored element.
 */
using ObdeRix.Base;

using System.Windows.Forms;
using System;

namespace TALVINOR.Controls.TrafficCalc
{
	/// <summary>
	/// Editor panel that binds its text boxes and radio buttons to one LinearCalculationTraffic. It
	/// pushes each accepted edit to that element and shows its computed results.
	/// </summary>
	public class UCLinearTraffic : UCTrafficCalc
	{
		#region Miembros de datos
		/// <summary>
		/// The element being edited. It stays null until InitializeData gets a non-null element.
		/// UpdateInterfaceFields, AfterRecalc, ApplyChanges and the two Update helpers all
		/// dereference it.
		/// </summary>
		private LinearCalculationTraffic m_trafficLinear;
		/// <summary>
		/// True only while UpdateInterfaceFields is filling the controls; ApplyChanges returns at
		/// once while it is set.
		/// </summary>
		private bool m_bIgnoreChanges;
		/// <summary>
		/// Owns the tooltip created in InitializeComponent, so Dispose releases the tooltip through
		/// this container.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbIMDYear;
		private System.Windows.Forms.TextBox tbIMDValue;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox tbProjectYear;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox tbProjectIMDRate;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox tbOpenYear;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox tbOpenIMDRate;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox tbOpenTrafficRate;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox tbLifeYears;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox tbLifeRate;
		private System.Windows.Forms.TextBox tbDistributionHeavyValue;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.RadioButton rbMoreThanTwoTracs;
		private System.Windows.Forms.RadioButton rbTwoTracs;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.RadioButton rbRoadMinor5;
		private System.Windows.Forms.RadioButton rbRoadBetwen5and6;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.RadioButton rbRoadMore6;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox tbVehiclesDistributionValue;
		private System.Windows.Forms.RadioButton rbDistributionOfVehiclesValue;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.RadioButton rbConcretePavement;
		private System.Windows.Forms.RadioButton rbConcreteBase;
		private System.Windows.Forms.RadioButton rbAsphaltBase;
		private System.Windows.Forms.TextBox tbEquivalenceRateValue;
		private System.Windows.Forms.RadioButton rbEquivalenceRateValue;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TextBox tbRateOfLoads;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox tbIMDPa;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbAxis;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox tbTrafficCategory;
		private System.Windows.Forms.ToolTip toolTipTraffic;
		private System.Windows.Forms.TabPage tabPage3;
		#endregion

		/// <summary>
		/// Only builds the controls; the boxes stay empty until InitializeData supplies an element.
		/// </summary>
		public UCLinearTraffic()
		{
			// Llamada necesaria para el diseñador de Windows Forms.
			InitializeComponent();
		}
		#region Métodos sobre-escritos
		/// <summary>
		/// A null element leaves the current element and the boxes unchanged.
		/// </summary>
		public override void InitializeData(ObdeRix.ProjectElementBase icafirelement)
		{
			if (icafirelement != null)
			{
				// Later methods read m_trafficLinear without a null check, so the element passed
				// in is expected to be a LinearCalculationTraffic.
				m_trafficLinear = icafirelement as LinearCalculationTraffic;
				UpdateInterfaceFields();
			}
		}

		public override void UpdateInterfaceFields()
		{
			// Select() on a radio button fires CheckedChanged, which calls ApplyChanges. This flag
			// stops those calls from writing half-filled boxes back into the element. It must be
			// cleared only after every box is filled.
			m_bIgnoreChanges = true;
			
			tbOpenIMDRate.Text		= m_trafficLinear.RateDuringOperation.ToString();	//% incremento IMD en periodo de apertura hasta Project
			tbIMDYear.Text			= m_trafficLinear.YearIMDOrig.ToString();			//Año del aforo original
			tbIMDValue.Text			= m_trafficLinear.IMDOrig.ToString();				//IMD original de proyecto
			tbProjectYear.Text		= m_trafficLinear.YearOfProject.ToString();			//Año de redacción
			tbProjectIMDRate.Text	= m_trafficLinear.RateToProject.ToString();			//% de incremento de IMD hasta el año de Proyecto
			tbOpenYear.Text			= m_trafficLinear.YearPuttingInOperation.ToString();//Año de apertura al tráfico
			tbOpenIMDRate.Text		= m_trafficLinear.RateToOperation.ToString();		//% de incremento de IMD en periodo de proyecto hasta apertura
			tbOpenTrafficRate.Text	= m_trafficLinear.IncrementOfIMDAtOperation.ToString();//% coeficiente de incremento de IMD debido a la entrada en servicio de la infraestructura
			tbLifeYears.Text		= m_trafficLinear.YearsOfOperation.ToString();		//Años de vida útil para la redacción del proyecto
			tbLifeRate.Text			= m_trafficLinear.RateDuringOperation.ToString();	//% de incremento de IMD durante la explotación de la infraestructura
			tbDistributionHeavyValue.Text	= m_trafficLinear.DistributionOfHeavyValue.ToString();//Valor asignado a la distribución de pesados

			// These two helpers set the radio buttons and also refresh the Value box of their
			// group. They run after the plain boxes but still while the flag is set.
			UpdateDistributionOfVehicles();
			UpdateEquivalenceValue();

			// The read-only result boxes are filled from the element's current computed values, so
			// a newly loaded element shows its results without waiting for a recalculation.
			AfterRecalc();

			m_bIgnoreChanges = false;
		}
		/// <summary>
		/// Left empty because each accepted edit is already pushed to the element through
		/// ApplyChanges.
		/// </summary>
		public override void UpdateElement()
		{
		}
		/// <summary>
		/// Accepts whole years from 1800 to 10000. For example, "1799" or "20a5" set Cancel, which
		/// keeps focus in the box. ApplyChanges runs only when the year is accepted.
		/// </summary>
		private void ValidateYear(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// For any sender that is not a TextBox, Cancel keeps its incoming value, and that
			// value alone decides the branch below.
			if (sender is TextBox)
			{
				TextBox tb = (TextBox)sender;
				try
				{
					// Int32.Parse throws on non-numeric or out-of-range text; the catch turns that
					// into Cancel.
					int i = Int32.Parse(tb.Text);
					if (i < 1800 || i > 10000)
						e.Cancel = true;
				}
				catch	//Error al convertir a entero
				{
					e.Cancel = true;
				}
			}
			
			// Each box is validated on its own as focus leaves it, yet ApplyChanges parses every
			// box. An accepted year therefore still depends on the other boxes holding parseable
			// text.
			if (e.Cancel)
					MessageBox.Show("Debe introducir un año válido");
			else
				ApplyChanges();
		}
		/// <summary>
		/// Zero is accepted; only negative or non-numeric text is refused.
		/// </summary>
		private void ValidatePositiveNumber(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (sender is TextBox)
			{
				TextBox tb = (TextBox)sender;
				try
				{
					double i;
					// TryParse returns false rather than throwing, so "abc" and "" reach the else
					// branch. "-0.5" parses and is refused by the sign test, while "0" and "12.5"
					// pass.
					if (double.TryParse(tb.Text, out i))
					{
						if (i < 0)
							e.Cancel = true;
					}
					else
						e.Cancel = true;
				}
				catch	//Error al convertir a real
				{
					e.Cancel = true;
				}
			}
			
			if (e.Cancel)
				MessageBox.Show("Debe introducir un valor positivo válido");
			else
				ApplyChanges();
		}
		/// <summary>
		/// Wired to CheckedChanged of all six buttons in the vehicle distribution group, each
		/// carrying its DistributionOfVehicles value in Tag.
		/// </summary>
		private void DistributionChanged(object sender, System.EventArgs e)
		{
			if (sender is RadioButton)
			{
				RadioButton rb = (RadioButton)sender;
				// CheckedChanged fires for both the button being cleared and the one being
				// checked. Testing Checked keeps this to one ApplyChanges per switch.
				if (rb.Checked && rb.Tag is ObdeRix.Base.DistributionOfVehicles)
				{
					// The choice is stored first because UpdateDistributionOfVehicles reads it
					// back from the element to decide which box to enable.
					ApplyChanges();
					UpdateDistributionOfVehicles();
				}
			}
		}
		/// <summary>
		/// Wired to CheckedChanged of the four buttons in the equivalence group, each carrying its
		/// EquivalenceCoefficient value in Tag.
		/// </summary>
		private void EquivalenceValueChanged(object sender, System.EventArgs e)
		{
			if (sender is RadioButton)
			{
				RadioButton rb = (RadioButton)sender;
				if (rb.Checked && rb.Tag is ObdeRix.Base.EquivalenceCoefficient)
				{
					// The choice is stored before UpdateEquivalenceValue reads it back.
					ApplyChanges();
					UpdateEquivalenceValue();
				}
			}
		}

		#endregion
		#region Métodos auxiliares
		private void UpdateDistributionOfVehicles()
		{
			// The value box starts disabled and is enabled only for Value. Its text is refreshed
			// whatever the choice.
			tbVehiclesDistributionValue.Enabled	= false;	
			// An enum value with no case here leaves the buttons as they were and the value box
			// disabled.
			switch (m_trafficLinear.DistributionOfVehicles)
			{
				case DistributionOfVehicles.RoadMore6:
					rbRoadMore6.Select();
					break;
				case DistributionOfVehicles.RoadBetwen5and6:
					rbRoadBetwen5and6.Select();
					break;
				case DistributionOfVehicles.RoadMinor5:
					rbRoadMinor5.Select();
					break;
				case DistributionOfVehicles.TwoTracks:
					rbTwoTracs.Select();
					break;
				case DistributionOfVehicles.MoreThanTwoTracks:
					rbMoreThanTwoTracs.Select();
					break;
				case DistributionOfVehicles.Value:
					rbDistributionOfVehiclesValue.Select();
					tbVehiclesDistributionValue.Enabled	= true;	
					break;
			}
			// The text is written even while the box is disabled, because ApplyChanges parses this
			// box on every call, whatever option is chosen.
			tbVehiclesDistributionValue.Text	= m_trafficLinear.DistributionOfVehiclesValue.ToString();

		}
		private void UpdateEquivalenceValue()
		{
			// Same rule as the distribution box: editable only when Value is chosen.
			tbEquivalenceRateValue.Enabled	= false;	
			// As with the distribution group, an unmatched value selects no button and leaves the
			// box disabled.
			switch (m_trafficLinear.EquivalenceCoefficient)
			{
				case EquivalenceCoefficient.PavementWithAsphaltBase:
					rbAsphaltBase.Select();
					break;
				case EquivalenceCoefficient.PavementWithConcreteBase:
					rbConcreteBase.Select();
					break;
				case EquivalenceCoefficient.ConcretePavement:
					rbConcretePavement.Select();
					break;
				case EquivalenceCoefficient.Value:
					rbEquivalenceRateValue.Select();
					tbEquivalenceRateValue.Enabled	= true;	
					break;

			}
			// Kept filled for the same reason as the distribution box: ApplyChanges always parses
			// it.
			tbEquivalenceRateValue.Text	= m_trafficLinear.EquivalenceCoefficientValue.ToString();
		}
		#endregion
		#region ITrafficCalculator
		/// <summary>
		/// "##0.00" always shows two decimals: 1234.5 gives "1234.50" and 0.5 gives "0.50". "#,##0"
		/// rounds to a whole number with group separators: 1234567.8 gives "1,234,568" in a culture
		/// that uses commas.
		/// </summary>
		public override void AfterRecalc()
		{
			// Formatted ToString uses the current culture, so the decimal and group separators
			// follow the user's settings.
			tbIMDPa.Text		= m_trafficLinear.IMDho.ToString("##0.00");											//IMD de pesados del tramo
			tbTrafficCategory.Text = m_trafficLinear.TrafficCategory.ToString();											//Categoría de tráfico asociada al tramo
			tbAxis.Text			= m_trafficLinear.CalculationAxes.ToString("#,##0");									//Ejes equivalentes en el periodo de cálculo
			tbRateOfLoads.Text = m_trafficLinear.RateOfLoads.ToString("##0.00");
			// The two year boxes are rewritten here as well, so after each recalculation they show
			// the years the element holds rather than the text last typed.
			tbProjectYear.Text  = m_trafficLinear.YearOfProject.ToString();//Año de redacción
			tbOpenYear.Text = m_trafficLinear.YearPuttingInOperation.ToString(); //Año de apertura al tráfico
		}
		#endregion

		/// <summary>
		/// Forwards any event it handles straight to ApplyChanges, so it is subject to the same
		/// ignore flag.
		/// </summary>
		private void ChangeValue(object sender, System.EventArgs e)
		{
			ApplyChanges();
		}
		private void ApplyChanges()
		{
			// Set while UpdateInterfaceFields fills the boxes; any change event raised during that
			// fill is dropped here.
			if (m_bIgnoreChanges)
				return;
			
			// Every write to the element sits between Suspend and Resume. New fields belong inside
			// that pair too.
			m_trafficLinear.Suspend();
			// Each box is parsed on every call, so each must hold text that parses in the current
			// culture. Otherwise Parse throws. ToString in UpdateInterfaceFields uses the same
			// culture, so the values round-trip.
			m_trafficLinear.RateDuringOperation		= Double.Parse(tbOpenIMDRate.Text);	//% incremento IMD en periodo de apertura hasta Project
			m_trafficLinear.IMDOrig					= Double.Parse(tbIMDValue.Text);	//IMD original de proyecto
			m_trafficLinear.RateToProject			= Double.Parse(tbProjectIMDRate.Text);//% de incremento de IMD hasta el año de Proyecto
			m_trafficLinear.RateToOperation			= Double.Parse(tbOpenIMDRate.Text);	//% de incremento de IMD en periodo de proyecto hasta apertura
			m_trafficLinear.IncrementOfIMDAtOperation= Double.Parse(tbOpenTrafficRate.Text);//% coeficiente de incremento de IMD debido a la entrada en servicio de la infraestructura
			// The cast truncates toward zero, so a life of "30.7" is stored as 30.
			// ValidatePositiveNumber lets decimals through for this box.
			m_trafficLinear.YearsOfOperation			= (int)Double.Parse(tbLifeYears.Text);	//Años de vida útil para la redacción del proyecto
			m_trafficLinear.RateDuringOperation		= Double.Parse(tbLifeRate.Text);	//% de incremento de IMD durante la explotación de la infraestructura
			m_trafficLinear.DistributionOfHeavyValue	= Double.Parse(tbDistributionHeavyValue.Text);	//Valor asignado a la distribución de pesados
							
			// The choice is read from the radio buttons, not from the element, so it reflects what
			// the user just checked.
			m_trafficLinear.DistributionOfVehicles	= GetDistributionOfVehicles();
			m_trafficLinear.DistributionOfVehiclesValue= Double.Parse(tbVehiclesDistributionValue.Text);
			
			m_trafficLinear.EquivalenceCoefficient	= GetEquivalenceCoefficient();
			m_trafficLinear.EquivalenceCoefficientValue= Double.Parse(tbEquivalenceRateValue.Text);

			// Int32.Parse throws on decimals such as "2020.5". ValidateYear screens only the year
			// box being left, not the other two.
			m_trafficLinear.YearPuttingInOperation	= Int32.Parse(tbOpenYear.Text);		//Año de apertura al tráfico
			m_trafficLinear.YearOfProject			= Int32.Parse(tbProjectYear.Text);	//Año de redacción
			m_trafficLinear.YearIMDOrig				= Int32.Parse(tbIMDYear.Text);		//Año del aforo original
			m_trafficLinear.Resume();
			// Raised only after Resume, so listeners see the full set of new values.
			OnDataChanged();
		}
		/// <summary>
		/// These buttons share groupBox7 and are therefore mutually exclusive, so at most one test
		/// below succeeds and their order does not change the result.
		/// </summary>
		private ObdeRix.Base.DistributionOfVehicles GetDistributionOfVehicles()
		{
			// If no button is checked, this falls through to Value.
			if (rbRoadMore6.Checked)
				return DistributionOfVehicles.RoadMore6;
			else if (rbRoadBetwen5and6.Checked)
				return DistributionOfVehicles.RoadBetwen5and6;
			else if (rbRoadMinor5.Checked)
					return DistributionOfVehicles.RoadMinor5;
			else if (rbMoreThanTwoTracs.Checked)
						return DistributionOfVehicles.MoreThanTwoTracks;
			else if (rbTwoTracs.Checked)
							return DistributionOfVehicles.TwoTracks;
			else
				return DistributionOfVehicles.Value;
		}
		/// <summary>
		/// The four buttons share groupBox8, so at most one is checked and the order of the tests
		/// has no effect.
		/// </summary>
		private ObdeRix.Base.EquivalenceCoefficient GetEquivalenceCoefficient()
		{
			// If no button is checked, this falls through to Value.
			if (rbAsphaltBase.Checked)
				return EquivalenceCoefficient.PavementWithAsphaltBase;
			else if (rbConcreteBase.Checked)
				return EquivalenceCoefficient.PavementWithConcreteBase;
			else if (rbConcretePavement.Checked)
				return EquivalenceCoefficient.ConcretePavement;
			else return EquivalenceCoefficient.Value;

		}

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Liberar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true when the call comes through Dispose(), which releases the
			// container and its tooltip. From a finalizer, only the base class cleanup runs.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the layout: traffic inputs on the first tab, vehicle distribution and equivalence
		/// choices on the other two, and result boxes above the tabs. It wires each editable box's
		/// Validating event to ValidateYear or ValidatePositiveNumber. It wires each radio button's
		/// CheckedChanged event to one of the two change handlers and stores the matching enum
		/// value in Tag. The year and life boxes are limited to four characters, and the result
		/// boxes are ReadOnly.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.labelName = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tbIMDYear = new System.Windows.Forms.TextBox();
			this.tbIMDValue = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.tbProjectYear = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.tbProjectIMDRate = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.tbOpenTrafficRate = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.tbOpenYear = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.tbOpenIMDRate = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.tbLifeYears = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.tbLifeRate = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.tbDistributionHeavyValue = new System.Windows.Forms.TextBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.tbVehiclesDistributionValue = new System.Windows.Forms.TextBox();
			this.rbDistributionOfVehiclesValue = new System.Windows.Forms.RadioButton();
			this.rbMoreThanTwoTracs = new System.Windows.Forms.RadioButton();
			this.rbTwoTracs = new System.Windows.Forms.RadioButton();
			this.label12 = new System.Windows.Forms.Label();
			this.rbRoadMinor5 = new System.Windows.Forms.RadioButton();
			this.rbRoadBetwen5and6 = new System.Windows.Forms.RadioButton();
			this.label9 = new System.Windows.Forms.Label();
			this.rbRoadMore6 = new System.Windows.Forms.RadioButton();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.tbEquivalenceRateValue = new System.Windows.Forms.TextBox();
			this.rbEquivalenceRateValue = new System.Windows.Forms.RadioButton();
			this.rbConcretePavement = new System.Windows.Forms.RadioButton();
			this.rbConcreteBase = new System.Windows.Forms.RadioButton();
			this.rbAsphaltBase = new System.Windows.Forms.RadioButton();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.tbRateOfLoads = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.tbIMDPa = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tbAxis = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.tbTrafficCategory = new System.Windows.Forms.TextBox();
			this.toolTipTraffic = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox7.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Location = new System.Drawing.Point(130, 11);
			this.labelName.Margin = new System.Windows.Forms.Padding(3, 8, 3, 2);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(27, 13);
			this.labelName.TabIndex = 2;
			this.labelName.Text = "IMD";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 11);
			this.label1.Margin = new System.Windows.Forms.Padding(3, 8, 3, 2);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(68, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Año de aforo";
			// 
			// tbIMDYear
			// 
			this.tbIMDYear.Location = new System.Drawing.Point(9, 29);
			this.tbIMDYear.MaxLength = 4;
			this.tbIMDYear.Name = "tbIMDYear";
			this.tbIMDYear.Size = new System.Drawing.Size(114, 20);
			this.tbIMDYear.TabIndex = 1;
			this.toolTipTraffic.SetToolTip(this.tbIMDYear, "Año en que se realiza la medición de la IMD");
			this.tbIMDYear.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateYear);
			// 
			// tbIMDValue
			// 
			this.tbIMDValue.Location = new System.Drawing.Point(133, 29);
			this.tbIMDValue.Name = "tbIMDValue";
			this.tbIMDValue.Size = new System.Drawing.Size(141, 20);
			this.tbIMDValue.TabIndex = 2;
			this.toolTipTraffic.SetToolTip(this.tbIMDValue, "Intensidad Media Diaria en el año de aforo");
			this.tbIMDValue.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatePositiveNumber);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(130, 60);
			this.label4.Margin = new System.Windows.Forms.Padding(3, 8, 3, 2);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(121, 13);
			this.label4.TabIndex = 2;
			this.label4.Text = "Tasa de Crecimiento (%)";
			this.toolTipTraffic.SetToolTip(this.label4, "Tasa de crecimiento de IMD hasta la redacción del proyecto (%)");
			// 
			// tbProjectYear
			// 
			this.tbProjectYear.Location = new System.Drawing.Point(9, 78);
			this.tbProjectYear.MaxLength = 4;
			this.tbProjectYear.Name = "tbProjectYear";
			this.tbProjectYear.Size = new System.Drawing.Size(114, 20);
			this.tbProjectYear.TabIndex = 4;
			this.toolTipTraffic.SetToolTip(this.tbProjectYear, "Año de redacción del proyecto");
			this.tbProjectYear.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateYear);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 60);
			this.label5.Margin = new System.Windows.Forms.Padding(3, 8, 3, 2);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(85, 13);
			this.label5.TabIndex = 0;
			this.label5.Text = "Año de redación";
			this.toolTipTraffic.SetToolTip(this.label5, "Año de redación del proyecto");
			// 
			// tbProjectIMDRate
			// 
			this.tbProjectIMDRate.Location = new System.Drawing.Point(133, 78);
			this.tbProjectIMDRate.Name = "tbProjectIMDRate";
			this.tbProjectIMDRate.Size = new System.Drawing.Size(141, 20);
			this.tbProjectIMDRate.TabIndex = 5;
			this.toolTipTraffic.SetToolTip(this.tbProjectIMDRate, "Tasa de crecimiento hasta el año de redacción del proyecto (%)");
			this.tbProjectIMDRate.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatePositiveNumber);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(280, 109);
			this.label8.Margin = new System.Windows.Forms.Padding(3, 8, 3, 2);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(172, 13);
			this.label8.TabIndex = 4;
			this.label8.Text = "Coeficiente de Tráfico Inducido (%)";
			// 
			// tbOpenTrafficRate
			// 
			this.tbOpenTrafficRate.Location = new System.Drawing.Point(283, 127);
			this.tbOpenTrafficRate.Name = "tbOpenTrafficRate";
			this.tbOpenTrafficRate.Size = new System.Drawing.Size(169, 20);
			this.tbOpenTrafficRate.TabIndex = 8;
			this.toolTipTraffic.SetToolTip(this.tbOpenTrafficRate, "Coeficiente de tráfico inducido al poner en servicio la infraestructura");
			this.tbOpenTrafficRate.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatePositiveNumber);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(130, 109);
			this.label6.Margin = new System.Windows.Forms.Padding(3, 8, 3, 2);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(144, 13);
			this.label6.TabIndex = 2;
			this.label6.Text = "Tasa de Crecimiento IMD (%)";
			// 
			// tbOpenYear
			// 
			this.tbOpenYear.Location = new System.Drawing.Point(9, 127);
			this.tbOpenYear.MaxLength = 4;
			this.tbOpenYear.Name = "tbOpenYear";
			this.tbOpenYear.Size = new System.Drawing.Size(114, 20);
			this.tbOpenYear.TabIndex = 6;
			this.toolTipTraffic.SetToolTip(this.tbOpenYear, "Año en que se pone en servicio la infraestructura");
			this.tbOpenYear.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateYear);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(6, 109);
			this.label7.Margin = new System.Windows.Forms.Padding(3, 8, 3, 2);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(115, 13);
			this.label7.TabIndex = 0;
			this.label7.Text = "Año puesta en servicio";
			// 
			// tbOpenIMDRate
			// 
			this.tbOpenIMDRate.Location = new System.Drawing.Point(133, 127);
			this.tbOpenIMDRate.Name = "tbOpenIMDRate";
			this.tbOpenIMDRate.Size = new System.Drawing.Size(141, 20);
			this.tbOpenIMDRate.TabIndex = 7;
			this.toolTipTraffic.SetToolTip(this.tbOpenIMDRate, "Tasa de crecimiento de la IMD desde el año de redacción hasta la puesta en servic" +
					"io");
			this.tbOpenIMDRate.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatePositiveNumber);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(130, 158);
			this.label10.Margin = new System.Windows.Forms.Padding(3, 8, 3, 2);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(144, 13);
			this.label10.TabIndex = 2;
			this.label10.Text = "Tasa de Crecimiento IMD (%)";
			// 
			// tbLifeYears
			// 
			this.tbLifeYears.Location = new System.Drawing.Point(9, 176);
			this.tbLifeYears.MaxLength = 4;
			this.tbLifeYears.Name = "tbLifeYears";
			this.tbLifeYears.Size = new System.Drawing.Size(114, 20);
			this.tbLifeYears.TabIndex = 9;
			this.toolTipTraffic.SetToolTip(this.tbLifeYears, "Años de vida de la infraestructura");
			this.tbLifeYears.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatePositiveNumber);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(6, 158);
			this.label11.Margin = new System.Windows.Forms.Padding(3, 8, 3, 2);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(69, 13);
			this.label11.TabIndex = 0;
			this.label11.Text = "Años de vida";
			// 
			// tbLifeRate
			// 
			this.tbLifeRate.Location = new System.Drawing.Point(133, 176);
			this.tbLifeRate.Name = "tbLifeRate";
			this.tbLifeRate.Size = new System.Drawing.Size(141, 20);
			this.tbLifeRate.TabIndex = 10;
			this.toolTipTraffic.SetToolTip(this.tbLifeRate, "Tasa de crecimiento de la IMD durante la explotación de la infraestructura");
			this.tbLifeRate.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatePositiveNumber);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(280, 11);
			this.label17.Margin = new System.Windows.Forms.Padding(3, 8, 3, 2);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(137, 13);
			this.label17.TabIndex = 0;
			this.label17.Text = "Distribución de pesados (%)";
			// 
			// tbDistributionHeavyValue
			// 
			this.tbDistributionHeavyValue.Location = new System.Drawing.Point(283, 29);
			this.tbDistributionHeavyValue.Name = "tbDistributionHeavyValue";
			this.tbDistributionHeavyValue.Size = new System.Drawing.Size(169, 20);
			this.tbDistributionHeavyValue.TabIndex = 3;
			this.toolTipTraffic.SetToolTip(this.tbDistributionHeavyValue, "Porcentaje de distribución de pesados");
			this.tbDistributionHeavyValue.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatePositiveNumber);
			// 
			// groupBox7
			// 
			this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox7.Controls.Add(this.label15);
			this.groupBox7.Controls.Add(this.label13);
			this.groupBox7.Controls.Add(this.tbVehiclesDistributionValue);
			this.groupBox7.Controls.Add(this.rbDistributionOfVehiclesValue);
			this.groupBox7.Controls.Add(this.rbMoreThanTwoTracs);
			this.groupBox7.Controls.Add(this.rbTwoTracs);
			this.groupBox7.Controls.Add(this.label12);
			this.groupBox7.Controls.Add(this.rbRoadMinor5);
			this.groupBox7.Controls.Add(this.rbRoadBetwen5and6);
			this.groupBox7.Controls.Add(this.label9);
			this.groupBox7.Controls.Add(this.rbRoadMore6);
			this.groupBox7.Location = new System.Drawing.Point(6, 6);
			this.groupBox7.MinimumSize = new System.Drawing.Size(400, 0);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(460, 162);
			this.groupBox7.TabIndex = 5;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Distribución de Vehículos";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(154, 134);
			this.label15.Margin = new System.Windows.Forms.Padding(3, 8, 3, 2);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(15, 13);
			this.label15.TabIndex = 10;
			this.label15.Text = "%";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(6, 116);
			this.label13.Margin = new System.Windows.Forms.Padding(3, 8, 3, 2);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(66, 13);
			this.label13.TabIndex = 7;
			this.label13.Text = "Otros casos:";
			// 
			// tbVehiclesDistributionValue
			// 
			this.tbVehiclesDistributionValue.Location = new System.Drawing.Point(72, 131);
			this.tbVehiclesDistributionValue.Name = "tbVehiclesDistributionValue";
			this.tbVehiclesDistributionValue.Size = new System.Drawing.Size(76, 20);
			this.tbVehiclesDistributionValue.TabIndex = 9;
			this.tbVehiclesDistributionValue.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatePositiveNumber);
			// 
			// rbDistributionOfVehiclesValue
			// 
			this.rbDistributionOfVehiclesValue.AutoSize = true;
			this.rbDistributionOfVehiclesValue.Location = new System.Drawing.Point(16, 134);
			this.rbDistributionOfVehiclesValue.Name = "rbDistributionOfVehiclesValue";
			this.rbDistributionOfVehiclesValue.Size = new System.Drawing.Size(49, 17);
			this.rbDistributionOfVehiclesValue.TabIndex = 8;
			this.rbDistributionOfVehiclesValue.TabStop = true;
			this.rbDistributionOfVehiclesValue.Tag = ObdeRix.Base.DistributionOfVehicles.Value;
			this.rbDistributionOfVehiclesValue.Text = "Valor";
			this.rbDistributionOfVehiclesValue.UseVisualStyleBackColor = true;
			this.rbDistributionOfVehiclesValue.CheckedChanged += new System.EventHandler(this.DistributionChanged);
			// 
			// rbMoreThanTwoTracs
			// 
			this.rbMoreThanTwoTracs.AutoSize = true;
			this.rbMoreThanTwoTracs.Location = new System.Drawing.Point(159, 88);
			this.rbMoreThanTwoTracs.Name = "rbMoreThanTwoTracs";
			this.rbMoreThanTwoTracs.Size = new System.Drawing.Size(160, 17);
			this.rbMoreThanTwoTracs.TabIndex = 6;
			this.rbMoreThanTwoTracs.TabStop = true;
			this.rbMoreThanTwoTracs.Tag = ObdeRix.Base.DistributionOfVehicles.MoreThanTwoTracks;
			this.rbMoreThanTwoTracs.Text = "Más de 2 carriles por sentido";
			this.rbMoreThanTwoTracs.UseVisualStyleBackColor = true;
			this.rbMoreThanTwoTracs.CheckedChanged += new System.EventHandler(this.DistributionChanged);
			// 
			// rbTwoTracs
			// 
			this.rbTwoTracs.AutoSize = true;
			this.rbTwoTracs.Location = new System.Drawing.Point(16, 88);
			this.rbTwoTracs.Name = "rbTwoTracs";
			this.rbTwoTracs.Size = new System.Drawing.Size(122, 17);
			this.rbTwoTracs.TabIndex = 5;
			this.rbTwoTracs.TabStop = true;
			this.rbTwoTracs.Tag = ObdeRix.Base.DistributionOfVehicles.TwoTracks;
			this.rbTwoTracs.Text = "2 carriles por sentido";
			this.rbTwoTracs.UseVisualStyleBackColor = true;
			this.rbTwoTracs.CheckedChanged += new System.EventHandler(this.DistributionChanged);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(6, 70);
			this.label12.Margin = new System.Windows.Forms.Padding(3, 8, 3, 2);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(282, 13);
			this.label12.TabIndex = 4;
			this.label12.Text = "Carreteras com más de un carril por sentido de circulación:";
			// 
			// rbRoadMinor5
			// 
			this.rbRoadMinor5.AutoSize = true;
			this.rbRoadMinor5.Location = new System.Drawing.Point(316, 42);
			this.rbRoadMinor5.Name = "rbRoadMinor5";
			this.rbRoadMinor5.Size = new System.Drawing.Size(130, 17);
			this.rbRoadMinor5.TabIndex = 3;
			this.rbRoadMinor5.TabStop = true;
			this.rbRoadMinor5.Tag = ObdeRix.Base.DistributionOfVehicles.RoadMinor5;
			this.rbRoadMinor5.Text = "Calzada menor de 5 m";
			this.rbRoadMinor5.UseVisualStyleBackColor = true;
			this.rbRoadMinor5.CheckedChanged += new System.EventHandler(this.DistributionChanged);
			// 
			// rbRoadBetwen5and6
			// 
			this.rbRoadBetwen5and6.AutoSize = true;
			this.rbRoadBetwen5and6.Location = new System.Drawing.Point(159, 42);
			this.rbRoadBetwen5and6.Name = "rbRoadBetwen5and6";
			this.rbRoadBetwen5and6.Size = new System.Drawing.Size(138, 17);
			this.rbRoadBetwen5and6.TabIndex = 2;
			this.rbRoadBetwen5and6.TabStop = true;
			this.rbRoadBetwen5and6.Tag = ObdeRix.Base.DistributionOfVehicles.RoadBetwen5and6;
			this.rbRoadBetwen5and6.Text = "Calzada entre 5 m y 6 m";
			this.rbRoadBetwen5and6.UseVisualStyleBackColor = true;
			this.rbRoadBetwen5and6.CheckedChanged += new System.EventHandler(this.DistributionChanged);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(6, 24);
			this.label9.Margin = new System.Windows.Forms.Padding(3, 8, 3, 2);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(273, 13);
			this.label9.TabIndex = 0;
			this.label9.Text = "Carreteras de dos carriles y dobre sentido de circulación:";
			// 
			// rbRoadMore6
			// 
			this.rbRoadMore6.AutoSize = true;
			this.rbRoadMore6.Location = new System.Drawing.Point(16, 42);
			this.rbRoadMore6.Name = "rbRoadMore6";
			this.rbRoadMore6.Size = new System.Drawing.Size(132, 17);
			this.rbRoadMore6.TabIndex = 1;
			this.rbRoadMore6.TabStop = true;
			this.rbRoadMore6.Tag = ObdeRix.Base.DistributionOfVehicles.RoadMore6;
			this.rbRoadMore6.Text = "Calzada mayor de  6 m";
			this.rbRoadMore6.UseVisualStyleBackColor = true;
			this.rbRoadMore6.CheckedChanged += new System.EventHandler(this.DistributionChanged);
			// 
			// groupBox8
			// 
			this.groupBox8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox8.Controls.Add(this.tbEquivalenceRateValue);
			this.groupBox8.Controls.Add(this.rbEquivalenceRateValue);
			this.groupBox8.Controls.Add(this.rbConcretePavement);
			this.groupBox8.Controls.Add(this.rbConcreteBase);
			this.groupBox8.Controls.Add(this.rbAsphaltBase);
			this.groupBox8.Location = new System.Drawing.Point(6, 6);
			this.groupBox8.MinimumSize = new System.Drawing.Size(400, 0);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(460, 116);
			this.groupBox8.TabIndex = 6;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Coeficiente de Equivalencia";
			// 
			// tbEquivalenceRateValue
			// 
			this.tbEquivalenceRateValue.Location = new System.Drawing.Point(72, 87);
			this.tbEquivalenceRateValue.Name = "tbEquivalenceRateValue";
			this.tbEquivalenceRateValue.Size = new System.Drawing.Size(100, 20);
			this.tbEquivalenceRateValue.TabIndex = 4;
			this.tbEquivalenceRateValue.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatePositiveNumber);
			// 
			// rbEquivalenceRateValue
			// 
			this.rbEquivalenceRateValue.AutoSize = true;
			this.rbEquivalenceRateValue.Location = new System.Drawing.Point(16, 88);
			this.rbEquivalenceRateValue.Name = "rbEquivalenceRateValue";
			this.rbEquivalenceRateValue.Size = new System.Drawing.Size(49, 17);
			this.rbEquivalenceRateValue.TabIndex = 3;
			this.rbEquivalenceRateValue.TabStop = true;
			this.rbEquivalenceRateValue.Tag = ObdeRix.Base.EquivalenceCoefficient.Value;
			this.rbEquivalenceRateValue.Text = "Valor";
			this.rbEquivalenceRateValue.UseVisualStyleBackColor = true;
			this.rbEquivalenceRateValue.CheckedChanged += new System.EventHandler(this.EquivalenceValueChanged);
			// 
			// rbConcretePavement
			// 
			this.rbConcretePavement.AutoSize = true;
			this.rbConcretePavement.Location = new System.Drawing.Point(16, 65);
			this.rbConcretePavement.Name = "rbConcretePavement";
			this.rbConcretePavement.Size = new System.Drawing.Size(222, 17);
			this.rbConcretePavement.TabIndex = 2;
			this.rbConcretePavement.TabStop = true;
			this.rbConcretePavement.Tag = ObdeRix.Base.EquivalenceCoefficient.ConcretePavement;
			this.rbConcretePavement.Text = "Firme con pavimento de hormigón vibrado";
			this.rbConcretePavement.UseVisualStyleBackColor = true;
			this.rbConcretePavement.CheckedChanged += new System.EventHandler(this.EquivalenceValueChanged);
			// 
			// rbConcreteBase
			// 
			this.rbConcreteBase.AutoSize = true;
			this.rbConcreteBase.Location = new System.Drawing.Point(16, 42);
			this.rbConcreteBase.Name = "rbConcreteBase";
			this.rbConcreteBase.Size = new System.Drawing.Size(198, 17);
			this.rbConcreteBase.TabIndex = 1;
			this.rbConcreteBase.TabStop = true;
			this.rbConcreteBase.Tag = ObdeRix.Base.EquivalenceCoefficient.PavementWithConcreteBase;
			this.rbConcreteBase.Text = "Firme con base tratada con cemento";
			this.rbConcreteBase.UseVisualStyleBackColor = true;
			this.rbConcreteBase.CheckedChanged += new System.EventHandler(this.EquivalenceValueChanged);
			// 
			// rbAsphaltBase
			// 
			this.rbAsphaltBase.AutoSize = true;
			this.rbAsphaltBase.Location = new System.Drawing.Point(16, 19);
			this.rbAsphaltBase.Name = "rbAsphaltBase";
			this.rbAsphaltBase.Size = new System.Drawing.Size(200, 17);
			this.rbAsphaltBase.TabIndex = 0;
			this.rbAsphaltBase.TabStop = true;
			this.rbAsphaltBase.Tag = ObdeRix.Base.EquivalenceCoefficient.PavementWithAsphaltBase;
			this.rbAsphaltBase.Text = "Firme con base bituminosa o granular";
			this.rbAsphaltBase.UseVisualStyleBackColor = true;
			this.rbAsphaltBase.CheckedChanged += new System.EventHandler(this.EquivalenceValueChanged);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Location = new System.Drawing.Point(3, 65);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(480, 229);
			this.tabControl1.TabIndex = 1;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.tbLifeRate);
			this.tabPage1.Controls.Add(this.label17);
			this.tabPage1.Controls.Add(this.tbDistributionHeavyValue);
			this.tabPage1.Controls.Add(this.label10);
			this.tabPage1.Controls.Add(this.tbOpenTrafficRate);
			this.tabPage1.Controls.Add(this.tbLifeYears);
			this.tabPage1.Controls.Add(this.label8);
			this.tabPage1.Controls.Add(this.label11);
			this.tabPage1.Controls.Add(this.tbProjectIMDRate);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.tbOpenIMDRate);
			this.tabPage1.Controls.Add(this.tbOpenYear);
			this.tabPage1.Controls.Add(this.label6);
			this.tabPage1.Controls.Add(this.tbIMDValue);
			this.tabPage1.Controls.Add(this.tbProjectYear);
			this.tabPage1.Controls.Add(this.label7);
			this.tabPage1.Controls.Add(this.labelName);
			this.tabPage1.Controls.Add(this.label5);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.tbIMDYear);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(472, 203);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Tráfico";
			this.tabPage1.ToolTipText = "Datos de tráfico";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.groupBox7);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(472, 203);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Distribución de Vehículos";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.groupBox8);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(472, 203);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Coeficiente de Equivalencia";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// tbRateOfLoads
			// 
			this.tbRateOfLoads.Location = new System.Drawing.Point(371, 5);
			this.tbRateOfLoads.Name = "tbRateOfLoads";
			this.tbRateOfLoads.ReadOnly = true;
			this.tbRateOfLoads.Size = new System.Drawing.Size(88, 20);
			this.tbRateOfLoads.TabIndex = 12;
			this.tbRateOfLoads.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTipTraffic.SetToolTip(this.tbRateOfLoads, "Coeficiente de mayoración de cargas");
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label18.Location = new System.Drawing.Point(200, 8);
			this.label18.Margin = new System.Windows.Forms.Padding(3, 8, 3, 2);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(165, 13);
			this.label18.TabIndex = 11;
			this.label18.Text = "Coef. de May. de cargas (γ)";
			// 
			// tbIMDPa
			// 
			this.tbIMDPa.Location = new System.Drawing.Point(107, 5);
			this.tbIMDPa.Name = "tbIMDPa";
			this.tbIMDPa.ReadOnly = true;
			this.tbIMDPa.Size = new System.Drawing.Size(87, 20);
			this.tbIMDPa.TabIndex = 10;
			this.tbIMDPa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTipTraffic.SetToolTip(this.tbIMDPa, "Intensidad Media Diaria de Pesados en el año de apertura al tráfico");
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label16.Location = new System.Drawing.Point(9, 8);
			this.label16.Margin = new System.Windows.Forms.Padding(3, 8, 3, 2);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(44, 13);
			this.label16.TabIndex = 9;
			this.label16.Text = "IMDpa";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(9, 37);
			this.label2.Margin = new System.Windows.Forms.Padding(3, 8, 3, 2);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(92, 13);
			this.label2.TabIndex = 13;
			this.label2.Text = "Cat. de Tráfico";
			// 
			// tbAxis
			// 
			this.tbAxis.Location = new System.Drawing.Point(371, 34);
			this.tbAxis.Name = "tbAxis";
			this.tbAxis.ReadOnly = true;
			this.tbAxis.Size = new System.Drawing.Size(88, 20);
			this.tbAxis.TabIndex = 16;
			this.tbAxis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(200, 37);
			this.label3.Margin = new System.Windows.Forms.Padding(3, 8, 3, 2);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(108, 13);
			this.label3.TabIndex = 15;
			this.label3.Text = "Ejes Equivalentes";
			// 
			// tbTrafficCategory
			// 
			this.tbTrafficCategory.Location = new System.Drawing.Point(107, 34);
			this.tbTrafficCategory.Name = "tbTrafficCategory";
			this.tbTrafficCategory.ReadOnly = true;
			this.tbTrafficCategory.Size = new System.Drawing.Size(87, 20);
			this.tbTrafficCategory.TabIndex = 14;
			this.tbTrafficCategory.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// UCLinearTraffic
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tbRateOfLoads);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.tbIMDPa);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.tbAxis);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.tbTrafficCategory);
			this.Controls.Add(this.tabControl1);
			this.MinimumSize = new System.Drawing.Size(490, 300);
			this.Name = "UCLinearTraffic";
			this.Size = new System.Drawing.Size(490, 300);
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
