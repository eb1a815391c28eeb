namespace ObdeRix {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DSCalcModel : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class DTErrorDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DSCalcModel ds = new DSCalcModel();
                xs.Add(ds.GetSchemaSerializable());
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DTErrorDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DTStressSimpleRow : global::System.Data.DataRow {
            
            private DTStressSimpleDataTable tableDTStressSimple;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DTStressSimpleRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDTStressSimple = ((DTStressSimpleDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModelName {
                get {
                    try {
                        return ((string)(this[this.tableDTStressSimple.ModelNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ModelName\' in table \'DTStressSimple\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStressSimple.ModelNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Layer {
                get {
                    try {
                        return ((int)(this[this.tableDTStressSimple.LayerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Layer\' in table \'DTStressSimple\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStressSimple.LayerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Side {
                get {
                    try {
                        return ((string)(this[this.tableDTStressSimple.SideColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Side\' in table \'DTStressSimple\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStressSimple.SideColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Young {
                get {
                    try {
                        return ((double)(this[this.tableDTStressSimple.YoungColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Young\' in table \'DTStressSimple\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStressSimple.YoungColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Poisson {
                get {
                    try {
                        return ((double)(this[this.tableDTStressSimple.PoissonColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Poisson\' in table \'DTStressSimple\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStressSimple.PoissonColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Thick {
                get {
                    try {
                        return ((double)(this[this.tableDTStressSimple.ThickColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Thick\' in table \'DTStressSimple\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStressSimple.ThickColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Depth {
                get {
                    try {
                        return ((double)(this[this.tableDTStressSimple.DepthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Depth\' in table \'DTStressSimple\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStressSimple.DepthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TangentialStrain {
                get {
                    try {
                        return ((double)(this[this.tableDTStressSimple.TangentialStrainColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TangentialStrain\' in table \'DTStressSimple\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStressSimple.TangentialStrainColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double VerticalStrain {
                get {
                    try {
                        return ((double)(this[this.tableDTStressSimple.VerticalStrainColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VerticalStrain\' in table \'DTStressSimple\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStressSimple.VerticalStrainColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TangentialStress {
                get {
                    try {
                        return ((double)(this[this.tableDTStressSimple.TangentialStressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TangentialStress\' in table \'DTStressSimple\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStressSimple.TangentialStressColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double VerticalStress {
                get {
                    try {
                        return ((double)(this[this.tableDTStressSimple.VerticalStressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VerticalStress\' in table \'DTStressSimple\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStressSimple.VerticalStressColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModelNameNull() {
                return this.IsNull(this.tableDTStressSimple.ModelNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModelNameNull() {
                this[this.tableDTStressSimple.ModelNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLayerNull() {
                return this.IsNull(this.tableDTStressSimple.LayerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLayerNull() {
                this[this.tableDTStressSimple.LayerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSideNull() {
                return this.IsNull(this.tableDTStressSimple.SideColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSideNull() {
                this[this.tableDTStressSimple.SideColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsYoungNull() {
                return this.IsNull(this.tableDTStressSimple.YoungColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetYoungNull() {
                this[this.tableDTStressSimple.YoungColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPoissonNull() {
                return this.IsNull(this.tableDTStressSimple.PoissonColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPoissonNull() {
                this[this.tableDTStressSimple.PoissonColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsThickNull() {
                return this.IsNull(this.tableDTStressSimple.ThickColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetThickNull() {
                this[this.tableDTStressSimple.ThickColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDepthNull() {
                return this.IsNull(this.tableDTStressSimple.DepthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDepthNull() {
                this[this.tableDTStressSimple.DepthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTangentialStrainNull() {
                return this.IsNull(this.tableDTStressSimple.TangentialStrainColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTangentialStrainNull() {
                this[this.tableDTStressSimple.TangentialStrainColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVerticalStrainNull() {
                return this.IsNull(this.tableDTStressSimple.VerticalStrainColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVerticalStrainNull() {
                this[this.tableDTStressSimple.VerticalStrainColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTangentialStressNull() {
                return this.IsNull(this.tableDTStressSimple.TangentialStressColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTangentialStressNull() {
                this[this.tableDTStressSimple.TangentialStressColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVerticalStressNull() {
                return this.IsNull(this.tableDTStressSimple.VerticalStressColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVerticalStressNull() {
                this[this.tableDTStressSimple.VerticalStressColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DTStressDoubleRow : global::System.Data.DataRow {
            
            private DTStressDoubleDataTable tableDTStressDouble;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DTStressDoubleRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDTStressDouble = ((DTStressDoubleDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModelName {
                get {
                    try {
                        return ((string)(this[this.tableDTStressDouble.ModelNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ModelName\' in table \'DTStressDouble\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStressDouble.ModelNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Layer {
                get {
                    try {
                        return ((int)(this[this.tableDTStressDouble.LayerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Layer\' in table \'DTStressDouble\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStressDouble.LayerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Side {
                get {
                    try {
                        return ((string)(this[this.tableDTStressDouble.SideColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Side\' in table \'DTStressDouble\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStressDouble.SideColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Young {
                get {
                    try {
                        return ((double)(this[this.tableDTStressDouble.YoungColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Young\' in table \'DTStressDouble\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStressDouble.YoungColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Poisson {
                get {
                    try {
                        return ((double)(this[this.tableDTStressDouble.PoissonColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Poisson\' in table \'DTStressDouble\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStressDouble.PoissonColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Thick {
                get {
                    try {
                        return ((double)(this[this.tableDTStressDouble.ThickColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Thick\' in table \'DTStressDouble\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStressDouble.ThickColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Depth {
                get {
                    try {
                        return ((double)(this[this.tableDTStressDouble.DepthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Depth\' in table \'DTStressDouble\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStressDouble.DepthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TangentialStrain1 {
                get {
                    try {
                        return ((double)(this[this.tableDTStressDouble.TangentialStrain1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TangentialStrain1\' in table \'DTStressDouble\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStressDouble.TangentialStrain1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TangentialStrain2 {
                get {
                    try {
                        return ((double)(this[this.tableDTStressDouble.TangentialStrain2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TangentialStrain2\' in table \'DTStressDouble\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStressDouble.TangentialStrain2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TangentialStrain3 {
                get {
                    try {
                        return ((double)(this[this.tableDTStressDouble.TangentialStrain3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TangentialStrain3\' in table \'DTStressDouble\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStressDouble.TangentialStrain3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double VerticalStrain1 {
                get {
                    try {
                        return ((double)(this[this.tableDTStressDouble.VerticalStrain1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VerticalStrain1\' in table \'DTStressDouble\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStressDouble.VerticalStrain1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double VerticalStrain2 {
                get {
                    try {
                        return ((double)(this[this.tableDTStressDouble.VerticalStrain2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VerticalStrain2\' in table \'DTStressDouble\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStressDouble.VerticalStrain2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double VerticalStrain3 {
                get {
                    try {
                        return ((double)(this[this.tableDTStressDouble.VerticalStrain3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VerticalStrain3\' in table \'DTStressDouble\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStressDouble.VerticalStrain3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TangentialStress1 {
                get {
                    try {
                        return ((double)(this[this.tableDTStressDouble.TangentialStress1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TangentialStress1\' in table \'DTStressDouble\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStressDouble.TangentialStress1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TangentialStress2 {
                get {
                    try {
                        return ((double)(this[this.tableDTStressDouble.TangentialStress2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TangentialStress2\' in table \'DTStressDouble\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStressDouble.TangentialStress2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TangentialStress3 {
                get {
                    try {
                        return ((double)(this[this.tableDTStressDouble.TangentialStress3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TangentialStress3\' in table \'DTStressDouble\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStressDouble.TangentialStress3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double VerticalStress1 {
                get {
                    try {
                        return ((double)(this[this.tableDTStressDouble.VerticalStress1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VerticalStress1\' in table \'DTStressDouble\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStressDouble.VerticalStress1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double VerticalStress2 {
                get {
                    try {
                        return ((double)(this[this.tableDTStressDouble.VerticalStress2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VerticalStress2\' in table \'DTStressDouble\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStressDouble.VerticalStress2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double VerticalStress3 {
                get {
                    try {
                        return ((double)(this[this.tableDTStressDouble.VerticalStress3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VerticalStress3\' in table \'DTStressDouble\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStressDouble.VerticalStress3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModelNameNull() {
                return this.IsNull(this.tableDTStressDouble.ModelNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModelNameNull() {
                this[this.tableDTStressDouble.ModelNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLayerNull() {
                return this.IsNull(this.tableDTStressDouble.LayerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLayerNull() {
                this[this.tableDTStressDouble.LayerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSideNull() {
                return this.IsNull(this.tableDTStressDouble.SideColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSideNull() {
                this[this.tableDTStressDouble.SideColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsYoungNull() {
                return this.IsNull(this.tableDTStressDouble.YoungColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetYoungNull() {
                this[this.tableDTStressDouble.YoungColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPoissonNull() {
                return this.IsNull(this.tableDTStressDouble.PoissonColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPoissonNull() {
                this[this.tableDTStressDouble.PoissonColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsThickNull() {
                return this.IsNull(this.tableDTStressDouble.ThickColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetThickNull() {
                this[this.tableDTStressDouble.ThickColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDepthNull() {
                return this.IsNull(this.tableDTStressDouble.DepthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDepthNull() {
                this[this.tableDTStressDouble.DepthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTangentialStrain1Null() {
                return this.IsNull(this.tableDTStressDouble.TangentialStrain1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTangentialStrain1Null() {
                this[this.tableDTStressDouble.TangentialStrain1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTangentialStrain2Null() {
                return this.IsNull(this.tableDTStressDouble.TangentialStrain2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTangentialStrain2Null() {
                this[this.tableDTStressDouble.TangentialStrain2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTangentialStrain3Null() {
                return this.IsNull(this.tableDTStressDouble.TangentialStrain3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTangentialStrain3Null() {
                this[this.tableDTStressDouble.TangentialStrain3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVerticalStrain1Null() {
                return this.IsNull(this.tableDTStressDouble.VerticalStrain1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVerticalStrain1Null() {
                this[this.tableDTStressDouble.VerticalStrain1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVerticalStrain2Null() {
                return this.IsNull(this.tableDTStressDouble.VerticalStrain2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVerticalStrain2Null() {
                this[this.tableDTStressDouble.VerticalStrain2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVerticalStrain3Null() {
                return this.IsNull(this.tableDTStressDouble.VerticalStrain3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVerticalStrain3Null() {
                this[this.tableDTStressDouble.VerticalStrain3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTangentialStress1Null() {
                return this.IsNull(this.tableDTStressDouble.TangentialStress1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTangentialStress1Null() {
                this[this.tableDTStressDouble.TangentialStress1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTangentialStress2Null() {
                return this.IsNull(this.tableDTStressDouble.TangentialStress2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTangentialStress2Null() {
                this[this.tableDTStressDouble.TangentialStress2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTangentialStress3Null() {
                return this.IsNull(this.tableDTStressDouble.TangentialStress3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTangentialStress3Null() {
                this[this.tableDTStressDouble.TangentialStress3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVerticalStress1Null() {
                return this.IsNull(this.tableDTStressDouble.VerticalStress1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVerticalStress1Null() {
                this[this.tableDTStressDouble.VerticalStress1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVerticalStress2Null() {
                return this.IsNull(this.tableDTStressDouble.VerticalStress2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVerticalStress2Null() {
                this[this.tableDTStressDouble.VerticalStress2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVerticalStress3Null() {
                return this.IsNull(this.tableDTStressDouble.VerticalStress3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVerticalStress3Null() {
                this[this.tableDTStressDouble.VerticalStress3Column] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DTStretchRow : global::System.Data.DataRow {
            
            private DTStretchDataTable tableDTStretch;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DTStretchRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDTStretch = ((DTStretchDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDStretch {
                get {
                    return ((int)(this[this.tableDTStretch.IDStretchColumn]));
                }
                set {
                    this[this.tableDTStretch.IDStretchColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PKStart {
                get {
                    try {
                        return ((string)(this[this.tableDTStretch.PKStartColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PKStart\' in table \'DTStretch\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStretch.PKStartColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PKEnd {
                get {
                    try {
                        return ((string)(this[this.tableDTStretch.PKEndColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PKEnd\' in table \'DTStretch\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStretch.PKEndColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Notes {
                get {
                    try {
                        return ((string)(this[this.tableDTStretch.NotesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Notes\' in table \'DTStretch\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStretch.NotesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TrafficType {
                get {
                    try {
                        return ((int)(this[this.tableDTStretch.TrafficTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TrafficType\' in table \'DTStretch\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStretch.TrafficTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ThermalZone {
                get {
                    try {
                        return ((string)(this[this.tableDTStretch.ThermalZoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ThermalZone\' in table \'DTStretch\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTStretch.ThermalZoneColumn] = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
