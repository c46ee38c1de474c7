namespace DrameTix.SystemPlatReference {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientType", Namespace="http://schemas.datacontract.org/2004/07/HB.SysManager")]
    public enum ClientType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Browser = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WindowForm = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataRestrictType", Namespace="http://schemas.datacontract.org/2004/07/HB.SysManager")]
    public enum DataRestrictType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Personal = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Post = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Organization = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Level = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DropDownListType", Namespace="http://schemas.datacontract.org/2004/07/HB.Model")]
    public enum DropDownListType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OneListToTree = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TreeToOneList = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FormBaseType", Namespace="http://schemas.datacontract.org/2004/07/HB.Model")]
    public enum FormBaseType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BaseData = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TreeBaseData = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SubjectBaseData = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bill = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GeneralReport = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ComplexReport = 22,
    }
}
