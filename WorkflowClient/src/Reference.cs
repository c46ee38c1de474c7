namespace WorkflowClient.WorkflowDesignerReferences {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WorkflowForms", Namespace="http://schemas.datacontract.org/2004/07/PELRILOR.Workflows.DataModel")]
    public class WorkflowForms : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid FormIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkflowField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DesignesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<WorkflowClient.WorkflowDesignerReferences.WorkflowConfigers> WorkflowConfigersField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid FormId {
            get {
                return this.FormIdField;
            }
            set {
                if ((this.FormIdField.Equals(value) != true)) {
                    this.FormIdField = value;
                    this.RaisePropertyChanged("FormId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Workflow {
            get {
                return this.WorkflowField;
            }
            set {
                if ((object.ReferenceEquals(this.WorkflowField, value) != true)) {
                    this.WorkflowField = value;
                    this.RaisePropertyChanged("Workflow");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string Designes {
            get {
                return this.DesignesField;
            }
            set {
                if ((object.ReferenceEquals(this.DesignesField, value) != true)) {
                    this.DesignesField = value;
                    this.RaisePropertyChanged("Designes");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public System.Collections.Generic.List<WorkflowClient.WorkflowDesignerReferences.WorkflowConfigers> WorkflowConfigers {
            get {
                return this.WorkflowConfigersField;
            }
            set {
                if ((object.ReferenceEquals(this.WorkflowConfigersField, value) != true)) {
                    this.WorkflowConfigersField = value;
                    this.RaisePropertyChanged("WorkflowConfigers");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WorkflowConfigers", Namespace="http://schemas.datacontract.org/2004/07/PELRILOR.Workflows.DataModel")]
    public class WorkflowConfigers : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActivityNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid FormIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WorkflowClient.WorkflowDesignerReferences.Binary ConfigureField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActivityName {
            get {
                return this.ActivityNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ActivityNameField, value) != true)) {
                    this.ActivityNameField = value;
                    this.RaisePropertyChanged("ActivityName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid FormId {
            get {
                return this.FormIdField;
            }
            set {
                if ((this.FormIdField.Equals(value) != true)) {
                    this.FormIdField = value;
                    this.RaisePropertyChanged("FormId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public WorkflowClient.WorkflowDesignerReferences.Binary Configure {
            get {
                return this.ConfigureField;
            }
            set {
                if ((object.ReferenceEquals(this.ConfigureField, value) != true)) {
                    this.ConfigureField = value;
                    this.RaisePropertyChanged("Configure");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Binary", Namespace="http://schemas.datacontract.org/2004/07/System.Data.Linq")]
    public class Binary : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] BytesField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Bytes {
            get {
                return this.BytesField;
            }
            set {
                if ((object.ReferenceEquals(this.BytesField, value) != true)) {
                    this.BytesField = value;
                    this.RaisePropertyChanged("Bytes");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Configure", Namespace="http://schemas.datacontract.org/2004/07/PELRILOR.Workflows")]
    public class Configure : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private WorkflowClient.WorkflowDesignerReferences.Configure.ActivityType _AcitvityTypeField;
        
        private WorkflowClient.WorkflowDesignerReferences.MessageType _MessagerField;
        
        private WorkflowClient.WorkflowDesignerReferences.AssigneScheme _activitySchemeField;
        
        private System.Collections.Generic.List<PELRILOR.Common.CellRight> _cellsrightField;
        
        private System.Collections.Generic.Dictionary<System.Guid, WorkflowClient.WorkflowDesignerReferences.Conditions> _conditionPathField;
        
        private WorkflowClient.WorkflowDesignerReferences.Configure.ConfigureType _configtypeField;
        
        private string _descriptionField;
        
        private string _nameField;
        
        private string _ownerIdField;
        
        private string _shuntIdField;
        
        private System.Collections.Generic.List<PELRILOR.Common.TableReflection> _shuntReflectionField;
        
        private WorkflowClient.WorkflowDesignerReferences.TimeLimit _timeLimitField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public WorkflowClient.WorkflowDesignerReferences.Configure.ActivityType _AcitvityType {
            get {
                return this._AcitvityTypeField;
            }
            set {
                if ((this._AcitvityTypeField.Equals(value) != true)) {
                    this._AcitvityTypeField = value;
                    this.RaisePropertyChanged("_AcitvityType");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public WorkflowClient.WorkflowDesignerReferences.MessageType _Messager {
            get {
                return this._MessagerField;
            }
            set {
                if ((this._MessagerField.Equals(value) != true)) {
                    this._MessagerField = value;
                    this.RaisePropertyChanged("_Messager");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public WorkflowClient.WorkflowDesignerReferences.AssigneScheme _activityScheme {
            get {
                return this._activitySchemeField;
            }
            set {
                if ((object.ReferenceEquals(this._activitySchemeField, value) != true)) {
                    this._activitySchemeField = value;
                    this.RaisePropertyChanged("_activityScheme");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Collections.Generic.List<PELRILOR.Common.CellRight> _cellsright {
            get {
                return this._cellsrightField;
            }
            set {
                if ((object.ReferenceEquals(this._cellsrightField, value) != true)) {
                    this._cellsrightField = value;
                    this.RaisePropertyChanged("_cellsright");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Collections.Generic.Dictionary<System.Guid, WorkflowClient.WorkflowDesignerReferences.Conditions> _conditionPath {
            get {
                return this._conditionPathField;
            }
            set {
                if ((object.ReferenceEquals(this._conditionPathField, value) != true)) {
                    this._conditionPathField = value;
                    this.RaisePropertyChanged("_conditionPath");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public WorkflowClient.WorkflowDesignerReferences.Configure.ConfigureType _configtype {
            get {
                return this._configtypeField;
            }
            set {
                if ((this._configtypeField.Equals(value) != true)) {
                    this._configtypeField = value;
                    this.RaisePropertyChanged("_configtype");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string _description {
            get {
                return this._descriptionField;
            }
            set {
                if ((object.ReferenceEquals(this._descriptionField, value) != true)) {
                    this._descriptionField = value;
                    this.RaisePropertyChanged("_description");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string _name {
            get {
                return this._nameField;
            }
            set {
                if ((object.ReferenceEquals(this._nameField, value) != true)) {
                    this._nameField = value;
                    this.RaisePropertyChanged("_name");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string _ownerId {
            get {
                return this._ownerIdField;
            }
            set {
                if ((object.ReferenceEquals(this._ownerIdField, value) != true)) {
                    this._ownerIdField = value;
                    this.RaisePropertyChanged("_ownerId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string _shuntId {
            get {
                return this._shuntIdField;
            }
            set {
                if ((object.ReferenceEquals(this._shuntIdField, value) != true)) {
                    this._shuntIdField = value;
                    this.RaisePropertyChanged("_shuntId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Collections.Generic.List<PELRILOR.Common.TableReflection> _shuntReflection {
            get {
                return this._shuntReflectionField;
            }
            set {
                if ((object.ReferenceEquals(this._shuntReflectionField, value) != true)) {
                    this._shuntReflectionField = value;
                    this.RaisePropertyChanged("_shuntReflection");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public WorkflowClient.WorkflowDesignerReferences.TimeLimit _timeLimit {
            get {
                return this._timeLimitField;
            }
            set {
                if ((object.ReferenceEquals(this._timeLimitField, value) != true)) {
                    this._timeLimitField = value;
                    this.RaisePropertyChanged("_timeLimit");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
        [global::System.Runtime.Serialization.DataContractAttribute(Name="Configure.ActivityType", Namespace="http://schemas.datacontract.org/2004/07/PELRILOR.Workflows")]
        public enum ActivityType {
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            None = 0,
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            LeadUp = 1,
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            Conference = 2,
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            Subsequent = 3,
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
        [global::System.Runtime.Serialization.DataContractAttribute(Name="Configure.ConfigureType", Namespace="http://schemas.datacontract.org/2004/07/PELRILOR.Workflows")]
        public enum ConfigureType {
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            Work = 0,
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            Dispense = 1,
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AssigneScheme", Namespace="http://schemas.datacontract.org/2004/07/PELRILOR.Workflows")]
    public class AssigneScheme : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Collections.Generic.List<WorkflowClient.WorkflowDesignerReferences.Assembled> _AssembledsField;
        
        private WorkflowClient.WorkflowDesignerReferences.AssigneScheme.AssigneType _AssignTypeField;
        
        private WorkflowClient.WorkflowDesignerReferences.AssigneScheme.LevelType _PreviousLevelField;
        
        private bool _canAssigneToSelfField;
        
        private System.Collections.Generic.List<WorkflowClient.WorkflowDesignerReferences.Assembled> _groupAssembledsField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Collections.Generic.List<WorkflowClient.WorkflowDesignerReferences.Assembled> _Assembleds {
            get {
                return this._AssembledsField;
            }
            set {
                if ((object.ReferenceEquals(this._AssembledsField, value) != true)) {
                    this._AssembledsField = value;
                    this.RaisePropertyChanged("_Assembleds");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public WorkflowClient.WorkflowDesignerReferences.AssigneScheme.AssigneType _AssignType {
            get {
                return this._AssignTypeField;
            }
            set {
                if ((this._AssignTypeField.Equals(value) != true)) {
                    this._AssignTypeField = value;
                    this.RaisePropertyChanged("_AssignType");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public WorkflowClient.WorkflowDesignerReferences.AssigneScheme.LevelType _PreviousLevel {
            get {
                return this._PreviousLevelField;
            }
            set {
                if ((this._PreviousLevelField.Equals(value) != true)) {
                    this._PreviousLevelField = value;
                    this.RaisePropertyChanged("_PreviousLevel");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool _canAssigneToSelf {
            get {
                return this._canAssigneToSelfField;
            }
            set {
                if ((this._canAssigneToSelfField.Equals(value) != true)) {
                    this._canAssigneToSelfField = value;
                    this.RaisePropertyChanged("_canAssigneToSelf");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Collections.Generic.List<WorkflowClient.WorkflowDesignerReferences.Assembled> _groupAssembleds {
            get {
                return this._groupAssembledsField;
            }
            set {
                if ((object.ReferenceEquals(this._groupAssembledsField, value) != true)) {
                    this._groupAssembledsField = value;
                    this.RaisePropertyChanged("_groupAssembleds");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
        [global::System.Runtime.Serialization.DataContractAttribute(Name="AssigneScheme.AssigneType", Namespace="http://schemas.datacontract.org/2004/07/PELRILOR.Workflows")]
        public enum AssigneType {
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            Runtime = 0,
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            Initiator = 1,
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            Previous = 2,
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            PreviousMutuality = 3,
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            DeptPostLevel = 4,
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            GroupPost = 5,
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
        [global::System.Runtime.Serialization.DataContractAttribute(Name="AssigneScheme.LevelType", Namespace="http://schemas.datacontract.org/2004/07/PELRILOR.Workflows")]
        public enum LevelType {
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            Superior = 0,
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            AllSuperior = 1,
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            Equal = 2,
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            Junior = 3,
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            AllJunior = 4,
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TimeLimit", Namespace="http://schemas.datacontract.org/2004/07/PELRILOR.Workflows")]
    public class TimeLimit : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int _ZindexField;
        
        private int _ZoneField;
        
        private WorkflowClient.WorkflowDesignerReferences.TimeUnit _ZoneUnitField;
        
        private System.TimeSpan _ZtimeField;
        
        private System.DateTime _absoluteTimeField;
        
        private int _relativeTimeField;
        
        private WorkflowClient.WorkflowDesignerReferences.TimeUnit _relativeUnitField;

        private WorkflowClient.WorkflowDesignerReferences.Remind _remindField;
        
        private WorkflowClient.WorkflowDesignerReferences.TimeLimit.LimitType _typeField;
        
        private bool hasRemindField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int _Zindex {
            get {
                return this._ZindexField;
            }
            set {
                if ((this._ZindexField.Equals(value) != true)) {
                    this._ZindexField = value;
                    this.RaisePropertyChanged("_Zindex");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int _Zone {
            get {
                return this._ZoneField;
            }
            set {
                if ((this._ZoneField.Equals(value) != true)) {
                    this._ZoneField = value;
                    this.RaisePropertyChanged("_Zone");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public WorkflowClient.WorkflowDesignerReferences.TimeUnit _ZoneUnit {
            get {
                return this._ZoneUnitField;
            }
            set {
                if ((this._ZoneUnitField.Equals(value) != true)) {
                    this._ZoneUnitField = value;
                    this.RaisePropertyChanged("_ZoneUnit");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.TimeSpan _Ztime {
            get {
                return this._ZtimeField;
            }
            set {
                if ((this._ZtimeField.Equals(value) != true)) {
                    this._ZtimeField = value;
                    this.RaisePropertyChanged("_Ztime");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime _absoluteTime {
            get {
                return this._absoluteTimeField;
            }
            set {
                if ((this._absoluteTimeField.Equals(value) != true)) {
                    this._absoluteTimeField = value;
                    this.RaisePropertyChanged("_absoluteTime");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int _relativeTime {
            get {
                return this._relativeTimeField;
            }
            set {
                if ((this._relativeTimeField.Equals(value) != true)) {
                    this._relativeTimeField = value;
                    this.RaisePropertyChanged("_relativeTime");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public WorkflowClient.WorkflowDesignerReferences.TimeUnit _relativeUnit {
            get {
                return this._relativeUnitField;
            }
            set {
                if ((this._relativeUnitField.Equals(value) != true)) {
                    this._relativeUnitField = value;
                    this.RaisePropertyChanged("_relativeUnit");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public WorkflowClient.WorkflowDesignerReferences.Remind _remind {
            get {
                return this._remindField;
            }
            set {
                if ((object.ReferenceEquals(this._remindField, value) != true)) {
                    this._remindField = value;
                    this.RaisePropertyChanged("_remind");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public WorkflowClient.WorkflowDesignerReferences.TimeLimit.LimitType _type {
            get {
                return this._typeField;
            }
            set {
                if ((this._typeField.Equals(value) != true)) {
                    this._typeField = value;
                    this.RaisePropertyChanged("_type");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool hasRemind {
            get {
                return this.hasRemindField;
            }
            set {
                if ((this.hasRemindField.Equals(value) != true)) {
                    this.hasRemindField = value;
                    this.RaisePropertyChanged("hasRemind");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
        [global::System.Runtime.Serialization.DataContractAttribute(Name="TimeLimit.LimitType", Namespace="http://schemas.datacontract.org/2004/07/PELRILOR.Workflows")]
        public enum LimitType {
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            None = 0,
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            Absolute = 1,

            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            RelativeLength = 2,

            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            RelativePoint = 3,
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Conditions", Namespace="http://schemas.datacontract.org/2004/07/PELRILOR.ExpressionValidate")]
    public class Conditions : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string _DescriptionField;
        
        private string _commandNameField;
        
        private System.Guid _idField;
        
        private System.Collections.Generic.Dictionary<string, WorkflowClient.WorkflowDesignerReferences.ConditionOfstring> conditionsField;
        
        private string nameField;
        
        private System.Collections.Generic.Dictionary<string, WorkflowClient.WorkflowDesignerReferences.ConditionOfstring> validatorsField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string _Description {
            get {
                return this._DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this._DescriptionField, value) != true)) {
                    this._DescriptionField = value;
                    this.RaisePropertyChanged("_Description");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string _commandName {
            get {
                return this._commandNameField;
            }
            set {
                if ((object.ReferenceEquals(this._commandNameField, value) != true)) {
                    this._commandNameField = value;
                    this.RaisePropertyChanged("_commandName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Guid _id {
            get {
                return this._idField;
            }
            set {
                if ((this._idField.Equals(value) != true)) {
                    this._idField = value;
                    this.RaisePropertyChanged("_id");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Collections.Generic.Dictionary<string, WorkflowClient.WorkflowDesignerReferences.ConditionOfstring> conditions {
            get {
                return this.conditionsField;
            }
            set {
                if ((object.ReferenceEquals(this.conditionsField, value) != true)) {
                    this.conditionsField = value;
                    this.RaisePropertyChanged("conditions");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                if ((object.ReferenceEquals(this.nameField, value) != true)) {
                    this.nameField = value;
                    this.RaisePropertyChanged("name");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Collections.Generic.Dictionary<string, WorkflowClient.WorkflowDesignerReferences.ConditionOfstring> validators {
            get {
                return this.validatorsField;
            }
            set {
                if ((object.ReferenceEquals(this.validatorsField, value) != true)) {
                    this.validatorsField = value;
                    this.RaisePropertyChanged("validators");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
