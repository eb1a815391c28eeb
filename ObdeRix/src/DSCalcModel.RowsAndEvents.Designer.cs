namespace ObdeRix {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DSCalcModel : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class DTSectionRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsPKEndStretchNull() {
                return this.IsNull(this.tableDTSection.PKEndStretchColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetPKEndStretchNull() {
                this[this.tableDTSection.PKEndStretchColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsPKStartSubstretchNull() {
                return this.IsNull(this.tableDTSection.PKStartSubstretchColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetPKStartSubstretchNull() {
                this[this.tableDTSection.PKStartSubstretchColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsPKEndSubstretchNull() {
                return this.IsNull(this.tableDTSection.PKEndSubstretchColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetPKEndSubstretchNull() {
                this[this.tableDTSection.PKEndSubstretchColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsFoundationSectionTypeNull() {
                return this.IsNull(this.tableDTSection.FoundationSectionTypeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetFoundationSectionTypeNull() {
                this[this.tableDTSection.FoundationSectionTypeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsFoundationSectionValueNull() {
                return this.IsNull(this.tableDTSection.FoundationSectionValueColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetFoundationSectionValueNull() {
                this[this.tableDTSection.FoundationSectionValueColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsFoundationCategoryNull() {
                return this.IsNull(this.tableDTSection.FoundationCategoryColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetFoundationCategoryNull() {
                this[this.tableDTSection.FoundationCategoryColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsValidNull() {
                return this.IsNull(this.tableDTSection.ValidColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetValidNull() {
                this[this.tableDTSection.ValidColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsErrorsNull() {
                return this.IsNull(this.tableDTSection.ErrorsColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetErrorsNull() {
                this[this.tableDTSection.ErrorsColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsSecurityRatioNull() {
                return this.IsNull(this.tableDTSection.SecurityRatioColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetSecurityRatioNull() {
                this[this.tableDTSection.SecurityRatioColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsSafetyReferenceNull() {
                return this.IsNull(this.tableDTSection.SafetyReferenceColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetSafetyReferenceNull() {
                this[this.tableDTSection.SafetyReferenceColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsSafetyParameterNull() {
                return this.IsNull(this.tableDTSection.SafetyParameterColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetSafetyParameterNull() {
                this[this.tableDTSection.SafetyParameterColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DTErrorRow : global::System.Data.DataRow {
            private DTErrorDataTable tableDTError;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal DTErrorRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDTError = ((DTErrorDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int IDStretch {
                get {
                    try {
                        return ((int)(this[this.tableDTError.IDStretchColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDStretch\' in table \'DTError\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTError.IDStretchColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int IDSubstretch {
                get {
                    try {
                        return ((int)(this[this.tableDTError.IDSubstretchColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDSubstretch\' in table \'DTError\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTError.IDSubstretchColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string Text {
                get {
                    try {
                        return ((string)(this[this.tableDTError.TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Text\' in table \'DTError\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTError.TextColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int IDError {
                get {
                    try {
                        return ((int)(this[this.tableDTError.IDErrorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDError\' in table \'DTError\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTError.IDErrorColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int ErrorType {
                get {
                    try {
                        return ((int)(this[this.tableDTError.ErrorTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ErrorType\' in table \'DTError\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTError.ErrorTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string IDLayer {
                get {
                    try {
                        return ((string)(this[this.tableDTError.IDLayerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDLayer\' in table \'DTError\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDTError.IDLayerColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsIDStretchNull() {
                return this.IsNull(this.tableDTError.IDStretchColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetIDStretchNull() {
                this[this.tableDTError.IDStretchColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsIDSubstretchNull() {
                return this.IsNull(this.tableDTError.IDSubstretchColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetIDSubstretchNull() {
                this[this.tableDTError.IDSubstretchColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsTextNull() {
                return this.IsNull(this.tableDTError.TextColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetTextNull() {
                this[this.tableDTError.TextColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsIDErrorNull() {
                return this.IsNull(this.tableDTError.IDErrorColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetIDErrorNull() {
                this[this.tableDTError.IDErrorColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsErrorTypeNull() {
                return this.IsNull(this.tableDTError.ErrorTypeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetErrorTypeNull() {
                this[this.tableDTError.ErrorTypeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsIDLayerNull() {
                return this.IsNull(this.tableDTError.IDLayerColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetIDLayerNull() {
                this[this.tableDTError.IDLayerColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DTSectionRowChangeEvent : global::System.EventArgs {
            
            private DTSectionRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DTSectionRowChangeEvent(DTSectionRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DTSectionRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DTStressSimpleRowChangeEvent : global::System.EventArgs {
            
            private DTStressSimpleRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DTStressSimpleRowChangeEvent(DTStressSimpleRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DTStressSimpleRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DTStressDoubleRowChangeEvent : global::System.EventArgs {
            
            private DTStressDoubleRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DTStressDoubleRowChangeEvent(DTStressDoubleRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DTStressDoubleRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DTStretchRowChangeEvent : global::System.EventArgs {
            
            private DTStretchRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DTStretchRowChangeEvent(DTStretchRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DTStretchRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DTSubstretchRowChangeEvent : global::System.EventArgs {
            
            private DTSubstretchRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DTSubstretchRowChangeEvent(DTSubstretchRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DTSubstretchRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DTProjectRowChangeEvent : global::System.EventArgs {
            
            private DTProjectRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DTProjectRowChangeEvent(DTProjectRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DTProjectRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DTErrorRowChangeEvent : global::System.EventArgs {
            
            private DTErrorRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DTErrorRowChangeEvent(DTErrorRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public DTErrorRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public delegate void DTErrorRowChangeEventHandler(object sender, DTErrorRowChangeEvent e);

        public delegate void DTProjectRowChangeEventHandler(object sender, DTProjectRowChangeEvent e);

        public delegate void DTSectionRowChangeEventHandler(object sender, DTSectionRowChangeEvent e);

        public delegate void DTStressDoubleRowChangeEventHandler(object sender, DTStressDoubleRowChangeEvent e);

        public delegate void DTStressSimpleRowChangeEventHandler(object sender, DTStressSimpleRowChangeEvent e);

        public delegate void DTStretchRowChangeEventHandler(object sender, DTStretchRowChangeEvent e);

        public delegate void DTSubstretchRowChangeEventHandler(object sender, DTSubstretchRowChangeEvent e);
    }
}
