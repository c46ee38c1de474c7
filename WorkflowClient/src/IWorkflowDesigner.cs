namespace WorkflowClient.WorkflowDesignerReferences
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MessageType", Namespace="http://schemas.datacontract.org/2004/07/")]
    [System.FlagsAttribute()]
    public enum MessageType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Infomation = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Email = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SMS = 8,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TimeUnit", Namespace="http://schemas.datacontract.org/2004/07/PELRILOR.Workflows")]
    public enum TimeUnit : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Month = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Week = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Day = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Hour = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Minute = 4,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WorkflowDesignerReferences.IWorkflowDesigner")]
    public interface IWorkflowDesigner
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowDesigner/SaveDesignerInfo", ReplyAction="http://tempuri.org/IWorkflowDesigner/SaveDesignerInfoResponse")]
        void SaveDesignerInfo(WorkflowForms form);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowDesigner/SaveDesigner", ReplyAction="http://tempuri.org/IWorkflowDesigner/SaveDesignerResponse")]
        void SaveDesigner(System.Guid formId, string xamlStr, string designerStr);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowDesigner/SaveConfigure", ReplyAction="http://tempuri.org/IWorkflowDesigner/SaveConfigureResponse")]
        void SaveConfigure(System.Guid formId, string activityName, Configure configure);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowDesigner/SaveConfigures", ReplyAction="http://tempuri.org/IWorkflowDesigner/SaveConfiguresResponse")]
        void SaveConfigures(System.Guid formId, System.Collections.Generic.List<WorkflowConfigers> configures);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowDesigner/getConfiguer", ReplyAction="http://tempuri.org/IWorkflowDesigner/getConfiguerResponse")]
        Configure getConfiguer(System.Guid formId, string stateActicityName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowDesigner/getFirstConfiguer", ReplyAction="http://tempuri.org/IWorkflowDesigner/getFirstConfiguerResponse")]
        Configure getFirstConfiguer(System.Guid formId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowDesigner/getWorkflowConfigures", ReplyAction="http://tempuri.org/IWorkflowDesigner/getWorkflowConfiguresResponse")]
        System.Collections.Generic.List<WorkflowConfigers> getWorkflowConfigures(System.Guid formId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowDesigner/GetWorkflowForm", ReplyAction="http://tempuri.org/IWorkflowDesigner/GetWorkflowFormResponse")]
        WorkflowForms GetWorkflowForm(System.Guid formId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowDesigner/GetWorkflowXaml", ReplyAction="http://tempuri.org/IWorkflowDesigner/GetWorkflowXamlResponse")]
        string GetWorkflowXaml(System.Guid formId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowDesigner/GetWorkflowDesignes", ReplyAction="http://tempuri.org/IWorkflowDesigner/GetWorkflowDesignesResponse")]
        string GetWorkflowDesignes(System.Guid formId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowDesigner/DeleteDesigner", ReplyAction="http://tempuri.org/IWorkflowDesigner/DeleteDesignerResponse")]
        void DeleteDesigner(System.Guid formId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IWorkflowDesigner/hasWorkflow", ReplyAction = "http://tempuri.org/IWorkflowDesigner/hasWorkflowResponse")]
        bool hasWorkflow(System.Guid formId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowDesigner/TestConnect", ReplyAction="http://tempuri.org/IWorkflowDesigner/TestConnectResponse")]
        bool TestConnect();
    }
}
