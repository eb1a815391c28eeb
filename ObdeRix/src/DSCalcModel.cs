/*
 * Builds a typed DataSet of seven named tables. Their columns are created in code and exposed as
 * DataColumn properties, and each table has a row class whose typed properties read and write
 * those columns. The constructor runs InitClass inside BeginInit/EndInit. InitClass creates each
 * table (whose own constructor adds its columns through AddColumn) and registers it in Tables,
 * storing the same instance in a field for the typed property. Each table overrides
 * NewRowFromBuilder so that NewRow, and through it the NewXRow helpers, yields the matching row
 * class. Row getters go through GetValue, so reading a column that holds DBNull raises
 * StrongTypingException rather than InvalidCastException.
 */
namespace ObdeRix {
    using System;
    using System.Collections;
    using System.Data;

    // The part of the typed DataSet that the two designer files lack: the DataSet body, the seven
    // tables with their columns, and the rows (or row parts) not defined there. Table and column
    // names are the ones Project.Data and Section.CalcData fill and the reports bind to.
    public partial class DSCalcModel {

        /// <summary>
        /// The seven table fields are set once, in InitClass, to the same instances added to
        /// Tables, so a typed property and Tables[name] give the same object.
        /// </summary>
        private DTProjectDataTable tableDTProject;
        private DTStretchDataTable tableDTStretch;
        private DTSubstretchDataTable tableDTSubstretch;
        private DTSectionDataTable tableDTSection;
        private DTErrorDataTable tableDTError;
        private DTStressSimpleDataTable tableDTStressSimple;
        private DTStressDoubleDataTable tableDTStressDouble;

        /// <summary>
        /// BeginInit and EndInit bracket the table setup as one ISupportInitialize initialization.
        /// InitClass must run only once, because Tables.Add throws DuplicateNameException for a
        /// table name that is already present.
        /// </summary>
        public DSCalcModel() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        /// The properties only return the fields; these are null until InitClass has run, which the
        /// constructor ensures.
        /// </summary>
        public DTProjectDataTable DTProject { get { return this.tableDTProject; } }
        public DTStretchDataTable DTStretch { get { return this.tableDTStretch; } }
        public DTSubstretchDataTable DTSubstretch { get { return this.tableDTSubstretch; } }
        public DTSectionDataTable DTSection { get { return this.tableDTSection; } }
        public DTErrorDataTable DTError { get { return this.tableDTError; } }
        public DTStressSimpleDataTable DTStressSimple { get { return this.tableDTStressSimple; } }
        public DTStressDoubleDataTable DTStressDouble { get { return this.tableDTStressDouble; } }

        /// <summary>
        /// Adds the tables in a fixed order, so by index Tables[0] is DTProject and Tables[6] is
        /// DTStressDouble.
        /// </summary>
        private void InitClass() {
            // DataSetName and Namespace give the root element name and the XML namespace of the
            // XML and schema that WriteXml and WriteXmlSchema produce.
            this.DataSetName = "DSCalcModel";
            this.Namespace = "http://tempuri.org/DSCalcModel.xsd";
            // Each assignment inside Add stores the new table in its field and hands the same
            // instance to the collection in one step.
            this.Tables.Add(this.tableDTProject = new DTProjectDataTable());
            this.Tables.Add(this.tableDTStretch = new DTStretchDataTable());
            this.Tables.Add(this.tableDTSubstretch = new DTSubstretchDataTable());
            this.Tables.Add(this.tableDTSection = new DTSectionDataTable());
            this.Tables.Add(this.tableDTError = new DTErrorDataTable());
            this.Tables.Add(this.tableDTStressSimple = new DTStressSimpleDataTable());
            this.Tables.Add(this.tableDTStressDouble = new DTStressDoubleDataTable());
        }

        /// <summary>
        /// Passes a null expression, so the column holds plain stored values rather than computed
        /// ones. It adds the column to the table and returns it, so the table constructor can keep
        /// it in a column property. MappingType.Element writes each value as a child element, not
        /// an attribute, in the DataSet's XML. New columns allow DBNull by default, so any value
        /// may be DBNull until set.
        /// </summary>
        private static DataColumn AddColumn(DataTable table, string name, Type type) {
            DataColumn column = new DataColumn(name, type, null, MappingType.Element);
            table.Columns.Add(column);
            return column;
        }

