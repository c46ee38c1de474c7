using System;
using System.Collections.Generic;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;

namespace DrameTix.SystemPlatReference
{
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SystemPlatServiceClient : System.ServiceModel.ClientBase<ISystemPlatService>, ISystemPlatService
    {
        public static SystemPlatServiceClient Create()
        {
            return new SystemPlatServiceClient("WSHttpBinding_ISystemPlatService");
        }

        public SystemPlatServiceClient()
        {
        }

        public SystemPlatServiceClient(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        public SystemPlatServiceClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public SystemPlatServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public SystemPlatServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public void SavePersons(List<PersonInfo> data)
        {
            Channel.SavePersons(data);
        }

        public void AddPersons(List<PersonInfo> data)
        {
            Channel.AddPersons(data);
        }

        public void UpdatePersons(List<PersonInfo> data)
        {
            Channel.UpdatePersons(data);
        }

        public void RemovePersons(List<PersonInfo> data)
        {
            Channel.RemovePersons(data);
        }

        public PersonInfo getUserById(Guid id)
        {
            return Channel.getUserById(id);
        }

        public List<PersonInfo> getAllUser()
        {
            return Channel.getAllUser();
        }

        public List<PostInfo> getUserPosts(PersonInfo person)
        {
            return Channel.getUserPosts(person);
        }

        public OrganizationInfo getUserPrimOrganization(PersonInfo person)
        {
            return Channel.getUserPrimOrganization(person);
        }

        public List<OrganizationInfo> getUserPostOrganization(PersonInfo person)
        {
            return Channel.getUserPostOrganization(person);
        }

        public List<GroupInfo> getUserBelongGroup(PersonInfo person)
        {
            return Channel.getUserBelongGroup(person);
        }

        public void AddUserPosts(PersonInfo person, List<PostInfo> data)
        {
            Channel.AddUserPosts(person, data);
        }

        public void RemoveUserPosts(PersonInfo person, List<PostInfo> data)
        {
            Channel.RemoveUserPosts(person, data);
        }

        public bool hasLoginId(string loginId)
        {
            return Channel.hasLoginId(loginId);
        }

        public void SaveOrganizations(List<OrganizationInfo> data)
        {
            Channel.SaveOrganizations(data);
        }

        public void AddOrganizations(List<OrganizationInfo> data)
        {
            Channel.AddOrganizations(data);
        }

        public void UpdateOrganizations(List<OrganizationInfo> data)
        {
            Channel.UpdateOrganizations(data);
        }

        public void RemoveOrganizations(List<OrganizationInfo> data)
        {
            Channel.RemoveOrganizations(data);
        }

        public OrganizationInfo getOrganizationById(OrganizationType type, Guid id)
        {
            return Channel.getOrganizationById(type, id);
        }

        public List<OrganizationInfo> getAllOrganization(OrganizationType type)
        {
            return Channel.getAllOrganization(type);
        }

        public CompanyInfo getCompanyInfo()
        {
            return Channel.getCompanyInfo();
        }

        public List<PostInfo> getOrganizationPosts(OrganizationInfo info)
        {
            return Channel.getOrganizationPosts(info);
        }

        public List<PostInfo> getBelongOrganizationPosts(OrganizationInfo info)
        {
            return Channel.getBelongOrganizationPosts(info);
        }

        public List<PersonInfo> getOrganizationPersons(OrganizationInfo info)
        {
            return Channel.getOrganizationPersons(info);
        }

        public List<PersonInfo> getBelongOrganizationPersons(OrganizationInfo info)
        {
            return Channel.getBelongOrganizationPersons(info);
        }

        public OrganizationInfo CreateOrgRoot()
        {
            return Channel.CreateOrgRoot();
        }

        public OrganizationInfo CreateOneOrgRoot(OrganizationInfo info)
        {
            return Channel.CreateOneOrgRoot(info);
        }

        public List<OrganizationInfo> getOrgChilds(OrganizationInfo info)
        {
            return Channel.getOrgChilds(info);
        }

        public List<OrganizationInfo> getOrgBelongChilds(OrganizationInfo info)
        {
            return Channel.getOrgBelongChilds(info);
        }

        public void AddOrgPersons(OrganizationInfo info, List<PersonInfo> data)
        {
            Channel.AddOrgPersons(info, data);
        }

        public void RemoveOrgPersons(OrganizationInfo info, List<PersonInfo> data)
        {
            Channel.RemoveOrgPersons(info, data);
        }

        public void SavePosts(List<PostInfo> data)
        {
            Channel.SavePosts(data);
        }

        public void AddPosts(List<PostInfo> data)
        {
            Channel.AddPosts(data);
        }

        public void UpdatePosts(List<PostInfo> data)
        {
            Channel.UpdatePosts(data);
        }

        public void RemovePosts(List<PostInfo> data)
        {
            Channel.RemovePosts(data);
        }

        public PostInfo getPostById(Guid id)
        {
            return Channel.getPostById(id);
        }

        public List<PostInfo> getAllPost()
        {
            return Channel.getAllPost();
        }

        public PostInfo CreatePostRoot()
        {
            return Channel.CreatePostRoot();
        }

        public PostInfo CreateOnePostRoot(PostInfo info)
        {
            return Channel.CreateOnePostRoot(info);
        }

        public List<PostInfo> getPostChilds(PostInfo info)
        {
            return Channel.getPostChilds(info);
        }

        public List<PostInfo> getPostBelongChilds(PostInfo info)
        {
            return Channel.getPostBelongChilds(info);
        }

        public List<PostInfo> GetSameLevelPost(Guid levelId)
        {
            return Channel.GetSameLevelPost(levelId);
        }

        public List<PostInfo> GetTopLevelPost(List<PostInfo> posts)
        {
            return Channel.GetTopLevelPost(posts);
        }

        public List<PersonInfo> getPostPersons(PostInfo info)
        {
            return Channel.getPostPersons(info);
        }

        public void AddPostPersons(PostInfo post, List<PersonInfo> data)
        {
            Channel.AddPostPersons(post, data);
        }

        public void RemovePostPersons(PostInfo post, List<PersonInfo> data)
        {
            Channel.RemovePostPersons(post, data);
        }

        public void SaveLevels(List<LevelInfo> data)
        {
            Channel.SaveLevels(data);
        }

        public void AddLevels(List<LevelInfo> data)
        {
            Channel.AddLevels(data);
        }

        public void UpdateLevels(List<LevelInfo> data)
        {
            Channel.UpdateLevels(data);
        }

        public void RemoveLevels(List<LevelInfo> data)
        {
            Channel.RemoveLevels(data);
        }

        public LevelInfo getLevelById(Guid id)
        {
            return Channel.getLevelById(id);
        }

        public List<LevelInfo> getAllLevel()
        {
            return Channel.getAllLevel();
        }

        public void SaveMenus(DataRestrictType ownerType, Guid ownerId, UserDefineType type, List<MenuInfo> data)
        {
            Channel.SaveMenus(ownerType, ownerId, type, data);
        }

        public void AddMenus(DataRestrictType ownerType, Guid ownerId, UserDefineType type, List<MenuInfo> data)
        {
            Channel.AddMenus(ownerType, ownerId, type, data);
        }

        public void UpdateMenus(DataRestrictType ownerType, Guid ownerId, UserDefineType type, List<MenuInfo> data)
        {
            Channel.UpdateMenus(ownerType, ownerId, type, data);
        }

        public void RemoveMenus(DataRestrictType ownerType, Guid ownerId, UserDefineType type, List<MenuInfo> data)
        {
            Channel.RemoveMenus(ownerType, ownerId, type, data);
        }

        public void SaveUOneMenu(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root, List<MenuInfo> data)
        {
            Channel.SaveUOneMenu(ownerType, ownerId, type, root, data);
        }

        public void AddUOneMenu(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root, List<MenuInfo> data)
        {
            Channel.AddUOneMenu(ownerType, ownerId, type, root, data);
        }

        public void UpdateUOneMenu(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root, List<MenuInfo> data)
        {
            Channel.UpdateUOneMenu(ownerType, ownerId, type, root, data);
        }

        public void RemoveUOneMenu(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root, List<MenuInfo> data)
        {
            Channel.RemoveUOneMenu(ownerType, ownerId, type, root, data);
        }

        public MenuInfo getUserDefineMenuById(Guid menuId)
        {
            return Channel.getUserDefineMenuById(menuId);
        }

        public MenuInfo getMenuById(MenuType type, Guid id)
        {
            return Channel.getMenuById(type, id);
        }

        public List<MenuInfo> getAllMenu(MenuType type)
        {
            return Channel.getAllMenu(type);
        }

        public List<MenuInfo> getAllUserDefineMenu(DataRestrictType ownerType, Guid ownerId, UserDefineType type)
        {
            return Channel.getAllUserDefineMenu(ownerType, ownerId, type);
        }

        public List<MenuInfo> getAllinUOneMenu(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root)
        {
            return Channel.getAllinUOneMenu(ownerType, ownerId, type, root);
        }

        public MenuInfo CreateMenuRoot(MenuType type)
        {
            return Channel.CreateMenuRoot(type);
        }

        public MenuInfo CreateOneMenuRoot(MenuInfo root, MenuType type)
        {
            return Channel.CreateOneMenuRoot(root, type);
        }

        public MenuInfo CreateUserDefineMenuRoot(DataRestrictType ownerType, Guid ownerId, UserDefineType type)
        {
            return Channel.CreateUserDefineMenuRoot(ownerType, ownerId, type);
        }

        public MenuInfo CreateUOneMenuRoot(MenuInfo root, DataRestrictType ownerType, Guid ownerId, UserDefineType type)
        {
            return Channel.CreateUOneMenuRoot(root, ownerType, ownerId, type);
        }

        public List<MenuInfo> getMenuChilds(MenuType type, MenuInfo info)
        {
            return Channel.getMenuChilds(type, info);
        }

        public List<MenuInfo> getMenuBelongChilds(MenuType type, MenuInfo info)
        {
            return Channel.getMenuBelongChilds(type, info);
        }

        public List<MenuInfo> getUserDefineMenuChilds(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo parent)
        {
            return Channel.getUserDefineMenuChilds(ownerType, ownerId, type, parent);
        }

        public List<MenuInfo> getUserDefineMenuBelongChilds(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo parent)
        {
            return Channel.getUserDefineMenuBelongChilds(ownerType, ownerId, type, parent);
        }

        public List<MenuInfo> getUOneMenuChilds(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root, MenuInfo parent)
        {
            return Channel.getUOneMenuChilds(ownerType, ownerId, type, root, parent);
        }

        public List<MenuInfo> getUOneMenuBelongChilds(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root, MenuInfo parent)
        {
            return Channel.getUOneMenuBelongChilds(ownerType, ownerId, type, root, parent);
        }

        public MenuInfo CopyMenu(MenuAdapter forms, Guid toId, DataRestrictType totype, UserDefineType type, bool withChild)
        {
            return Channel.CopyMenu(forms, toId, totype, type, withChild);
        }

        public void SetasActiveMenu(MenuAdapter menuadpt)
        {
            Channel.SetasActiveMenu(menuadpt);
        }

        public List<MenuAdapter> getMuenAdpter(UserDefineType type)
        {
            return Channel.getMuenAdpter(type);
        }

        public List<MenuAdapter> getUserDefineMuenAdpter(Guid ownerId, DataRestrictType ownertype, UserDefineType type)
        {
            return Channel.getUserDefineMuenAdpter(ownerId, ownertype, type);
        }

        public MenuAdapter getUOneMuenAdpter(Guid ownerId, DataRestrictType ownertype, UserDefineType type, Guid root)
        {
            return Channel.getUOneMuenAdpter(ownerId, ownertype, type, root);
        }

        public List<PersonInfo> getRightManagers(RightCategory category)
        {
            return Channel.getRightManagers(category);
        }

        public List<RightInfo> getManagerRights(PersonInfo person, RightCategory category)
        {
            return Channel.getManagerRights(person, category);
        }

        public List<PersonInfo> PersonHasRights(bool isAnd, List<string> rights)
        {
            return Channel.PersonHasRights(isAnd, rights);
        }

        public List<RightInfo> GetPersonRights(PersonInfo person, bool flag)
        {
            return Channel.GetPersonRights(person, flag);
        }

        public List<RightInfo> GetOrganizationRights(OrganizationInfo organization, bool flag)
        {
            return Channel.GetOrganizationRights(organization, flag);
        }

        public List<RightInfo> GetLevelRights(LevelInfo Level, bool flag)
        {
            return Channel.GetLevelRights(Level, flag);
        }

        public List<RightInfo> GetPostRights(PostInfo post, bool flag)
        {
            return Channel.GetPostRights(post, flag);
        }

        public void AssignBaseRight(Guid formid, List<AsssignRightInfo> assigne)
        {
            Channel.AssignBaseRight(formid, assigne);
        }

        public void AssignPersonRight(PersonInfo person, RightInfo right, bool flag)
        {
            Channel.AssignPersonRight(person, right, flag);
        }

        public void AssignPersonRights(PersonInfo person, List<RightInfo> data, bool flag)
        {
            Channel.AssignPersonRights(person, data, flag);
        }

        public void SaveManagerRights(PersonInfo person, List<RightInfo> data, RightCategory category, bool flag)
        {
            Channel.SaveManagerRights(person, data, category, flag);
        }

        public void RemovePersonRight(PersonInfo person, RightInfo right)
        {
            Channel.RemovePersonRight(person, right);
        }

        public void RemovePersonRights(PersonInfo person, List<RightInfo> data)
        {
            Channel.RemovePersonRights(person, data);
        }

        public void AssignOrgRight(OrganizationInfo org, RightInfo right, bool flag)
        {
            Channel.AssignOrgRight(org, right, flag);
        }

        public void AssignOrgRights(OrganizationInfo org, List<RightInfo> data, bool flag)
        {
            Channel.AssignOrgRights(org, data, flag);
        }

        public void RemoveOrgRight(OrganizationInfo org, RightInfo right)
        {
            Channel.RemoveOrgRight(org, right);
        }

        public void RemoveOrgRights(OrganizationInfo org, List<RightInfo> data)
        {
            Channel.RemoveOrgRights(org, data);
        }

        public void AssignPostRight(PostInfo post, RightInfo right, bool flag)
        {
            Channel.AssignPostRight(post, right, flag);
        }

        public void AssignPostRights(PostInfo post, List<RightInfo> data, bool flag)
        {
            Channel.AssignPostRights(post, data, flag);
        }

        public void RemovePostRight(PostInfo post, RightInfo right)
        {
            Channel.RemovePostRight(post, right);
        }

        public void RemovePostRights(PostInfo post, List<RightInfo> data)
        {
            Channel.RemovePostRights(post, data);
        }

        public void AssignLevelRight(LevelInfo level, RightInfo right, bool flag)
        {
            Channel.AssignLevelRight(level, right, flag);
        }

        public void AssignLevelRights(LevelInfo level, List<RightInfo> data, bool flag)
        {
            Channel.AssignLevelRights(level, data, flag);
        }

        public void RemoveLevelRight(LevelInfo level, RightInfo right)
        {
            Channel.RemoveLevelRight(level, right);
        }

        public void RemoveLevelRights(LevelInfo level, List<RightInfo> data)
        {
            Channel.RemoveLevelRights(level, data);
        }

        public void SaveFormRestricts(Guid formId, List<DataRestrictInfo> restrict)
        {
            Channel.SaveFormRestricts(formId, restrict);
        }

        public void switchDataRight(Guid formId, List<string> rights, RightState state)
        {
            Channel.switchDataRight(formId, rights, state);
        }

        public void clearDataRightSwitch(Guid formId)
        {
            Channel.clearDataRightSwitch(formId);
        }

        public void RemoveDataRestricts(List<DataRestrictInfo> data)
        {
            Channel.RemoveDataRestricts(data);
        }

        public DataRestrictInfo getDataRestrictById(Guid Id)
        {
            return Channel.getDataRestrictById(Id);
        }

        public List<DataRestrictInfo> getAllDataRestrict()
        {
            return Channel.getAllDataRestrict();
        }

        public List<DataRestrictInfo> getFormDataRestricts(Guid FormId)
        {
            return Channel.getFormDataRestricts(FormId);
        }

        public List<DataRestrictInfo> getOrgDataRestricts(List<OrganizationInfo> orgs)
        {
            return Channel.getOrgDataRestricts(orgs);
        }

        public List<DataRestrictInfo> getPostDataRestricts(List<PostInfo> posts)
        {
            return Channel.getPostDataRestricts(posts);
        }

        public List<DataRestrictInfo> getLevelDataRestricts(List<LevelInfo> levels)
        {
            return Channel.getLevelDataRestricts(levels);
        }

        public List<DataRestrictInfo> getPersonDataRestricts(List<PersonInfo> persons)
        {
            return Channel.getPersonDataRestricts(persons);
        }

        public void SaveRights(List<RightInfo> data)
        {
            Channel.SaveRights(data);
        }

        public void AddRights(List<RightInfo> data)
        {
            Channel.AddRights(data);
        }

        public void UpdateRights(List<RightInfo> data)
        {
            Channel.UpdateRights(data);
        }

        public void RemoveRights(List<RightInfo> data)
        {
            Channel.RemoveRights(data);
        }

        public RightInfo getRightByCode(string code)
        {
            return Channel.getRightByCode(code);
        }

        public List<RightInfo> getAllRight()
        {
            return Channel.getAllRight();
        }

        public RightInfo CreateRightRoot()
        {
            return Channel.CreateRightRoot();
        }

        public RightInfo CreateOneRightRoot(RightInfo info)
        {
            return Channel.CreateOneRightRoot(info);
        }

        public void RightSwitch(Dictionary<string, RightState> settings)
        {
            Channel.RightSwitch(settings);
        }

        public List<RightInfo> getRightChilds(RightInfo info)
        {
            return Channel.getRightChilds(info);
        }

        public List<RightInfo> getRightBelongChilds(RightInfo info)
        {
            return Channel.getRightBelongChilds(info);
        }

        public RightDesignViewInfo getRightDesignView(Guid formId)
        {
            return Channel.getRightDesignView(formId);
        }

        public void SaveRightDesignView(RightDesignViewInfo view)
        {
            Channel.SaveRightDesignView(view);
        }

        public void DeleteRightDesignView(Guid formId)
        {
            Channel.DeleteRightDesignView(formId);
        }

        public string ToDeptementName(Guid deptId)
        {
            return Channel.ToDeptementName(deptId);
        }

        public string ToGroupName(Guid groupId)
        {
            return Channel.ToGroupName(groupId);
        }

        public string ToLevelName(Guid levelId)
        {
            return Channel.ToLevelName(levelId);
        }

        public string ToPersonName(Guid personId)
        {
            return Channel.ToPersonName(personId);
        }

        public string ToPostName(Guid postId)
        {
            return Channel.ToPostName(postId);
        }

        public void OperateLog(string module, string operateMsg)
        {
            Channel.OperateLog(module, operateMsg);
        }

        public void OperateLogType(string module, string type, string operateMsg)
        {
            Channel.OperateLogType(module, type, operateMsg);
        }

        public BusinessPackageInfo InitBP()
        {
            return Channel.InitBP();
        }

        public FormCellInfo InitFormCell(Guid id, Guid formId, Guid bpId, short state)
        {
            return Channel.InitFormCell(id, formId, bpId, state);
        }

        public FormListInfo InitFormList(Guid id, Guid bpid, string formName, short formType, Guid userId, short state)
        {
            return Channel.InitFormList(id, bpid, formName, formType, userId, state);
        }

        public ReferInfo InitRefer(Guid id, string referName, short defineType, short sourceType, Guid oId, short state)
        {
            return Channel.InitRefer(id, referName, defineType, sourceType, oId, state);
        }

        public UserFunctionsInfo InitUserFun(Guid id)
        {
            return Channel.InitUserFun(id);
        }

        public bool DeleteBill(Guid formId, string strIP, Guid personId)
        {
            return Channel.DeleteBill(formId, strIP, personId);
        }

        public List<BusinessArgInfo> GetListBPArgByBpId(Guid bpid)
        {
            return Channel.GetListBPArgByBpId(bpid);
        }

        public bool ExistBPName(string bpName, Guid bpId)
        {
            return Channel.ExistBPName(bpName, bpId);
        }

        public void SaveBusinessPackage(BusinessPackageInfo businessPackage, List<BusinessArgInfo> businessArgList)
        {
            Channel.SaveBusinessPackage(businessPackage, businessArgList);
        }

        public void DeleteBusinessPackage(Guid bpid)
        {
            Channel.DeleteBusinessPackage(bpid);
        }

        public List<BusinessPackageInfo> GetAllBusinessPackage()
        {
            return Channel.GetAllBusinessPackage();
        }

        public BusinessPackageInfo GetBusinessPackage(object Id)
        {
            return Channel.GetBusinessPackage(Id);
        }

        public void ResetCodeRule(Guid ruleId)
        {
            Channel.ResetCodeRule(ruleId);
        }

        public CodeRuleInfo GetCodeRule(object id)
        {
            return Channel.GetCodeRule(id);
        }

        public bool ExistRuleName(string ruleName, Guid ruleId)
        {
            return Channel.ExistRuleName(ruleName, ruleId);
        }

        public void DeleteCodeRule(Guid ruleId)
        {
            Channel.DeleteCodeRule(ruleId);
        }

        public System.Data.DataTable GetByBusinessPackage(Guid bpid)
        {
            return Channel.GetByBusinessPackage(bpid);
        }

        public System.Data.DataTable GetAllList()
        {
            return Channel.GetAllList();
        }

        public void SaveCodeRule(CodeRuleInfo item)
        {
            Channel.SaveCodeRule(item);
        }

        public bool ExistDSName(string dsName, Guid dsId)
        {
            return Channel.ExistDSName(dsName, dsId);
        }

        public void DeleteDataSource(Guid dsid)
        {
            Channel.DeleteDataSource(dsid);
        }

        public void SaveDataSource(DataSourceInfo item)
        {
            Channel.SaveDataSource(item);
        }

        public List<TableMapInfo> GetListViewByDs(Guid dsId)
        {
            return Channel.GetListViewByDs(dsId);
        }

        public List<TableMapInfo> GetListTableByDs(Guid dsId)
        {
            return Channel.GetListTableByDs(dsId);
        }

        public List<DataSourceInfo> GetAllDataSource()
        {
            return Channel.GetAllDataSource();
        }

        public bool TestDBConnect(DataSourceInfo ds)
        {
            return Channel.TestDBConnect(ds);
        }

        public List<object> GetServerComputer()
        {
            return Channel.GetServerComputer();
        }

        public List<object> GetServerDataBase(DataSourceInfo ds)
        {
            return Channel.GetServerDataBase(ds);
        }

        public List<ExternalTableInfo> GetDataBaseTable(DataSourceInfo ds)
        {
            return Channel.GetDataBaseTable(ds);
        }

        public List<ExternalFieldInfo> GetTableField(ExternalTableInfo et)
        {
            return Channel.GetTableField(et);
        }

        public void SaveExternalField(ExternalFieldInfo ef)
        {
            Channel.SaveExternalField(ef);
        }

        public void SaveExternalTable(ExternalTableInfo et)
        {
            Channel.SaveExternalTable(et);
        }

        public FieldMapInfo GetFieldMap(object id)
        {
            return Channel.GetFieldMap(id);
        }

        public bool DelFieldCheck(Guid fieldId, Guid tableId)
        {
            return Channel.DelFieldCheck(fieldId, tableId);
        }

        public bool ExistFieldName(Guid tableId, Guid fieldId, string name)
        {
            return Channel.ExistFieldName(tableId, fieldId, name);
        }

        public void DeleteFieldMap(Guid fieldId)
        {
            Channel.DeleteFieldMap(fieldId);
        }

        public List<FieldMapInfo> GetListWithCalculate(Guid tableId)
        {
            return Channel.GetListWithCalculate(tableId);
        }

        public List<FieldMapInfo> GetListByTableId(Guid tableId)
        {
            return Channel.GetListByTableId(tableId);
        }

        public List<FieldMapInfo> GetCalculateListByTableId(Guid tableId)
        {
            return Channel.GetCalculateListByTableId(tableId);
        }

        public List<FieldMapInfo> GetListByTableId2(Guid tableId)
        {
            return Channel.GetListByTableId2(tableId);
        }

        public List<FieldMapInfo> GetListByTableId3(Guid tableId)
        {
            return Channel.GetListByTableId3(tableId);
        }

        public List<FieldMapInfo> GetListByTableId23(Guid tableId)
        {
            return Channel.GetListByTableId23(tableId);
        }

        public string GetCellDataType(string cellType)
        {
            return Channel.GetCellDataType(cellType);
        }

        public string GetFieldLength()
        {
            return Channel.GetFieldLength();
        }

        public FormCellInfo GetByFormId(Guid formId)
        {
            return Channel.GetByFormId(formId);
        }

        public List<FormListInfo> GetUsingFormlsit()
        {
            return Channel.GetUsingFormlsit();
        }

        public bool GetFormIsOpen(Guid formId, string strIP, Guid personId)
        {
            return Channel.GetFormIsOpen(formId, strIP, personId);
        }

        public FormListInfo OpenForm(Guid formId, string strIP, Guid personId)
        {
            return Channel.OpenForm(formId, strIP, personId);
        }

        public void CloseForm(Guid formId)
        {
            Channel.CloseForm(formId);
        }

        public void FormWebUse(Guid formId, bool bUse)
        {
            Channel.FormWebUse(formId, bUse);
        }

        public bool GetFormIsUse(Guid formId)
        {
            return Channel.GetFormIsUse(formId);
        }

        public FormListInfo GetFormList(Guid Id)
        {
            return Channel.GetFormList(Id);
        }

        public List<FormItemInfo> GetListFormItem(Guid formId, Guid tableId)
        {
            return Channel.GetListFormItem(formId, tableId);
        }

        public DateTime GetAplicationDateTime()
        {
            return Channel.GetAplicationDateTime();
        }

        public TableMapInfo GetTableMap(object id)
        {
            return Channel.GetTableMap(id);
        }

        public bool SaveView(TableMapInfo tableMap, List<FieldMapInfo> fieldMapList, List<ViewJoinInfo> viewJoinList, List<ViewOnInfo> viewOnList, List<ViewColInfo> viewColList)
        {
            return Channel.SaveView(tableMap, fieldMapList, viewJoinList, viewOnList, viewColList);
        }

        public bool DeleteView(Guid viewId)
        {
            return Channel.DeleteView(viewId);
        }

        public List<TableMapInfo> GetFormTable(Guid formId)
        {
            return Channel.GetFormTable(formId);
        }

        public List<TableMapInfo> GetFormView(Guid formId)
        {
            return Channel.GetFormView(formId);
        }

        public List<TableMapInfo> GetBusinessPackageView(Guid bpid)
        {
            return Channel.GetBusinessPackageView(bpid);
        }

        public List<ViewJoinInfo> GetViewJoinList(Guid viewId)
        {
            return Channel.GetViewJoinList(viewId);
        }

        public List<ViewColInfo> GetViewColList(Guid viewId)
        {
            return Channel.GetViewColList(viewId);
        }

        public List<ViewOnInfo> GetViewOnList(Guid vjId)
        {
            return Channel.GetViewOnList(vjId);
        }

        public TableMapInfo GetBillMain(Guid formId)
        {
            return Channel.GetBillMain(formId);
        }

        public List<TableMapInfo> GetBillDetail(Guid formId)
        {
            return Channel.GetBillDetail(formId);
        }

        public bool ExistTableName(string trueName)
        {
            return Channel.ExistTableName(trueName);
        }

        public List<FieldGroupInfo> GetFieldGroupListByTableId(Guid tablieId)
        {
            return Channel.GetFieldGroupListByTableId(tablieId);
        }

        public void SaveFieldGroup(FieldGroupInfo item, List<FieldGroupSetInfo> fieldGroupSetList)
        {
            Channel.SaveFieldGroup(item, fieldGroupSetList);
        }

        public void DeleteFieldGroup(Guid fieldGroupId)
        {
            Channel.DeleteFieldGroup(fieldGroupId);
        }

        public void SaveFunByRight(Guid formId, List<UserFunctionsInfo> userFunList, List<FunParameterInfo> funParamList, List<FunFilterInfo> funFilterList, List<FunSortInfo> funSortList, List<ParamRangeInfo> paramRangeList)
        {
            Channel.SaveFunByRight(formId, userFunList, funParamList, funFilterList, funSortList, paramRangeList);
        }

        public void SaveFunByRefer(Guid referId, List<UserFunctionsInfo> userFunList, List<FunParameterInfo> funParamList, List<FunFilterInfo> funFilterList, List<FunSortInfo> funSortList, List<ParamRangeInfo> paramRangeList)
        {
            Channel.SaveFunByRefer(referId, userFunList, funParamList, funFilterList, funSortList, paramRangeList);
        }

        public void SaveFunByReport(Guid formId, List<UserFunctionsInfo> userFunList, List<FunParameterInfo> funParamList, List<FunFilterInfo> funFilterList, List<FunSortInfo> funSortList, List<ParamRangeInfo> paramRangeList)
        {
            Channel.SaveFunByReport(formId, userFunList, funParamList, funFilterList, funSortList, paramRangeList);
        }

        public void SaveFun2(Guid formId, List<UserFunctionsInfo> userFunList, List<FunParameterInfo> funParamList, List<FunFilterInfo> funFilterList)
        {
            Channel.SaveFun2(formId, userFunList, funParamList, funFilterList);
        }

        public void SaveFun0(Guid formId, List<UserFunctionsInfo> userFunList, List<FunParameterInfo> funParamList, List<FunFilterInfo> funFilterList, List<FunFieldInfo> funFieldList, List<FunSortInfo> funSortList, List<ParamRangeInfo> paramRangeList)
        {
            Channel.SaveFun0(formId, userFunList, funParamList, funFilterList, funFieldList, funSortList, paramRangeList);
        }

        public List<CellTypeInfo> GetCellTypeList(Guid formId)
        {
            return Channel.GetCellTypeList(formId);
        }

        public System.Data.DataTable GetListFieldName(Guid formId)
        {
            return Channel.GetListFieldName(formId);
        }

        public void ExpBusinessPackage(Guid bpId, string expFile)
        {
            Channel.ExpBusinessPackage(bpId, expFile);
        }

        public void ImpBusinessPackage(string impFile)
        {
            Channel.ImpBusinessPackage(impFile);
        }

        public List<TableMapInfo> GetListView(Guid bpId)
        {
            return Channel.GetListView(bpId);
        }

        public List<BusinessPackageInfo> GetListBP(Guid personId)
        {
            return Channel.GetListBP(personId);
        }

        public List<FormListInfo> GetListBill(Guid bpId)
        {
            return Channel.GetListBill(bpId);
        }

        public List<FormListInfo> GetListReport(Guid bpId)
        {
            return Channel.GetListReport(bpId);
        }

        public List<FormListInfo> GetListBaseData(Guid bpId)
        {
            return Channel.GetListBaseData(bpId);
        }

        public bool ExistFormName(string formName, Guid formId)
        {
            return Channel.ExistFormName(formName, formId);
        }

        public int ConvertTypeCheckForBill(Guid tableId, Guid fieldId, string cellType)
        {
            return Channel.ConvertTypeCheckForBill(tableId, fieldId, cellType);
        }

        public int ConvertTypeCheckForBaseData(Guid fieldId, string cellType)
        {
            return Channel.ConvertTypeCheckForBaseData(fieldId, cellType);
        }

        public MessageInfo ConvertDropDownListType(UserFunctionsInfo userFun, DropDownListType ddlType)
        {
            return Channel.ConvertDropDownListType(userFun, ddlType);
        }

        public MessageInfo CheckOnlyOrMust(List<FieldMapInfo> fieldMap, TableMapInfo tableMap)
        {
            return Channel.CheckOnlyOrMust(fieldMap, tableMap);
        }

        public bool SaveBaseData(FormListInfo formList, FormCellInfo formCell, List<CellTypeInfo> cellTypeList)
        {
            return Channel.SaveBaseData(formList, formCell, cellTypeList);
        }

        public bool SaveBill(FormListInfo formList, List<TableMapInfo> tableMapList, List<FieldMapInfo> fieldMapList, FormCellInfo formCell, List<FormItemInfo> formItemList, List<CellTypeInfo> cellTypeList)
        {
            return Channel.SaveBill(formList, tableMapList, fieldMapList, formCell, formItemList, cellTypeList);
        }

        public bool CheckBillDataExist(Guid formId)
        {
            return Channel.CheckBillDataExist(formId);
        }

        public string DeleteFormCheck(Guid formId, string strIP, Guid personId)
        {
            return Channel.DeleteFormCheck(formId, strIP, personId);
        }

        public MessageInfo DeleteTableCheck(TableMapInfo tableMap)
        {
            return Channel.DeleteTableCheck(tableMap);
        }

        public ReportSetInfo GetReportSet(Guid formId)
        {
            return Channel.GetReportSet(formId);
        }

        public TableMapInfo GetReportSourceTable(Guid formId)
        {
            return Channel.GetReportSourceTable(formId);
        }

        public List<ReportFilterInfo> GetReportFilterListByFormId(Guid formId)
        {
            return Channel.GetReportFilterListByFormId(formId);
        }

        public List<ReportFilterrtInfo> GetReportFilterRTListByFormId(Guid formId)
        {
            return Channel.GetReportFilterRTListByFormId(formId);
        }

        public List<ReportrcInfo> GetRowListByFormId(Guid formId)
        {
            return Channel.GetRowListByFormId(formId);
        }

        public List<ReportrcInfo> GetColListByFormId(Guid formId)
        {
            return Channel.GetColListByFormId(formId);
        }

        public List<ReportrcInfo> GetRowColListByFormId(Guid formId)
        {
            return Channel.GetRowColListByFormId(formId);
        }

        public List<ReportValueInfo> GetReportValueListByFormId(Guid formId)
        {
            return Channel.GetReportValueListByFormId(formId);
        }

        public object ResetCellArea(object oCell)
        {
            return Channel.ResetCellArea(oCell);
        }

        public object SetGeneralReport(object oCell, List<ReportrcInfo> reportRCList, List<ReportFilterInfo> reportFilterList, ReportSetInfo reportSet, List<ReportCellInfo> reportCellList)
        {
            return Channel.SetGeneralReport(oCell, reportRCList, reportFilterList, reportSet, reportCellList);
        }

        public object SetComplexReport(object oCell, List<ReportrcInfo> reportRowList, List<ReportrcInfo> reportColList, List<ReportFilterInfo> reportFilterList, List<ReportValueInfo> reportValueList, ReportSetInfo reportSet, List<ReportCellInfo> reportCellList)
        {
            return Channel.SetComplexReport(oCell, reportRowList, reportColList, reportFilterList, reportValueList, reportSet, reportCellList);
        }

        public bool SaveGeneralReport(FormListInfo form, FormCellInfo formCell, List<ReportrcInfo> reportRcList, List<ReportFilterInfo> reportFilterList, List<ReportFilterrtInfo> reportFilterrtList, ReportSetInfo reportSet, List<ReportCellInfo> reportCellList)
        {
            return Channel.SaveGeneralReport(form, formCell, reportRcList, reportFilterList, reportFilterrtList, reportSet, reportCellList);
        }

        public bool SaveComplexReport(FormListInfo form, FormCellInfo formCell, List<ReportrcInfo> reportRcList, List<ReportFilterInfo> reportFilterList, List<ReportFilterrtInfo> reportFilterrtList, List<ReportValueInfo> reportValueList, ReportSetInfo reportSet, List<ReportCellInfo> reportCellList)
        {
            return Channel.SaveComplexReport(form, formCell, reportRcList, reportFilterList, reportFilterrtList, reportValueList, reportSet, reportCellList);
        }

        public List<FieldGroupSetInfo> GetListFieldGroupSet(Guid fieldGroupId)
        {
            return Channel.GetListFieldGroupSet(fieldGroupId);
        }

        public List<CellFunctionInfo> GetAllCellFunction()
        {
            return Channel.GetAllCellFunction();
        }

        public bool ExistReferName(string referName, Guid referId)
        {
            return Channel.ExistReferName(referName, referId);
        }

        public int GetReferShowType(Guid ReferSourceid, short ReferSource)
        {
            return Channel.GetReferShowType(ReferSourceid, ReferSource);
        }

        public string GetReferSourceName(Guid ReferSourceid, short ReferSource)
        {
            return Channel.GetReferSourceName(ReferSourceid, ReferSource);
        }

        public List<FieldMapInfo> GetReferFieldList(Guid ReferSourceid, short ReferSource)
        {
            return Channel.GetReferFieldList(ReferSourceid, ReferSource);
        }

        public List<ReferTableInfo> GetListReferTableByReferId(Guid referId)
        {
            return Channel.GetListReferTableByReferId(referId);
        }

        public List<ReferFilterInfo> GetListReferFilterByReferId(Guid referId)
        {
            return Channel.GetListReferFilterByReferId(referId);
        }

        public List<ReferSortInfo> GetListReferSortByReferId(Guid referId)
        {
            return Channel.GetListReferSortByReferId(referId);
        }

        public void SaveCustomRefer(ReferInfo refer, List<ReferTableInfo> referTableList, List<ReferDataSchemaInfo> referDataSchemaList, List<ReferFilterInfo> referFilterList, List<ReferSortInfo> referSortList, List<ReferTreeInfo> referTreeList)
        {
            Channel.SaveCustomRefer(refer, referTableList, referDataSchemaList, referFilterList, referSortList, referTreeList);
        }

        public void SaveBusinessRefer(ReferInfo refer, List<ReferTableInfo> referTableList, List<ReferDataSchemaInfo> referDataSchemaList, List<ReferFilterInfo> referFilterList, List<ReferSortInfo> referSortList)
        {
            Channel.SaveBusinessRefer(refer, referTableList, referDataSchemaList, referFilterList, referSortList);
        }

        public void SaveRefer(ReferInfo item, List<ReferValueSetInfo> referValueSetList)
        {
            Channel.SaveRefer(item, referValueSetList);
        }

        public void DeleteRefer(Guid referId)
        {
            Channel.DeleteRefer(referId);
        }

        public List<ReferInfo> GetListReferByBusinessPackage(Guid businessPackageId)
        {
            return Channel.GetListReferByBusinessPackage(businessPackageId);
        }

        public List<ReferInfo> GetListByDataSource(Guid dataSourceId)
        {
            return Channel.GetListByDataSource(dataSourceId);
        }

        public List<ReferValueSetInfo> GetListReferValueSet(Guid referId)
        {
            return Channel.GetListReferValueSet(referId);
        }

        public List<UserFunctionsInfo> GetReferUserFunList(Guid referId)
        {
            return Channel.GetReferUserFunList(referId);
        }

        public List<UserFunctionsInfo> GetRightUserFunList(Guid formId)
        {
            return Channel.GetRightUserFunList(formId);
        }

        public List<UserFunctionsInfo> GetRFVUserFunList(Guid formId)
        {
            return Channel.GetRFVUserFunList(formId);
        }

        public List<UserFunctionsInfo> GetNotFillUserFunList(Guid formId)
        {
            return Channel.GetNotFillUserFunList(formId);
        }

        public List<UserFunctionsInfo> GetFillUserFunList(Guid formId)
        {
            return Channel.GetFillUserFunList(formId);
        }

        public List<UserFunctionsInfo> GetQueryUserFunList(Guid formId)
        {
            return Channel.GetQueryUserFunList(formId);
        }

        public List<UserFunctionsInfo> GetSaveUserFunList(Guid formId)
        {
            return Channel.GetSaveUserFunList(formId);
        }

        public List<UserFunctionsInfo> GetUserFunList(Guid formId)
        {
            return Channel.GetUserFunList(formId);
        }

        public List<FunParameterInfo> GetFunParamList(Guid funId)
        {
            return Channel.GetFunParamList(funId);
        }

        public List<FunFilterInfo> GetFunFilterList(Guid funId)
        {
            return Channel.GetFunFilterList(funId);
        }

        public List<FunSortInfo> GetFunSortList(Guid funId)
        {
            return Channel.GetFunSortList(funId);
        }

        public List<FunFieldInfo> GetFunFieldList(Guid funId)
        {
            return Channel.GetFunFieldList(funId);
        }

        public List<ParamRangeInfo> GetParamRangeList(Guid funId)
        {
            return Channel.GetParamRangeList(funId);
        }

        public void DeleteUserFunctions(Guid funId)
        {
            Channel.DeleteUserFunctions(funId);
        }

        public bool ExistFunName(Guid funId, string name, Guid formId)
        {
            return Channel.ExistFunName(funId, name, formId);
        }

        public void AddMenuTree(Guid MenuFlag, int OwnerType, Guid MenuInfo)
        {
            Channel.AddMenuTree(MenuFlag, OwnerType, MenuInfo);
        }

        public void RemoveOwner(Guid OwnerID)
        {
            Channel.RemoveOwner(OwnerID);
        }

        public void RemoveGroup(Guid GroupID)
        {
            Channel.RemoveGroup(GroupID);
        }

        public List<Guid> GetGroups()
        {
            return Channel.GetGroups();
        }

        public List<Guid> GetOwnerByGroupID(Guid GroupID)
        {
            return Channel.GetOwnerByGroupID(GroupID);
        }

        public int GetOwnerTypeByID(Guid OwnerID)
        {
            return Channel.GetOwnerTypeByID(OwnerID);
        }

        public PersonInfo getCurrentUser()
        {
            return Channel.getCurrentUser();
        }

        public void ChangePassword(string loginId, string passwd, string newpasswd)
        {
            Channel.ChangePassword(loginId, passwd, newpasswd);
        }

        public string FindPassword()
        {
            return Channel.FindPassword();
        }

        public LoginState Loginning(string loginId, string passwd, ClientType clienttype, Version clientVersion)
        {
            return Channel.Loginning(loginId, passwd, clienttype, clientVersion);
        }

        public List<PostInfo> CurrentUserPosts()
        {
            return Channel.CurrentUserPosts();
        }

        public OrganizationInfo CurrentUserPrimOrganization()
        {
            return Channel.CurrentUserPrimOrganization();
        }

        public List<OrganizationInfo> CurrentUserPostOrganization()
        {
            return Channel.CurrentUserPostOrganization();
        }

        public List<GroupInfo> CurrentUserBelongGroup()
        {
            return Channel.CurrentUserBelongGroup();
        }

        public Dictionary<string, string> getDictionary(string name)
        {
            return Channel.getDictionary(name);
        }

        public void AddDictionary(string name, string key, string value)
        {
            Channel.AddDictionary(name, key, value);
        }

        public void UpdateDictionary(string name, string key, string value)
        {
            Channel.UpdateDictionary(name, key, value);
        }

        public void RemoveDictionary(string name, string key)
        {
            Channel.RemoveDictionary(name, key);
        }

        public void Refresh()
        {
            Channel.Refresh();
        }

        public void Logout()
        {
            Channel.Logout();
        }

        public bool Regist(string regCode)
        {
            return Channel.Regist(regCode);
        }

        public string SerialNumberString()
        {
            return Channel.SerialNumberString();
        }

        public bool testConncet()
        {
            return Channel.testConncet();
        }

        public bool hasBaseRight(Rights right)
        {
            return Channel.hasBaseRight(right);
        }

        public List<bool> hasBaseRights(List<Rights> right)
        {
            return Channel.hasBaseRights(right);
        }

        public List<bool> hasCodeRights(List<string> rightcode)
        {
            return Channel.hasCodeRights(rightcode);
        }

        public bool hasOrgRight(Guid orgid, Rights right)
        {
            return Channel.hasOrgRight(orgid, right);
        }

        public List<bool> hasOrgRights(Guid orgid, List<Rights> right)
        {
            return Channel.hasOrgRights(orgid, right);
        }

        public bool hasPackageRight(Guid packageId, Rights right)
        {
            return Channel.hasPackageRight(packageId, right);
        }

        public List<bool> hasPackageRights(Guid packageId, List<Rights> right)
        {
            return Channel.hasPackageRights(packageId, right);
        }

        public bool hasFormRight(string formId, Rights right)
        {
            return Channel.hasFormRight(formId, right);
        }

        public List<bool> hasFormRights(string formId, List<Rights> rights)
        {
            return Channel.hasFormRights(formId, rights);
        }

        public bool hasRight(RightInfo right)
        {
            return Channel.hasRight(right);
        }

        public List<bool> hasRights(List<RightInfo> rights)
        {
            return Channel.hasRights(rights);
        }

        public void testwhy(RestrictType type)
        {
            Channel.testwhy(type);
        }
    }
}
