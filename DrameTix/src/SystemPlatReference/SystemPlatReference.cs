namespace DrameTix.SystemPlatReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MenuType", Namespace="http://schemas.datacontract.org/2004/07/HB.SysManager")]
    public enum MenuType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        General = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ByGuoup = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserDefine = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LeftTree = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RefDateTreePart1 = 4,
    }
    
    #region OP
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OpSignType", Namespace="http://schemas.datacontract.org/2004/07/HB.Model")]
    public enum OpSignType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Empty = -1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        等于 = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        不等于 = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        大于 = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        大于或等于 = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        小于 = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        小于或等于 = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        之前 = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        之后 = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        介于 = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        不介于 = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        开头是 = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        开头不是 = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        结尾是 = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        结尾不是 = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        包含 = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        不包含 = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        空值 = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        非空值 = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        空字符 = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        非空字符 = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        第1季度 = 100,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        第2季度 = 101,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        第3季度 = 102,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        第4季度 = 103,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        一月 = 110,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        二月 = 111,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        三月 = 112,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        四月 = 113,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        五月 = 114,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        六月 = 115,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        七月 = 116,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        八月 = 117,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        九月 = 118,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        十月 = 119,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        十一月 = 120,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        十二月 = 121,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        明天 = 130,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        今天 = 132,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        昨天 = 133,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        下周 = 134,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        本周 = 135,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        上周 = 136,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        下月 = 137,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        本月 = 138,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        上月 = 139,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        下季度 = 140,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        本季度 = 141,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        上季度 = 142,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        明年 = 143,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        今年 = 144,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        去年 = 145,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        本年度截止到现在 = 146,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        十个最大的值 = 148,
    }

    #endregion
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrganizationType", Namespace="http://schemas.datacontract.org/2004/07/HB.SysManager")]
    public enum OrganizationType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Company = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Departement = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Groups = 2,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RestrictType", Namespace="http://schemas.datacontract.org/2004/07/HB.SysManager")]
    public enum RestrictType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Self = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Superior = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AllSuperior = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Equal = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Junior = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AllJunior = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserDefine = 7,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.FlagsAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RightCategory", Namespace="http://schemas.datacontract.org/2004/07/HB.SysManager")]
    public enum RightCategory : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        System = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Person = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Organziation = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Package = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Form = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Report = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Archives = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Data = 128,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Server = 256,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Desiging = 512,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RightState", Namespace="http://schemas.datacontract.org/2004/07/HB.SysManager")]
    public enum RightState : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Nomanl = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Open = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Close = 2,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Rights", Namespace="http://schemas.datacontract.org/2004/07/HB.SysManager")]
    public enum Rights : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AllRight = 100,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemSetting = 101,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Desiging = 102,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PersonSetting = 103,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PersonView = 104,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PersonAdd = 105,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PersonModify = 106,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PersonDelete = 107,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OrganziationSetting = 108,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OrganziationRightSetting = 109,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OrganziationView = 110,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OrganziationAdd = 111,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OrganziationModify = 112,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OrganziationDelete = 113,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PackageSetting = 114,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PackageView = 115,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PackageDesign = 116,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PackageAdd = 117,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PackageDelete = 118,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PackageImport = 119,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PackageExport = 120,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PackageBackup = 121,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PackageRestore = 122,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FormSetting = 123,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FormQuery = 124,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FormAlledit = 125,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FormView = 126,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FormAdd = 127,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FormEdit = 128,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FormDelete = 129,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FormUnusable = 130,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FormReusable = 131,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FormPrint = 132,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FormExport = 133,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FormImport = 134,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReportSetting = 135,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReportView = 136,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReportPrint = 137,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReportExport = 138,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReportAdd = 139,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReportEdit = 140,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReportDelete = 141,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ArchivesSetting = 142,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ArchivesView = 143,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ArchivesPrint = 144,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ArchivesExport = 145,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ArchivesAdd = 146,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ArchivesEdit = 147,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ArchivesDelete = 148,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ArchivesImport = 149,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataSecuritySetting = 150,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataBackup = 151,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataRestore = 152,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataBackupBill = 153,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataRestoreBill = 154,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataBackupPlan = 155,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserDefineType", Namespace="http://schemas.datacontract.org/2004/07/HB.SysManager")]
    public enum UserDefineType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Self = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Assign = 1,
    }
}