        /// <summary>
        /// Reads the cell through the DataColumn object and casts the boxed value to T. An unset or
        /// cleared cell holds DBNull.Value, which casts to no T (not even string), so the cast
        /// throws InvalidCastException. That exception is rethrown as StrongTypingException with
        /// the original as its inner exception. Example: reading Date on a DTProject row where it
        /// was never set throws with the message "The value for column 'Date' in table 'DTProject'
        /// is DBNull."
        /// </summary>
        private static T GetValue<T>(DataRow row, DataColumn column) {
            try {
                // Unboxing needs the exact stored type, so T must match the column type, e.g. long
                // for an Int64 column.
                return (T)row[column];
            }
            catch (InvalidCastException e) {
                // column.Table is the table owning the column, so the message names both the
                // column and the table holding the empty cell.
                throw new StrongTypingException("The value for column '" + column.ColumnName + "' in table '" + column.Table.TableName + "' is DBNull.", e);
            }
        }

        /// <summary>
        /// Table "DTProject" with six columns that all allow DBNull. No key or constraint is
        /// declared, so any number of rows can be added with fields left empty.
        /// </summary>
        public class DTProjectDataTable : DataTable {
            /// <summary>
            /// The name passed to the base constructor becomes TableName, used by Tables[name]
            /// lookups and as the XML element name of each row.
            /// </summary>
            public DTProjectDataTable() : base("DTProject") {
                this.NameColumn = AddColumn(this, "Name", typeof(string));
                this.ReferenceColumn = AddColumn(this, "Reference", typeof(string));
                this.PathColumn = AddColumn(this, "Path", typeof(string));
                this.AuthorColumn = AddColumn(this, "Author", typeof(string));
                this.DateColumn = AddColumn(this, "Date", typeof(DateTime));
                this.NotesColumn = AddColumn(this, "Notes", typeof(string));
            }
            /// <summary>
            /// The column properties are set only in the constructor. They let the row classes
            /// index cells by DataColumn instead of looking up a name on every access.
            /// </summary>
            public DataColumn NameColumn { get; private set; }
            public DataColumn ReferenceColumn { get; private set; }
            public DataColumn PathColumn { get; private set; }
            public DataColumn AuthorColumn { get; private set; }
            public DataColumn DateColumn { get; private set; }
            public DataColumn NotesColumn { get; private set; }
            /// <summary>
            /// NewRow builds the row through NewRowFromBuilder, so the cast always holds. The row
            /// stays detached until it is passed to Rows.Add.
            /// </summary>
            public DTProjectRow NewDTProjectRow() { return (DTProjectRow)this.NewRow(); }
            /// <summary>
            /// DataTable calls this whenever it creates a row for this table, so every row it holds
            /// is a DTProjectRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DTProjectRow(builder); }
            /// <summary>
            /// Reports the row type to the base class, which uses it when it builds row arrays,
            /// such as those Select returns.
            /// </summary>
            protected override Type GetRowType() { return typeof(DTProjectRow); }
        }

