namespace WorkflowClient.WorkflowDesignerReferences {
    using System.Runtime.Serialization;
    using System;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Assembled", Namespace="http://schemas.datacontract.org/2004/07/PELRILOR.Workflows")]
    public class Assembled : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Nullable<System.Guid> _LevelField;
        
        private System.Nullable<System.Guid> _OrganizationField;
        
        private System.Nullable<System.Guid> _PostField;
        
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
        public System.Nullable<System.Guid> _Level {
            get {
                return this._LevelField;
            }
            set {
                if ((this._LevelField.Equals(value) != true)) {
                    this._LevelField = value;
                    this.RaisePropertyChanged("_Level");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.Guid> _Organization {
            get {
                return this._OrganizationField;
            }
            set {
                if ((this._OrganizationField.Equals(value) != true)) {
                    this._OrganizationField = value;
                    this.RaisePropertyChanged("_Organization");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.Guid> _Post {
            get {
                return this._PostField;
            }
            set {
                if ((this._PostField.Equals(value) != true)) {
                    this._PostField = value;
                    this.RaisePropertyChanged("_Post");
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConditionOfstring", Namespace="http://schemas.datacontract.org/2004/07/PELRILOR.ExpressionValidate")]
    public class ConditionOfstring : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string _dataField;
        
        private string _expressField;
        
        private string _keyField;
        
        private string _validatorField;
        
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
        public string _data {
            get {
                return this._dataField;
            }
            set {
                if ((object.ReferenceEquals(this._dataField, value) != true)) {
                    this._dataField = value;
                    this.RaisePropertyChanged("_data");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string _express {
            get {
                return this._expressField;
            }
            set {
                if ((object.ReferenceEquals(this._expressField, value) != true)) {
                    this._expressField = value;
                    this.RaisePropertyChanged("_express");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string _key {
            get {
                return this._keyField;
            }
            set {
                if ((object.ReferenceEquals(this._keyField, value) != true)) {
                    this._keyField = value;
                    this.RaisePropertyChanged("_key");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string _validator {
            get {
                return this._validatorField;
            }
            set {
                if ((object.ReferenceEquals(this._validatorField, value) != true)) {
                    this._validatorField = value;
                    this.RaisePropertyChanged("_validator");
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Remind", Namespace="http://schemas.datacontract.org/2004/07/PELRILOR.Workflows")]
    public class Remind : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private TimeUnit _AlternationUnitField;
        
        private TimeUnit _ForwardUnitField;
        
        private int _alternationField;
        
        private int _forwardField;
        
        private bool _withAlternateField;
        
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
        public TimeUnit _AlternationUnit {
            get {
                return this._AlternationUnitField;
            }
            set {
                if ((this._AlternationUnitField.Equals(value) != true)) {
                    this._AlternationUnitField = value;
                    this.RaisePropertyChanged("_AlternationUnit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public TimeUnit _ForwardUnit {
            get {
                return this._ForwardUnitField;
            }
            set {
                if ((this._ForwardUnitField.Equals(value) != true)) {
                    this._ForwardUnitField = value;
                    this.RaisePropertyChanged("_ForwardUnit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int _alternation {
            get {
                return this._alternationField;
            }
            set {
                if ((this._alternationField.Equals(value) != true)) {
                    this._alternationField = value;
                    this.RaisePropertyChanged("_alternation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int _forward {
            get {
                return this._forwardField;
            }
            set {
                if ((this._forwardField.Equals(value) != true)) {
                    this._forwardField = value;
                    this.RaisePropertyChanged("_forward");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool _withAlternate {
            get {
                return this._withAlternateField;
            }
            set {
                if ((this._withAlternateField.Equals(value) != true)) {
                    this._withAlternateField = value;
                    this.RaisePropertyChanged("_withAlternate");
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WorkflowDesignerClient : System.ServiceModel.ClientBase<WorkflowClient.WorkflowDesignerReferences.IWorkflowDesigner>, WorkflowClient.WorkflowDesignerReferences.IWorkflowDesigner {
        public WorkflowDesignerClient() {
        }

        public WorkflowDesignerClient(string endpointConfigurationName) : base(endpointConfigurationName) {
        }

        public WorkflowDesignerClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress) {
        }

        public WorkflowDesignerClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress) {
        }

        public WorkflowDesignerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress) {
        }

        public void SaveDesignerInfo(WorkflowClient.WorkflowDesignerReferences.WorkflowForms form) {
            base.Channel.SaveDesignerInfo(form);
        }

        public void SaveDesigner(System.Guid formId, string xamlStr, string designerStr) {
            base.Channel.SaveDesigner(formId, xamlStr, designerStr);
        }

        public void SaveConfigure(System.Guid formId, string activityName, WorkflowClient.WorkflowDesignerReferences.Configure configure) {
            base.Channel.SaveConfigure(formId, activityName, configure);
        }

        public void SaveConfigures(System.Guid formId, System.Collections.Generic.List<WorkflowClient.WorkflowDesignerReferences.WorkflowConfigers> configures) {
            base.Channel.SaveConfigures(formId, configures);
        }

        public WorkflowClient.WorkflowDesignerReferences.Configure getConfiguer(System.Guid formId, string stateActicityName) {
            return base.Channel.getConfiguer(formId, stateActicityName);
        }

        public WorkflowClient.WorkflowDesignerReferences.Configure getFirstConfiguer(System.Guid formId) {
            return base.Channel.getFirstConfiguer(formId);
        }

        public System.Collections.Generic.List<WorkflowClient.WorkflowDesignerReferences.WorkflowConfigers> getWorkflowConfigures(System.Guid formId) {
            return base.Channel.getWorkflowConfigures(formId);
        }

        public WorkflowClient.WorkflowDesignerReferences.WorkflowForms GetWorkflowForm(System.Guid formId) {
            return base.Channel.GetWorkflowForm(formId);
        }

        public string GetWorkflowXaml(System.Guid formId) {
            return base.Channel.GetWorkflowXaml(formId);
        }

        public string GetWorkflowDesignes(System.Guid formId) {
            return base.Channel.GetWorkflowDesignes(formId);
        }

        public void DeleteDesigner(System.Guid formId) {
            base.Channel.DeleteDesigner(formId);
        }

        public bool hasWorkflow(System.Guid formId) {
            return base.Channel.hasWorkflow(formId);
        }

        public bool TestConnect() {
            return base.Channel.TestConnect();
        }
    }
}
