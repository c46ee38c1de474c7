namespace DrameTix.SystemPlatReference
{

    using System.Runtime.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ReferSortInfo", Namespace="http://schemas.datacontract.org/2004/07/HB.Model")]
    public class ReferSortInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid FieldField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private short OrderNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ReferidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private short SortTypeField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Field {
            get {
                return this.FieldField;
            }
            set {
                if ((this.FieldField.Equals(value) != true)) {
                    this.FieldField = value;
                    this.RaisePropertyChanged("Field");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Id {
            get {
                return this.IdField;
            }
            set {
                if ((this.IdField.Equals(value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short OrderNo {
            get {
                return this.OrderNoField;
            }
            set {
                if ((this.OrderNoField.Equals(value) != true)) {
                    this.OrderNoField = value;
                    this.RaisePropertyChanged("OrderNo");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Referid {
            get {
                return this.ReferidField;
            }
            set {
                if ((this.ReferidField.Equals(value) != true)) {
                    this.ReferidField = value;
                    this.RaisePropertyChanged("Referid");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short SortType {
            get {
                return this.SortTypeField;
            }
            set {
                if ((this.SortTypeField.Equals(value) != true)) {
                    this.SortTypeField = value;
                    this.RaisePropertyChanged("SortType");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.propertyChangedField += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.propertyChangedField -= value;
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedField;
            if (handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ReferDataSchemaInfo", Namespace="http://schemas.datacontract.org/2004/07/HB.Model")]
    public class ReferDataSchemaInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid FieldidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private short OrderNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ReferidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid RtidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private short SignKeyField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Fieldid {
            get {
                return this.FieldidField;
            }
            set {
                if ((this.FieldidField.Equals(value) != true)) {
                    this.FieldidField = value;
                    this.RaisePropertyChanged("Fieldid");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Id {
            get {
                return this.IdField;
            }
            set {
                if ((this.IdField.Equals(value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short OrderNo {
            get {
                return this.OrderNoField;
            }
            set {
                if ((this.OrderNoField.Equals(value) != true)) {
                    this.OrderNoField = value;
                    this.RaisePropertyChanged("OrderNo");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Referid {
            get {
                return this.ReferidField;
            }
            set {
                if ((this.ReferidField.Equals(value) != true)) {
                    this.ReferidField = value;
                    this.RaisePropertyChanged("Referid");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Rtid {
            get {
                return this.RtidField;
            }
            set {
                if ((this.RtidField.Equals(value) != true)) {
                    this.RtidField = value;
                    this.RaisePropertyChanged("Rtid");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short SignKey {
            get {
                return this.SignKeyField;
            }
            set {
                if ((this.SignKeyField.Equals(value) != true)) {
                    this.SignKeyField = value;
                    this.RaisePropertyChanged("SignKey");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.propertyChangedField += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.propertyChangedField -= value;
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedField;
            if (handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ReferTreeInfo", Namespace="http://schemas.datacontract.org/2004/07/HB.Model")]
    public class ReferTreeInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid NumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ParentNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ReferidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid RtidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid TreeNameField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Id {
            get {
                return this.IdField;
            }
            set {
                if ((this.IdField.Equals(value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Number {
            get {
                return this.NumberField;
            }
            set {
                if ((this.NumberField.Equals(value) != true)) {
                    this.NumberField = value;
                    this.RaisePropertyChanged("Number");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ParentNumber {
            get {
                return this.ParentNumberField;
            }
            set {
                if ((this.ParentNumberField.Equals(value) != true)) {
                    this.ParentNumberField = value;
                    this.RaisePropertyChanged("ParentNumber");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Referid {
            get {
                return this.ReferidField;
            }
            set {
                if ((this.ReferidField.Equals(value) != true)) {
                    this.ReferidField = value;
                    this.RaisePropertyChanged("Referid");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Rtid {
            get {
                return this.RtidField;
            }
            set {
                if ((this.RtidField.Equals(value) != true)) {
                    this.RtidField = value;
                    this.RaisePropertyChanged("Rtid");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid TreeName {
            get {
                return this.TreeNameField;
            }
            set {
                if ((this.TreeNameField.Equals(value) != true)) {
                    this.TreeNameField = value;
                    this.RaisePropertyChanged("TreeName");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.propertyChangedField += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.propertyChangedField -= value;
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedField;
            if (handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ReferValueSetInfo", Namespace="http://schemas.datacontract.org/2004/07/HB.Model")]
    public class ReferValueSetInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private short OrderNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParentReferValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ReferIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReferValueField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short OrderNo {
            get {
                return this.OrderNoField;
            }
            set {
                if ((this.OrderNoField.Equals(value) != true)) {
                    this.OrderNoField = value;
                    this.RaisePropertyChanged("OrderNo");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ParentReferValue {
            get {
                return this.ParentReferValueField;
            }
            set {
                if ((object.ReferenceEquals(this.ParentReferValueField, value) != true)) {
                    this.ParentReferValueField = value;
                    this.RaisePropertyChanged("ParentReferValue");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ReferId {
            get {
                return this.ReferIdField;
            }
            set {
                if ((this.ReferIdField.Equals(value) != true)) {
                    this.ReferIdField = value;
                    this.RaisePropertyChanged("ReferId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ReferValue {
            get {
                return this.ReferValueField;
            }
            set {
                if ((object.ReferenceEquals(this.ReferValueField, value) != true)) {
                    this.ReferValueField = value;
                    this.RaisePropertyChanged("ReferValue");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.propertyChangedField += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.propertyChangedField -= value;
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedField;
            if (handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