        /// <summary>
        /// Table "DTStretch"; its IDStretch is the only column in the whole DataSet that refuses
        /// DBNull.
        /// </summary>
        public class DTStretchDataTable : DataTable {
            public DTStretchDataTable() : base("DTStretch") {
                this.IDStretchColumn = AddColumn(this, "IDStretch", typeof(int));
                // With AllowDBNull off and no default value, adding a row whose IDStretch was
                // never set makes Rows.Add throw NoNullAllowedException. The ID must therefore be
                // assigned before the row is added.
                this.IDStretchColumn.AllowDBNull = false;
                this.PKStartColumn = AddColumn(this, "PKStart", typeof(string));
                this.PKEndColumn = AddColumn(this, "PKEnd", typeof(string));
                this.NotesColumn = AddColumn(this, "Notes", typeof(string));
                this.TrafficTypeColumn = AddColumn(this, "TrafficType", typeof(int));
                this.ThermalZoneColumn = AddColumn(this, "ThermalZone", typeof(string));
                this.PluviometricZoneColumn = AddColumn(this, "PluviometricZone", typeof(string));
                this.SlopePlus5percentColumn = AddColumn(this, "SlopePlus5percent", typeof(bool));
                this.TrafficCategoryColumn = AddColumn(this, "TrafficCategory", typeof(string));
                // CalculationAxes is stored as Int64, so its row accessor reads it as long to
                // satisfy the exact-type unboxing in GetValue.
                this.CalculationAxesColumn = AddColumn(this, "CalculationAxes", typeof(long));
                this.ErrorsColumn = AddColumn(this, "Errors", typeof(string));
            }
            public DataColumn IDStretchColumn { get; private set; }
            public DataColumn PKStartColumn { get; private set; }
            public DataColumn PKEndColumn { get; private set; }
            public DataColumn NotesColumn { get; private set; }
            public DataColumn TrafficTypeColumn { get; private set; }
            public DataColumn ThermalZoneColumn { get; private set; }
            public DataColumn PluviometricZoneColumn { get; private set; }
            public DataColumn SlopePlus5percentColumn { get; private set; }
            public DataColumn TrafficCategoryColumn { get; private set; }
            public DataColumn CalculationAxesColumn { get; private set; }
            public DataColumn ErrorsColumn { get; private set; }
            /// <summary>
            /// NewRow goes through NewRowFromBuilder below, so the result is always a DTStretchRow.
            /// </summary>
            public DTStretchRow NewDTStretchRow() { return (DTStretchRow)this.NewRow(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DTStretchRow(builder); }
            protected override Type GetRowType() { return typeof(DTStretchRow); }
        }

        /// <summary>
        /// Table "DTSubstretch". No relation or key links its IDStretch to DTStretch, so nothing
        /// checks that the referenced stretch exists.
        /// </summary>
        public class DTSubstretchDataTable : DataTable {
            public DTSubstretchDataTable() : base("DTSubstretch") {
                // Unlike DTStretch.IDStretch, this IDStretch allows DBNull.
                this.IDStretchColumn = AddColumn(this, "IDStretch", typeof(int));
                this.IDSubstretchColumn = AddColumn(this, "IDSubstretch", typeof(int));
                this.PKStartColumn = AddColumn(this, "PKStart", typeof(string));
                this.PKEndColumn = AddColumn(this, "PKEnd", typeof(string));
                this.NotesColumn = AddColumn(this, "Notes", typeof(string));
                this.SectionTypeColumn = AddColumn(this, "SectionType", typeof(string));
                this.ErrorsColumn = AddColumn(this, "Errors", typeof(string));
            }
            public DataColumn IDStretchColumn { get; private set; }
            public DataColumn IDSubstretchColumn { get; private set; }
            public DataColumn PKStartColumn { get; private set; }
            public DataColumn PKEndColumn { get; private set; }
            public DataColumn NotesColumn { get; private set; }
            public DataColumn SectionTypeColumn { get; private set; }
            public DataColumn ErrorsColumn { get; private set; }
            public DTSubstretchRow NewDTSubstretchRow() { return (DTSubstretchRow)this.NewRow(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DTSubstretchRow(builder); }
            protected override Type GetRowType() { return typeof(DTSubstretchRow); }
        }

        /// <summary>
        /// Table "DTSection". No primary key or unique constraint is declared, so rows repeating
        /// the same IDStretch, IDSubstretch and Order are all accepted.
        /// </summary>
        public class DTSectionDataTable : DataTable {
            public DTSectionDataTable() : base("DTSection") {
                this.IDStretchColumn = AddColumn(this, "IDStretch", typeof(int));
                this.IDSubstretchColumn = AddColumn(this, "IDSubstretch", typeof(int));
                // Order is a plain int column with no auto-increment, so callers supply each
                // value.
                this.OrderColumn = AddColumn(this, "Order", typeof(int));
                this.MaterialNameColumn = AddColumn(this, "MaterialName", typeof(string));
                this.MaterialShortNameColumn = AddColumn(this, "MaterialShortName", typeof(string));
                // Thickness and CBR are doubles that allow DBNull; a row with no CBR set throws
                // StrongTypingException from its CBR getter rather than giving 0.
                this.ThicknessColumn = AddColumn(this, "Thickness", typeof(double));
                this.ColorColumn = AddColumn(this, "Color", typeof(string));
                this.LayerZoneColumn = AddColumn(this, "LayerZone", typeof(string));
                this.CBRColumn = AddColumn(this, "CBR", typeof(double));
                this.GroundLevelColumn = AddColumn(this, "GroundLevel", typeof(bool));
                // Each row carries its own stretch and substretch PK bounds as strings, so it can
                // be read or bound without looking up DTStretch or DTSubstretch.
                this.PKStartStretchColumn = AddColumn(this, "PKStartStretch", typeof(string));
                this.PKEndStretchColumn = AddColumn(this, "PKEndStretch", typeof(string));
                this.PKStartSubstretchColumn = AddColumn(this, "PKStartSubstretch", typeof(string));
                this.PKEndSubstretchColumn = AddColumn(this, "PKEndSubstretch", typeof(string));
                this.FoundationSectionTypeColumn = AddColumn(this, "FoundationSectionType", typeof(string));
                // FoundationSectionValue and FoundationCategory are int columns, while
                // FoundationSectionType is a string.
                this.FoundationSectionValueColumn = AddColumn(this, "FoundationSectionValue", typeof(int));
                this.FoundationCategoryColumn = AddColumn(this, "FoundationCategory", typeof(int));
                // Valid may be DBNull, like every column here, so reading it before it is set
                // throws instead of returning false.
                this.ValidColumn = AddColumn(this, "Valid", typeof(bool));
                this.ErrorsColumn = AddColumn(this, "Errors", typeof(string));
                // SecurityRatio is a double; SafetyReference and SafetyParameter are free strings
                // stored beside it.
                this.SecurityRatioColumn = AddColumn(this, "SecurityRatio", typeof(double));
                this.SafetyReferenceColumn = AddColumn(this, "SafetyReference", typeof(string));
                this.SafetyParameterColumn = AddColumn(this, "SafetyParameter", typeof(string));
            }
            public DataColumn IDStretchColumn { get; private set; }
            public DataColumn IDSubstretchColumn { get; private set; }
            public DataColumn OrderColumn { get; private set; }
            public DataColumn MaterialNameColumn { get; private set; }
            public DataColumn MaterialShortNameColumn { get; private set; }
            public DataColumn ThicknessColumn { get; private set; }
            public DataColumn ColorColumn { get; private set; }
            public DataColumn LayerZoneColumn { get; private set; }
            public DataColumn CBRColumn { get; private set; }
            public DataColumn GroundLevelColumn { get; private set; }
            public DataColumn PKStartStretchColumn { get; private set; }
            public DataColumn PKEndStretchColumn { get; private set; }
            public DataColumn PKStartSubstretchColumn { get; private set; }
            public DataColumn PKEndSubstretchColumn { get; private set; }
            public DataColumn FoundationSectionTypeColumn { get; private set; }
            public DataColumn FoundationSectionValueColumn { get; private set; }
            public DataColumn FoundationCategoryColumn { get; private set; }
            public DataColumn ValidColumn { get; private set; }
            public DataColumn ErrorsColumn { get; private set; }
            public DataColumn SecurityRatioColumn { get; private set; }
            public DataColumn SafetyReferenceColumn { get; private set; }
            public DataColumn SafetyParameterColumn { get; private set; }
            /// <summary>
            /// Same pattern: NewRow yields a DTSectionRow through NewRowFromBuilder.
            /// </summary>
            public DTSectionRow NewDTSectionRow() { return (DTSectionRow)this.NewRow(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DTSectionRow(builder); }
            protected override Type GetRowType() { return typeof(DTSectionRow); }
        }

        public partial class DTErrorDataTable {
            /// <summary>
            /// Table "DTError". ErrorType is stored as an int and IDLayer as a string, so values
            /// put into a row must be of or convertible to those types.
            /// </summary>
            public DTErrorDataTable() : base("DTError") {
                this.IDStretchColumn = AddColumn(this, "IDStretch", typeof(int));
                this.IDSubstretchColumn = AddColumn(this, "IDSubstretch", typeof(int));
                this.TextColumn = AddColumn(this, "Text", typeof(string));
                this.IDErrorColumn = AddColumn(this, "IDError", typeof(int));
                this.ErrorTypeColumn = AddColumn(this, "ErrorType", typeof(int));
                this.IDLayerColumn = AddColumn(this, "IDLayer", typeof(string));
            }
            public DataColumn IDStretchColumn { get; private set; }
            public DataColumn IDSubstretchColumn { get; private set; }
            public DataColumn TextColumn { get; private set; }
            public DataColumn IDErrorColumn { get; private set; }
            public DataColumn ErrorTypeColumn { get; private set; }
            public DataColumn IDLayerColumn { get; private set; }
            /// <summary>
            /// Returns a detached DTErrorRow; it joins the table only through Rows.Add.
            /// </summary>
            public DTErrorRow NewDTErrorRow() { return (DTErrorRow)this.NewRow(); }
            /// <summary>
            /// A public GetEnumerator lets foreach run directly over the table, yielding the rows
            /// in Rows order. The items are typed object, so writing foreach (DTErrorRow r in
            /// table) casts each one.
            /// </summary>
            public IEnumerator GetEnumerator() { return this.Rows.GetEnumerator(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DTErrorRow(builder); }
            protected override Type GetRowType() { return typeof(DTErrorRow); }
        }

        /// <summary>
        /// Table "DTStressSimple" with eleven columns that allow DBNull. Unlike the tables above,
        /// it has no NewXRow helper, so rows come from NewRow and must be cast by the caller.
        /// </summary>
        public class DTStressSimpleDataTable : DataTable {
            public DTStressSimpleDataTable() : base("DTStressSimple") {
                // ModelName, Layer and Side are the first three columns of both stress tables,
                // with the same names and types.
                this.ModelNameColumn = AddColumn(this, "ModelName", typeof(string));
                this.LayerColumn = AddColumn(this, "Layer", typeof(int));
                this.SideColumn = AddColumn(this, "Side", typeof(string));
                this.YoungColumn = AddColumn(this, "Young", typeof(double));
                this.PoissonColumn = AddColumn(this, "Poisson", typeof(double));
                this.ThickColumn = AddColumn(this, "Thick", typeof(double));
                this.DepthColumn = AddColumn(this, "Depth", typeof(double));
                this.TangentialStrainColumn = AddColumn(this, "TangentialStrain", typeof(double));
                this.VerticalStrainColumn = AddColumn(this, "VerticalStrain", typeof(double));
                this.TangentialStressColumn = AddColumn(this, "TangentialStress", typeof(double));
                this.VerticalStressColumn = AddColumn(this, "VerticalStress", typeof(double));
            }
            public DataColumn ModelNameColumn { get; private set; }
            public DataColumn LayerColumn { get; private set; }
            public DataColumn SideColumn { get; private set; }
            public DataColumn YoungColumn { get; private set; }
            public DataColumn PoissonColumn { get; private set; }
            public DataColumn ThickColumn { get; private set; }
            public DataColumn DepthColumn { get; private set; }
            public DataColumn TangentialStrainColumn { get; private set; }
            public DataColumn VerticalStrainColumn { get; private set; }
            public DataColumn TangentialStressColumn { get; private set; }
            public DataColumn VerticalStressColumn { get; private set; }
            /// <summary>
            /// Because of this override, NewRow on this table returns DTStressSimpleRow instances.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DTStressSimpleRow(builder); }
            protected override Type GetRowType() { return typeof(DTStressSimpleRow); }
        }

        /// <summary>
        /// Table "DTStressDouble". Its first seven columns match those of DTStressSimple in order
        /// and type. Where DTStressSimple has a single strain or stress column, this table has
        /// three, numbered 1 to 3. It also lacks a NewXRow helper.
        /// </summary>
        public class DTStressDoubleDataTable : DataTable {
            public DTStressDoubleDataTable() : base("DTStressDouble") {
                this.ModelNameColumn = AddColumn(this, "ModelName", typeof(string));
                this.LayerColumn = AddColumn(this, "Layer", typeof(int));
                this.SideColumn = AddColumn(this, "Side", typeof(string));
                this.YoungColumn = AddColumn(this, "Young", typeof(double));
                this.PoissonColumn = AddColumn(this, "Poisson", typeof(double));
                this.ThickColumn = AddColumn(this, "Thick", typeof(double));
                this.DepthColumn = AddColumn(this, "Depth", typeof(double));
                // The numbered columns are independent doubles; nothing requires all three of a
                // set to be filled together.
                this.TangentialStrain1Column = AddColumn(this, "TangentialStrain1", typeof(double));
                this.TangentialStrain2Column = AddColumn(this, "TangentialStrain2", typeof(double));
                this.TangentialStrain3Column = AddColumn(this, "TangentialStrain3", typeof(double));
                this.VerticalStrain1Column = AddColumn(this, "VerticalStrain1", typeof(double));
                this.VerticalStrain2Column = AddColumn(this, "VerticalStrain2", typeof(double));
                this.VerticalStrain3Column = AddColumn(this, "VerticalStrain3", typeof(double));
                this.TangentialStress1Column = AddColumn(this, "TangentialStress1", typeof(double));
                this.TangentialStress2Column = AddColumn(this, "TangentialStress2", typeof(double));
                this.TangentialStress3Column = AddColumn(this, "TangentialStress3", typeof(double));
                this.VerticalStress1Column = AddColumn(this, "VerticalStress1", typeof(double));
                this.VerticalStress2Column = AddColumn(this, "VerticalStress2", typeof(double));
                this.VerticalStress3Column = AddColumn(this, "VerticalStress3", typeof(double));
            }
            public DataColumn ModelNameColumn { get; private set; }
            public DataColumn LayerColumn { get; private set; }
            public DataColumn SideColumn { get; private set; }
            public DataColumn YoungColumn { get; private set; }
            public DataColumn PoissonColumn { get; private set; }
            public DataColumn ThickColumn { get; private set; }
            public DataColumn DepthColumn { get; private set; }
            public DataColumn TangentialStrain1Column { get; private set; }
            public DataColumn TangentialStrain2Column { get; private set; }
            public DataColumn TangentialStrain3Column { get; private set; }
            public DataColumn VerticalStrain1Column { get; private set; }
            public DataColumn VerticalStrain2Column { get; private set; }
            public DataColumn VerticalStrain3Column { get; private set; }
            public DataColumn TangentialStress1Column { get; private set; }
            public DataColumn TangentialStress2Column { get; private set; }
            public DataColumn TangentialStress3Column { get; private set; }
            public DataColumn VerticalStress1Column { get; private set; }
            public DataColumn VerticalStress2Column { get; private set; }
            public DataColumn VerticalStress3Column { get; private set; }
            /// <summary>
            /// NewRow on this table therefore returns DTStressDoubleRow instances.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DTStressDoubleRow(builder); }
            protected override Type GetRowType() { return typeof(DTStressDoubleRow); }
        }

        /// <summary>
        /// Row of DTProject. Each property reads through GetValue and writes straight through the
        /// indexer. A getter therefore throws on DBNull, while a setter stores any value the column
        /// can convert to its type and throws ArgumentException otherwise.
        /// </summary>
        public class DTProjectRow : DataRow {
            /// <summary>
            /// Cached once in the constructor, so the accessors reach their DataColumn without
            /// casting Table on each call.
            /// </summary>
            private DTProjectDataTable tableDTProject;
            /// <summary>
            /// Internal, so rows can only be made inside this assembly, here through the table's
            /// NewRowFromBuilder. The base constructor binds the row to its table first, which is
            /// why Table can already be cast here.
            /// </summary>
            internal DTProjectRow(DataRowBuilder rb) : base(rb) { this.tableDTProject = (DTProjectDataTable)this.Table; }
            public string Name { get { return GetValue<string>(this, this.tableDTProject.NameColumn); } set { this[this.tableDTProject.NameColumn] = value; } }
            public string Reference { get { return GetValue<string>(this, this.tableDTProject.ReferenceColumn); } set { this[this.tableDTProject.ReferenceColumn] = value; } }
            public string Path { get { return GetValue<string>(this, this.tableDTProject.PathColumn); } set { this[this.tableDTProject.PathColumn] = value; } }
            public string Author { get { return GetValue<string>(this, this.tableDTProject.AuthorColumn); } set { this[this.tableDTProject.AuthorColumn] = value; } }
            /// <summary>
            /// Date is a value type, so an unset Date cannot come back as null; the getter throws
            /// StrongTypingException instead.
            /// </summary>
            public DateTime Date { get { return GetValue<DateTime>(this, this.tableDTProject.DateColumn); } set { this[this.tableDTProject.DateColumn] = value; } }
            public string Notes { get { return GetValue<string>(this, this.tableDTProject.NotesColumn); } set { this[this.tableDTProject.NotesColumn] = value; } }
        }

        public partial class DTStretchRow {
            /// <summary>
            /// These accessors follow the DTProjectRow pattern, using tableDTStretch, the DTStretch
            /// table the row belongs to.
            /// </summary>
            public string PluviometricZone { get { return GetValue<string>(this, this.tableDTStretch.PluviometricZoneColumn); } set { this[this.tableDTStretch.PluviometricZoneColumn] = value; } }
            /// <summary>
            /// A bool getter on a DBNull cell throws rather than reporting false, so a row whose
            /// flag may be unset needs an IsNull check first.
            /// </summary>
            public bool SlopePlus5percent { get { return GetValue<bool>(this, this.tableDTStretch.SlopePlus5percentColumn); } set { this[this.tableDTStretch.SlopePlus5percentColumn] = value; } }
            public string TrafficCategory { get { return GetValue<string>(this, this.tableDTStretch.TrafficCategoryColumn); } set { this[this.tableDTStretch.TrafficCategoryColumn] = value; } }
            /// <summary>
            /// Read as long to match the Int64 column; unboxing to any other numeric type would
            /// throw.
            /// </summary>
            public long CalculationAxes { get { return GetValue<long>(this, this.tableDTStretch.CalculationAxesColumn); } set { this[this.tableDTStretch.CalculationAxesColumn] = value; } }
            public string Errors { get { return GetValue<string>(this, this.tableDTStretch.ErrorsColumn); } set { this[this.tableDTStretch.ErrorsColumn] = value; } }
        }

        /// <summary>
        /// Row of DTSubstretch, with the same read and write pattern as DTProjectRow.
        /// </summary>
        public class DTSubstretchRow : DataRow {
            private DTSubstretchDataTable tableDTSubstretch;
            /// <summary>
            /// Same cast of the owning table as in DTProjectRow, done once per row.
            /// </summary>
            internal DTSubstretchRow(DataRowBuilder rb) : base(rb) { this.tableDTSubstretch = (DTSubstretchDataTable)this.Table; }
            /// <summary>
            /// This IDStretch column allows DBNull, so the getter throws if the row was added
            /// without it.
            /// </summary>
            public int IDStretch { get { return GetValue<int>(this, this.tableDTSubstretch.IDStretchColumn); } set { this[this.tableDTSubstretch.IDStretchColumn] = value; } }
            public int IDSubstretch { get { return GetValue<int>(this, this.tableDTSubstretch.IDSubstretchColumn); } set { this[this.tableDTSubstretch.IDSubstretchColumn] = value; } }
            public string PKStart { get { return GetValue<string>(this, this.tableDTSubstretch.PKStartColumn); } set { this[this.tableDTSubstretch.PKStartColumn] = value; } }
            public string PKEnd { get { return GetValue<string>(this, this.tableDTSubstretch.PKEndColumn); } set { this[this.tableDTSubstretch.PKEndColumn] = value; } }
            public string Notes { get { return GetValue<string>(this, this.tableDTSubstretch.NotesColumn); } set { this[this.tableDTSubstretch.NotesColumn] = value; } }
            public string SectionType { get { return GetValue<string>(this, this.tableDTSubstretch.SectionTypeColumn); } set { this[this.tableDTSubstretch.SectionTypeColumn] = value; } }
            public string Errors { get { return GetValue<string>(this, this.tableDTSubstretch.ErrorsColumn); } set { this[this.tableDTSubstretch.ErrorsColumn] = value; } }
        }

        public partial class DTSectionRow {
            /// <summary>
            /// Holds the owning DTSection table, cast once when the row is created, for every
            /// accessor below.
            /// </summary>
            private DTSectionDataTable tableDTSection;
            internal DTSectionRow(DataRowBuilder rb) : base(rb) { this.tableDTSection = (DTSectionDataTable)this.Table; }
            public int IDStretch { get { return GetValue<int>(this, this.tableDTSection.IDStretchColumn); } set { this[this.tableDTSection.IDStretchColumn] = value; } }
            public int IDSubstretch { get { return GetValue<int>(this, this.tableDTSection.IDSubstretchColumn); } set { this[this.tableDTSection.IDSubstretchColumn] = value; } }
            /// <summary>
            /// Order, like the other int columns, throws on DBNull rather than giving 0.
            /// </summary>
            public int Order { get { return GetValue<int>(this, this.tableDTSection.OrderColumn); } set { this[this.tableDTSection.OrderColumn] = value; } }
            public string MaterialName { get { return GetValue<string>(this, this.tableDTSection.MaterialNameColumn); } set { this[this.tableDTSection.MaterialNameColumn] = value; } }
            public string MaterialShortName { get { return GetValue<string>(this, this.tableDTSection.MaterialShortNameColumn); } set { this[this.tableDTSection.MaterialShortNameColumn] = value; } }
            /// <summary>
            /// Read as double to match the column type; a thickness stored from an int is converted
            /// to double by the setter's column conversion.
            /// </summary>
            public double Thickness { get { return GetValue<double>(this, this.tableDTSection.ThicknessColumn); } set { this[this.tableDTSection.ThicknessColumn] = value; } }
            public string Color { get { return GetValue<string>(this, this.tableDTSection.ColorColumn); } set { this[this.tableDTSection.ColorColumn] = value; } }
            public string LayerZone { get { return GetValue<string>(this, this.tableDTSection.LayerZoneColumn); } set { this[this.tableDTSection.LayerZoneColumn] = value; } }
            public double CBR { get { return GetValue<double>(this, this.tableDTSection.CBRColumn); } set { this[this.tableDTSection.CBRColumn] = value; } }
            /// <summary>
            /// Same DBNull rule as the other bool columns: an unset GroundLevel throws rather than
            /// reading as false.
            /// </summary>
            public bool GroundLevel { get { return GetValue<bool>(this, this.tableDTSection.GroundLevelColumn); } set { this[this.tableDTSection.GroundLevelColumn] = value; } }
            public string PKStartStretch { get { return GetValue<string>(this, this.tableDTSection.PKStartStretchColumn); } set { this[this.tableDTSection.PKStartStretchColumn] = value; } }
            public string PKEndStretch { get { return GetValue<string>(this, this.tableDTSection.PKEndStretchColumn); } set { this[this.tableDTSection.PKEndStretchColumn] = value; } }
            public string PKStartSubstretch { get { return GetValue<string>(this, this.tableDTSection.PKStartSubstretchColumn); } set { this[this.tableDTSection.PKStartSubstretchColumn] = value; } }
            public string PKEndSubstretch { get { return GetValue<string>(this, this.tableDTSection.PKEndSubstretchColumn); } set { this[this.tableDTSection.PKEndSubstretchColumn] = value; } }
            public string FoundationSectionType { get { return GetValue<string>(this, this.tableDTSection.FoundationSectionTypeColumn); } set { this[this.tableDTSection.FoundationSectionTypeColumn] = value; } }
            public int FoundationSectionValue { get { return GetValue<int>(this, this.tableDTSection.FoundationSectionValueColumn); } set { this[this.tableDTSection.FoundationSectionValueColumn] = value; } }
            public int FoundationCategory { get { return GetValue<int>(this, this.tableDTSection.FoundationCategoryColumn); } set { this[this.tableDTSection.FoundationCategoryColumn] = value; } }
            public bool Valid { get { return GetValue<bool>(this, this.tableDTSection.ValidColumn); } set { this[this.tableDTSection.ValidColumn] = value; } }
            public string Errors { get { return GetValue<string>(this, this.tableDTSection.ErrorsColumn); } set { this[this.tableDTSection.ErrorsColumn] = value; } }
            public double SecurityRatio { get { return GetValue<double>(this, this.tableDTSection.SecurityRatioColumn); } set { this[this.tableDTSection.SecurityRatioColumn] = value; } }
            public string SafetyReference { get { return GetValue<string>(this, this.tableDTSection.SafetyReferenceColumn); } set { this[this.tableDTSection.SafetyReferenceColumn] = value; } }
            /// <summary>
            /// DTSectionRow exposes all 22 DTSection columns, in the table's column order.
            /// </summary>
            public string SafetyParameter { get { return GetValue<string>(this, this.tableDTSection.SafetyParameterColumn); } set { this[this.tableDTSection.SafetyParameterColumn] = value; } }
        }
    }
}
