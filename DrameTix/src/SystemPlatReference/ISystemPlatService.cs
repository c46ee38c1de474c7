/*
 * This interface is the client side of one large request-reply service. It covers person,
 * organisation, post and level records, menus, rights and data restrictions, form, bill and report
 * design metadata, refer and user-function settings, and the session calls for login, the current
 * user and right checks. A WCF client or channel built on this interface finds its endpoint under
 * the ConfigurationName and turns each method into one message carrying its Action. It waits for
 * the matching reply even for void methods, so server faults surface as exceptions. The
 * ServiceKnownType list lets the listed types travel where a declared type such as object does not
 * name them. Method and parameter names form the message's element names, so renaming either
 * breaks the match with the server.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;

namespace DrameTix.SystemPlatReference
{
    /// <summary>
    /// 系统平台总服务的客户端契约（服务端：MelveTor.ISystemPlatService 及其继承的各接口）。
    /// 服务端的操作按声明它的接口取 Action（http://tempuri.org/接口名/操作名），这里一一照写；数据契约用服务端同一套类型。
    /// </summary>
    [ServiceContract(Namespace = "http://tempuri.org/", Name = "ISystemPlatService", ConfigurationName = "SystemPlatReference.ISystemPlatService")]
    [ServiceKnownType(typeof(CompanyInfo))]
    [ServiceKnownType(typeof(DataRestrictType))]
    [ServiceKnownType(typeof(DepartementInfo))]
    [ServiceKnownType(typeof(FormBaseType))]
    [ServiceKnownType(typeof(GroupInfo))]
    [ServiceKnownType(typeof(OpSignType))]
    [ServiceKnownType(typeof(RestrictType))]
    [ServiceKnownType(typeof(RightCategory))]
    [ServiceKnownType(typeof(TreeInfo))]
    public interface ISystemPlatService
    {
        /// <summary>
        /// Save, Add, Update and Remove for persons all take one List&lt;PersonInfo&gt;. On the
        /// wire they differ only by Action and wrapper element name, so calling the wrong one sends
        /// the same data with a different meaning.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IPersonService/SavePersons", ReplyAction = "http://tempuri.org/IPersonService/SavePersonsResponse")]
        void SavePersons(List<PersonInfo> data);
        /// <summary>
        /// The whole list goes in one message, so a large list means one large request.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IPersonService/AddPersons", ReplyAction = "http://tempuri.org/IPersonService/AddPersonsResponse")]
        void AddPersons(List<PersonInfo> data);
        /// <summary>
        /// Same list shape as AddPersons; nothing in the contract marks which fields have changed.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IPersonService/UpdatePersons", ReplyAction = "http://tempuri.org/IPersonService/UpdatePersonsResponse")]
        void UpdatePersons(List<PersonInfo> data);
        /// <summary>
        /// Whole PersonInfo objects are passed to identify the records, not just their ids.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IPersonService/RemovePersons", ReplyAction = "http://tempuri.org/IPersonService/RemovePersonsResponse")]
        void RemovePersons(List<PersonInfo> data);
        /// <summary>
        /// Looks up one person by Guid; the parameter name id becomes the request element.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IPersonService/getUserById", ReplyAction = "http://tempuri.org/IPersonService/getUserByIdResponse")]
        PersonInfo getUserById(Guid id);
        /// <summary>
        /// Takes no filter and returns every user in a single reply.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IPersonService/getAllUser", ReplyAction = "http://tempuri.org/IPersonService/getAllUserResponse")]
        List<PersonInfo> getAllUser();
        /// <summary>
        /// The person goes over as a whole object, and the posts come back as PostInfo items.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IPersonService/getUserPosts", ReplyAction = "http://tempuri.org/IPersonService/getUserPostsResponse")]
        List<PostInfo> getUserPosts(PersonInfo person);
        /// <summary>
        /// Returns one OrganizationInfo, whereas getUserPostOrganization returns a list.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IPersonService/getUserPrimOrganization", ReplyAction = "http://tempuri.org/IPersonService/getUserPrimOrganizationResponse")]
        OrganizationInfo getUserPrimOrganization(PersonInfo person);
        /// <summary>
        /// Returns a list of organisations, unlike the single primary one above.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IPersonService/getUserPostOrganization", ReplyAction = "http://tempuri.org/IPersonService/getUserPostOrganizationResponse")]
        List<OrganizationInfo> getUserPostOrganization(PersonInfo person);
        /// <summary>
        /// GroupInfo is in the known-type list, so it can also travel where a declared type does
        /// not name it.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IPersonService/getUserBelongGroup", ReplyAction = "http://tempuri.org/IPersonService/getUserBelongGroupResponse")]
        List<GroupInfo> getUserBelongGroup(PersonInfo person);
        /// <summary>
        /// AddUserPosts and RemoveUserPosts both take the person first and then the post list, in
        /// one request.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IPersonService/AddUserPosts", ReplyAction = "http://tempuri.org/IPersonService/AddUserPostsResponse")]
        void AddUserPosts(PersonInfo person, List<PostInfo> data);
        /// <summary>
        /// Same parameter pair and order as AddUserPosts; only the Action and wrapper name differ.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IPersonService/RemoveUserPosts", ReplyAction = "http://tempuri.org/IPersonService/RemoveUserPostsResponse")]
        void RemoveUserPosts(PersonInfo person, List<PostInfo> data);
        /// <summary>
        /// Takes the login id string exactly as the caller passes it, with no trimming here, and
        /// returns only a bool.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IPersonService/hasLoginId", ReplyAction = "http://tempuri.org/IPersonService/hasLoginIdResponse")]
        bool hasLoginId(string loginId);
        /// <summary>
        /// Organisations get the same Save, Add, Update and Remove quartet as persons, each taking
        /// one List&lt;OrganizationInfo&gt;.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IOrganizationServer/SaveOrganizations", ReplyAction = "http://tempuri.org/IOrganizationServer/SaveOrganizationsResponse")]
        void SaveOrganizations(List<OrganizationInfo> data);
        /// <summary>
        /// One request carries every organisation in the list.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IOrganizationServer/AddOrganizations", ReplyAction = "http://tempuri.org/IOrganizationServer/AddOrganizationsResponse")]
        void AddOrganizations(List<OrganizationInfo> data);
        /// <summary>
        /// Update takes the same list type as Add and Save.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IOrganizationServer/UpdateOrganizations", ReplyAction = "http://tempuri.org/IOrganizationServer/UpdateOrganizationsResponse")]
        void UpdateOrganizations(List<OrganizationInfo> data);
        /// <summary>
        /// Removal passes whole OrganizationInfo objects rather than ids.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IOrganizationServer/RemoveOrganizations", ReplyAction = "http://tempuri.org/IOrganizationServer/RemoveOrganizationsResponse")]
        void RemoveOrganizations(List<OrganizationInfo> data);
        /// <summary>
        /// Unlike the person lookup, this one needs an OrganizationType as well as the Guid, and
        /// both become request elements.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IOrganizationServer/getOrganizationById", ReplyAction = "http://tempuri.org/IOrganizationServer/getOrganizationByIdResponse")]
        OrganizationInfo getOrganizationById(OrganizationType type, Guid id);
        /// <summary>
        /// The OrganizationType argument is required; there is no argument-free variant.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IOrganizationServer/getAllOrganization", ReplyAction = "http://tempuri.org/IOrganizationServer/getAllOrganizationResponse")]
        List<OrganizationInfo> getAllOrganization(OrganizationType type);
        /// <summary>
        /// Takes no argument. CompanyInfo is also a known type, so it can cross the wire where it
        /// is declared as object.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IOrganizationServer/getCompanyInfo", ReplyAction = "http://tempuri.org/IOrganizationServer/getCompanyInfoResponse")]
        CompanyInfo getCompanyInfo();
        /// <summary>
        /// The organisation goes over as a whole object, and its posts come back as a list.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IOrganizationServer/getOrganizationPosts", ReplyAction = "http://tempuri.org/IOrganizationServer/getOrganizationPostsResponse")]
        List<PostInfo> getOrganizationPosts(OrganizationInfo info);
        /// <summary>
        /// Same argument and result types as getOrganizationPosts; only the operation name tells
        /// them apart.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IOrganizationServer/getBelongOrganizationPosts", ReplyAction = "http://tempuri.org/IOrganizationServer/getBelongOrganizationPostsResponse")]
        List<PostInfo> getBelongOrganizationPosts(OrganizationInfo info);
        /// <summary>
        /// Returns PersonInfo items for the organisation passed in.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IOrganizationServer/getOrganizationPersons", ReplyAction = "http://tempuri.org/IOrganizationServer/getOrganizationPersonsResponse")]
        List<PersonInfo> getOrganizationPersons(OrganizationInfo info);
        /// <summary>
        /// Same shape as getOrganizationPersons, under a different Action.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IOrganizationServer/getBelongOrganizationPersons", ReplyAction = "http://tempuri.org/IOrganizationServer/getBelongOrganizationPersonsResponse")]
        List<PersonInfo> getBelongOrganizationPersons(OrganizationInfo info);
        /// <summary>
        /// Takes nothing and returns a single OrganizationInfo from the server.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IOrganizationServer/CreateOrgRoot", ReplyAction = "http://tempuri.org/IOrganizationServer/CreateOrgRootResponse")]
        OrganizationInfo CreateOrgRoot();
        /// <summary>
        /// Takes an OrganizationInfo and returns another one. Over a channel the argument is not
        /// updated in place, so keep the returned object.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IOrganizationServer/CreateOneOrgRoot", ReplyAction = "http://tempuri.org/IOrganizationServer/CreateOneOrgRootResponse")]
        OrganizationInfo CreateOneOrgRoot(OrganizationInfo info);
        /// <summary>
        /// The children come back as a list of the same type as the parent argument.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IOrganizationServer/getOrgChilds", ReplyAction = "http://tempuri.org/IOrganizationServer/getOrgChildsResponse")]
        List<OrganizationInfo> getOrgChilds(OrganizationInfo info);
        /// <summary>
        /// Same signature as getOrgChilds; the Belong variant differs only by Action.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IOrganizationServer/getOrgBelongChilds", ReplyAction = "http://tempuri.org/IOrganizationServer/getOrgBelongChildsResponse")]
        List<OrganizationInfo> getOrgBelongChilds(OrganizationInfo info);
        /// <summary>
        /// The organisation and the whole person list travel in one request.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IOrganizationServer/AddOrgPersons", ReplyAction = "http://tempuri.org/IOrganizationServer/AddOrgPersonsResponse")]
        void AddOrgPersons(OrganizationInfo info, List<PersonInfo> data);
        /// <summary>
        /// Mirror of AddOrgPersons, with the same two parameters in the same order.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IOrganizationServer/RemoveOrgPersons", ReplyAction = "http://tempuri.org/IOrganizationServer/RemoveOrgPersonsResponse")]
        void RemoveOrgPersons(OrganizationInfo info, List<PersonInfo> data);
        /// <summary>
        /// Posts follow the same Save, Add, Update and Remove quartet, each taking one
        /// List&lt;PostInfo&gt;.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IPostService/SavePosts", ReplyAction = "http://tempuri.org/IPostService/SavePostsResponse")]
        void SavePosts(List<PostInfo> data);
        /// <summary>
        /// The full post list goes in one request.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IPostService/AddPosts", ReplyAction = "http://tempuri.org/IPostService/AddPostsResponse")]
        void AddPosts(List<PostInfo> data);
        /// <summary>
        /// Same list type as AddPosts.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IPostService/UpdatePosts", ReplyAction = "http://tempuri.org/IPostService/UpdatePostsResponse")]
        void UpdatePosts(List<PostInfo> data);
        /// <summary>
        /// Whole PostInfo objects identify the records to remove.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IPostService/RemovePosts", ReplyAction = "http://tempuri.org/IPostService/RemovePostsResponse")]
        void RemovePosts(List<PostInfo> data);
        /// <summary>
        /// Looks up a single post by Guid; unlike organisations, no type argument is needed.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IPostService/getPostById", ReplyAction = "http://tempuri.org/IPostService/getPostByIdResponse")]
        PostInfo getPostById(Guid id);
        /// <summary>
        /// Returns every post; there is no filter argument.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IPostService/getAllPost", ReplyAction = "http://tempuri.org/IPostService/getAllPostResponse")]
        List<PostInfo> getAllPost();
        /// <summary>
        /// Takes no input; the root comes back as a PostInfo result.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IPostService/CreatePostRoot", ReplyAction = "http://tempuri.org/IPostService/CreatePostRootResponse")]
        PostInfo CreatePostRoot();
        /// <summary>
        /// Takes a PostInfo and returns one; the returned object is the one to keep.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IPostService/CreateOnePostRoot", ReplyAction = "http://tempuri.org/IPostService/CreateOnePostRootResponse")]
        PostInfo CreateOnePostRoot(PostInfo info);
        /// <summary>
        /// The children of the given post come back as a list.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IPostService/getPostChilds", ReplyAction = "http://tempuri.org/IPostService/getPostChildsResponse")]
        List<PostInfo> getPostChilds(PostInfo info);
        /// <summary>
        /// Same types as getPostChilds, under its own Action.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IPostService/getPostBelongChilds", ReplyAction = "http://tempuri.org/IPostService/getPostBelongChildsResponse")]
        List<PostInfo> getPostBelongChilds(PostInfo info);
        /// <summary>
        /// Takes a level's Guid rather than a LevelInfo, and returns posts.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IPostService/GetSameLevelPost", ReplyAction = "http://tempuri.org/IPostService/GetSameLevelPostResponse")]
        List<PostInfo> GetSameLevelPost(Guid levelId);
        /// <summary>
        /// Sends a list of posts and receives a list of posts. Over a channel the reply is a new
        /// list, separate from the one sent.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IPostService/GetTopLevelPost", ReplyAction = "http://tempuri.org/IPostService/GetTopLevelPostResponse")]
        List<PostInfo> GetTopLevelPost(List<PostInfo> posts);
        /// <summary>
        /// The persons attached to the given post come back as PersonInfo items.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IPostService/getPostPersons", ReplyAction = "http://tempuri.org/IPostService/getPostPersonsResponse")]
        List<PersonInfo> getPostPersons(PostInfo info);
        /// <summary>
        /// The post goes first, then the person list, in one request.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IPostService/AddPostPersons", ReplyAction = "http://tempuri.org/IPostService/AddPostPersonsResponse")]
        void AddPostPersons(PostInfo post, List<PersonInfo> data);
        /// <summary>
        /// Same pair of parameters as AddPostPersons.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IPostService/RemovePostPersons", ReplyAction = "http://tempuri.org/IPostService/RemovePostPersonsResponse")]
        void RemovePostPersons(PostInfo post, List<PersonInfo> data);
        /// <summary>
        /// Levels have the same list-based quartet, with LevelInfo as the item type.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ILevelService/SaveLevels", ReplyAction = "http://tempuri.org/ILevelService/SaveLevelsResponse")]
        void SaveLevels(List<LevelInfo> data);
        /// <summary>
        /// The whole list goes in one message.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ILevelService/AddLevels", ReplyAction = "http://tempuri.org/ILevelService/AddLevelsResponse")]
        void AddLevels(List<LevelInfo> data);
        /// <summary>
        /// Same list type as AddLevels.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ILevelService/UpdateLevels", ReplyAction = "http://tempuri.org/ILevelService/UpdateLevelsResponse")]
        void UpdateLevels(List<LevelInfo> data);
        /// <summary>
        /// Removal identifies levels by the objects passed.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ILevelService/RemoveLevels", ReplyAction = "http://tempuri.org/ILevelService/RemoveLevelsResponse")]
        void RemoveLevels(List<LevelInfo> data);
        /// <summary>
        /// Looks up a level by Guid alone.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ILevelService/getLevelById", ReplyAction = "http://tempuri.org/ILevelService/getLevelByIdResponse")]
        LevelInfo getLevelById(Guid id);
        /// <summary>
        /// Returns every level; there is no filter.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ILevelService/getAllLevel", ReplyAction = "http://tempuri.org/ILevelService/getAllLevelResponse")]
        List<LevelInfo> getAllLevel();
        /// <summary>
        /// The menu quartet adds an owner. ownerType, ownerId and UserDefineType come before the
        /// list and travel with every call, so the same list saved under another owner is a
        /// different request.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuService/SaveMenus", ReplyAction = "http://tempuri.org/IMenuService/SaveMenusResponse")]
        void SaveMenus(DataRestrictType ownerType, Guid ownerId, UserDefineType type, List<MenuInfo> data);
        /// <summary>
        /// Same owner triple and list as SaveMenus.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuService/AddMenus", ReplyAction = "http://tempuri.org/IMenuService/AddMenusResponse")]
        void AddMenus(DataRestrictType ownerType, Guid ownerId, UserDefineType type, List<MenuInfo> data);
        /// <summary>
        /// Same four parameters as AddMenus.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuService/UpdateMenus", ReplyAction = "http://tempuri.org/IMenuService/UpdateMenusResponse")]
        void UpdateMenus(DataRestrictType ownerType, Guid ownerId, UserDefineType type, List<MenuInfo> data);
        /// <summary>
        /// Removal also needs the owner triple, not only the menu items.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuService/RemoveMenus", ReplyAction = "http://tempuri.org/IMenuService/RemoveMenusResponse")]
        void RemoveMenus(DataRestrictType ownerType, Guid ownerId, UserDefineType type, List<MenuInfo> data);
        /// <summary>
        /// The UOne variants insert a root MenuInfo between the owner triple and the list.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuService/SaveUOneMenu", ReplyAction = "http://tempuri.org/IMenuService/SaveUOneMenuResponse")]
        void SaveUOneMenu(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root, List<MenuInfo> data);
        /// <summary>
        /// Same five parameters as SaveUOneMenu.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuService/AddUOneMenu", ReplyAction = "http://tempuri.org/IMenuService/AddUOneMenuResponse")]
        void AddUOneMenu(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root, List<MenuInfo> data);
        /// <summary>
        /// Takes the owner triple, the root and the list, like the other UOne calls.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuService/UpdateUOneMenu", ReplyAction = "http://tempuri.org/IMenuService/UpdateUOneMenuResponse")]
        void UpdateUOneMenu(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root, List<MenuInfo> data);
        /// <summary>
        /// Removal happens within one root, so the root must be passed as well.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuService/RemoveUOneMenu", ReplyAction = "http://tempuri.org/IMenuService/RemoveUOneMenuResponse")]
        void RemoveUOneMenu(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root, List<MenuInfo> data);
        /// <summary>
        /// Looks up by Guid alone, with no owner arguments.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuService/getUserDefineMenuById", ReplyAction = "http://tempuri.org/IMenuService/getUserDefineMenuByIdResponse")]
        MenuInfo getUserDefineMenuById(Guid menuId);
        /// <summary>
        /// Unlike getUserDefineMenuById, this lookup needs a MenuType along with the Guid.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuService/getMenuById", ReplyAction = "http://tempuri.org/IMenuService/getMenuByIdResponse")]
        MenuInfo getMenuById(MenuType type, Guid id);
        /// <summary>
        /// Returns all menus for one MenuType; the type argument is required.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuService/getAllMenu", ReplyAction = "http://tempuri.org/IMenuService/getAllMenuResponse")]
        List<MenuInfo> getAllMenu(MenuType type);
        /// <summary>
        /// Filters by the same owner triple that SaveMenus takes.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuService/getAllUserDefineMenu", ReplyAction = "http://tempuri.org/IMenuService/getAllUserDefineMenuResponse")]
        List<MenuInfo> getAllUserDefineMenu(DataRestrictType ownerType, Guid ownerId, UserDefineType type);
        /// <summary>
        /// Takes the owner triple plus a root, the same arguments as the UOne saves minus the list.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuService/getAllinUOneMenu", ReplyAction = "http://tempuri.org/IMenuService/getAllinUOneMenuResponse")]
        List<MenuInfo> getAllinUOneMenu(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root);
        /// <summary>
        /// Takes a MenuType and returns one MenuInfo.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuService/CreateMenuRoot", ReplyAction = "http://tempuri.org/IMenuService/CreateMenuRootResponse")]
        MenuInfo CreateMenuRoot(MenuType type);
        /// <summary>
        /// The root object comes first, then the MenuType; the request elements follow this order.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuService/CreateOneMenuRoot", ReplyAction = "http://tempuri.org/IMenuService/CreateOneMenuRootResponse")]
        MenuInfo CreateOneMenuRoot(MenuInfo root, MenuType type);
        /// <summary>
        /// Takes the owner triple and returns one MenuInfo.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuService/CreateUserDefineMenuRoot", ReplyAction = "http://tempuri.org/IMenuService/CreateUserDefineMenuRootResponse")]
        MenuInfo CreateUserDefineMenuRoot(DataRestrictType ownerType, Guid ownerId, UserDefineType type);
        /// <summary>
        /// Here the root comes first and the owner triple after it, the reverse of the UOne save
        /// calls.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuService/CreateUOneMenuRoot", ReplyAction = "http://tempuri.org/IMenuService/CreateUOneMenuRootResponse")]
        MenuInfo CreateUOneMenuRoot(MenuInfo root, DataRestrictType ownerType, Guid ownerId, UserDefineType type);
        /// <summary>
        /// MenuType comes before the parent MenuInfo, the opposite of CreateOneMenuRoot's order.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuService/getMenuChilds", ReplyAction = "http://tempuri.org/IMenuService/getMenuChildsResponse")]
        List<MenuInfo> getMenuChilds(MenuType type, MenuInfo info);
        /// <summary>
        /// Same arguments as getMenuChilds, under its own Action.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuService/getMenuBelongChilds", ReplyAction = "http://tempuri.org/IMenuService/getMenuBelongChildsResponse")]
        List<MenuInfo> getMenuBelongChilds(MenuType type, MenuInfo info);
        /// <summary>
        /// Takes the owner triple plus the parent whose children are wanted.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuService/getUserDefineMenuChilds", ReplyAction = "http://tempuri.org/IMenuService/getUserDefineMenuChildsResponse")]
        List<MenuInfo> getUserDefineMenuChilds(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo parent);
        /// <summary>
        /// Same arguments as getUserDefineMenuChilds.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuService/getUserDefineMenuBelongChilds", ReplyAction = "http://tempuri.org/IMenuService/getUserDefineMenuBelongChildsResponse")]
        List<MenuInfo> getUserDefineMenuBelongChilds(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo parent);
        /// <summary>
        /// Takes both a root and a parent after the owner triple, as two separate arguments.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuService/getUOneMenuChilds", ReplyAction = "http://tempuri.org/IMenuService/getUOneMenuChildsResponse")]
        List<MenuInfo> getUOneMenuChilds(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root, MenuInfo parent);
        /// <summary>
        /// Same five arguments as getUOneMenuChilds.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuService/getUOneMenuBelongChilds", ReplyAction = "http://tempuri.org/IMenuService/getUOneMenuBelongChildsResponse")]
        List<MenuInfo> getUOneMenuBelongChilds(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root, MenuInfo parent);
        /// <summary>
        /// The source is a MenuAdapter named forms. The target is given by toId and totype, and
        /// withChild is a plain bool sent as is.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuService/CopyMenu", ReplyAction = "http://tempuri.org/IMenuService/CopyMenuResponse")]
        MenuInfo CopyMenu(MenuAdapter forms, Guid toId, DataRestrictType totype, UserDefineType type, bool withChild);
        /// <summary>
        /// Sends a whole MenuAdapter and gets back nothing but the reply.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuService/SetasActiveMenu", ReplyAction = "http://tempuri.org/IMenuService/SetasActiveMenuResponse")]
        void SetasActiveMenu(MenuAdapter menuadpt);
        /// <summary>
        /// Takes only a UserDefineType filter, with no owner arguments, unlike
        /// getUserDefineMuenAdpter.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuService/getMuenAdpter", ReplyAction = "http://tempuri.org/IMenuService/getMuenAdpterResponse")]
        List<MenuAdapter> getMuenAdpter(UserDefineType type);
        /// <summary>
        /// Here ownerId comes before ownertype, the reverse of the ownerType-then-ownerId order in
        /// the menu save calls.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuService/getUserDefineMuenAdpter", ReplyAction = "http://tempuri.org/IMenuService/getUserDefineMuenAdpterResponse")]
        List<MenuAdapter> getUserDefineMuenAdpter(Guid ownerId, DataRestrictType ownertype, UserDefineType type);
        /// <summary>
        /// Takes the root as a Guid rather than a MenuInfo, and returns a single adapter.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuService/getUOneMuenAdpter", ReplyAction = "http://tempuri.org/IMenuService/getUOneMuenAdpterResponse")]
        MenuAdapter getUOneMuenAdpter(Guid ownerId, DataRestrictType ownertype, UserDefineType type, Guid root);
        /// <summary>
        /// RightCategory, which is also in the known-type list, is the only argument.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightAssign/getRightManagers", ReplyAction = "http://tempuri.org/IRightAssign/getRightManagersResponse")]
        List<PersonInfo> getRightManagers(RightCategory category);
        /// <summary>
        /// Takes the person and the category together, and returns a RightInfo list.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightAssign/getManagerRights", ReplyAction = "http://tempuri.org/IRightAssign/getManagerRightsResponse")]
        List<RightInfo> getManagerRights(PersonInfo person, RightCategory category);
        /// <summary>
        /// isAnd comes first, then the right codes as strings; matching persons come back.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightAssign/PersonHasRights", ReplyAction = "http://tempuri.org/IRightAssign/PersonHasRightsResponse")]
        List<PersonInfo> PersonHasRights(bool isAnd, List<string> rights);
        /// <summary>
        /// flag is a bare bool whose effect is decided by the server. The same kind of flag appears
        /// on every Get...Rights call.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightAssign/GetPersonRights", ReplyAction = "http://tempuri.org/IRightAssign/GetPersonRightsResponse")]
        List<RightInfo> GetPersonRights(PersonInfo person, bool flag);
        /// <summary>
        /// Takes an organisation and a flag, the same pattern as GetPersonRights.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightAssign/GetOrganizationRights", ReplyAction = "http://tempuri.org/IRightAssign/GetOrganizationRightsResponse")]
        List<RightInfo> GetOrganizationRights(OrganizationInfo organization, bool flag);
        /// <summary>
        /// The parameter is named Level with a capital letter, and that exact name is the request
        /// element.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightAssign/GetLevelRights", ReplyAction = "http://tempuri.org/IRightAssign/GetLevelRightsResponse")]
        List<RightInfo> GetLevelRights(LevelInfo Level, bool flag);
        /// <summary>
        /// Takes a post and a flag, the same pattern as the other Get...Rights calls.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightAssign/GetPostRights", ReplyAction = "http://tempuri.org/IRightAssign/GetPostRightsResponse")]
        List<RightInfo> GetPostRights(PostInfo post, bool flag);
        /// <summary>
        /// Keyed by a form Guid, unlike the per-person and per-post calls, which pass whole
        /// objects.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightAssign/AssignBaseRight", ReplyAction = "http://tempuri.org/IRightAssign/AssignBaseRightResponse")]
        void AssignBaseRight(Guid formid, List<AsssignRightInfo> assigne);
        /// <summary>
        /// Assigns one right to one person with a bool flag; AssignPersonRights takes a list
        /// instead.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightAssign/AssignPersonRight", ReplyAction = "http://tempuri.org/IRightAssign/AssignPersonRightResponse")]
        void AssignPersonRight(PersonInfo person, RightInfo right, bool flag);
        /// <summary>
        /// List form of AssignPersonRight, with the same flag.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightAssign/AssignPersonRights", ReplyAction = "http://tempuri.org/IRightAssign/AssignPersonRightsResponse")]
        void AssignPersonRights(PersonInfo person, List<RightInfo> data, bool flag);
        /// <summary>
        /// Adds a RightCategory between the list and the flag, unlike AssignPersonRights.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightAssign/SaveManagerRights", ReplyAction = "http://tempuri.org/IRightAssign/SaveManagerRightsResponse")]
        void SaveManagerRights(PersonInfo person, List<RightInfo> data, RightCategory category, bool flag);
        /// <summary>
        /// Single-right removal takes no flag.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightAssign/RemovePersonRight", ReplyAction = "http://tempuri.org/IRightAssign/RemovePersonRightResponse")]
        void RemovePersonRight(PersonInfo person, RightInfo right);
        /// <summary>
        /// List removal, again without a flag.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightAssign/RemovePersonRights", ReplyAction = "http://tempuri.org/IRightAssign/RemovePersonRightsResponse")]
        void RemovePersonRights(PersonInfo person, List<RightInfo> data);
        /// <summary>
        /// Organisation form of AssignPersonRight, with the same flag.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightAssign/AssignOrgRight", ReplyAction = "http://tempuri.org/IRightAssign/AssignOrgRightResponse")]
        void AssignOrgRight(OrganizationInfo org, RightInfo right, bool flag);
        /// <summary>
        /// List form for an organisation.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightAssign/AssignOrgRights", ReplyAction = "http://tempuri.org/IRightAssign/AssignOrgRightsResponse")]
        void AssignOrgRights(OrganizationInfo org, List<RightInfo> data, bool flag);
        /// <summary>
        /// Removes one right from an organisation, with no flag.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightAssign/RemoveOrgRight", ReplyAction = "http://tempuri.org/IRightAssign/RemoveOrgRightResponse")]
        void RemoveOrgRight(OrganizationInfo org, RightInfo right);
        /// <summary>
        /// List removal for an organisation.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightAssign/RemoveOrgRights", ReplyAction = "http://tempuri.org/IRightAssign/RemoveOrgRightsResponse")]
        void RemoveOrgRights(OrganizationInfo org, List<RightInfo> data);
        /// <summary>
        /// Post form of the single-right assign with a flag.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightAssign/AssignPostRight", ReplyAction = "http://tempuri.org/IRightAssign/AssignPostRightResponse")]
        void AssignPostRight(PostInfo post, RightInfo right, bool flag);
        /// <summary>
        /// List form for a post.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightAssign/AssignPostRights", ReplyAction = "http://tempuri.org/IRightAssign/AssignPostRightsResponse")]
        void AssignPostRights(PostInfo post, List<RightInfo> data, bool flag);
        /// <summary>
        /// Single-right removal for a post.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightAssign/RemovePostRight", ReplyAction = "http://tempuri.org/IRightAssign/RemovePostRightResponse")]
        void RemovePostRight(PostInfo post, RightInfo right);
        /// <summary>
        /// List removal for a post.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightAssign/RemovePostRights", ReplyAction = "http://tempuri.org/IRightAssign/RemovePostRightsResponse")]
        void RemovePostRights(PostInfo post, List<RightInfo> data);
        /// <summary>
        /// Level form of the single-right assign with a flag.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightAssign/AssignLevelRight", ReplyAction = "http://tempuri.org/IRightAssign/AssignLevelRightResponse")]
        void AssignLevelRight(LevelInfo level, RightInfo right, bool flag);
        /// <summary>
        /// List form for a level.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightAssign/AssignLevelRights", ReplyAction = "http://tempuri.org/IRightAssign/AssignLevelRightsResponse")]
        void AssignLevelRights(LevelInfo level, List<RightInfo> data, bool flag);
        /// <summary>
        /// Single-right removal for a level.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightAssign/RemoveLevelRight", ReplyAction = "http://tempuri.org/IRightAssign/RemoveLevelRightResponse")]
        void RemoveLevelRight(LevelInfo level, RightInfo right);
        /// <summary>
        /// List removal for a level, taking whole LevelInfo and RightInfo objects.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightAssign/RemoveLevelRights", ReplyAction = "http://tempuri.org/IRightAssign/RemoveLevelRightsResponse")]
        void RemoveLevelRights(LevelInfo level, List<RightInfo> data);
        /// <summary>
        /// The form's restrictions go as one list keyed by formId.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IDataRestrictService/SaveFormRestricts", ReplyAction = "http://tempuri.org/IDataRestrictService/SaveFormRestrictsResponse")]
        void SaveFormRestricts(Guid formId, List<DataRestrictInfo> restrict);
        /// <summary>
        /// The rights travel as string codes, with one RightState for the whole call.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IDataRestrictService/switchDataRight", ReplyAction = "http://tempuri.org/IDataRestrictService/switchDataRightResponse")]
        void switchDataRight(Guid formId, List<string> rights, RightState state);
        /// <summary>
        /// Takes only the form Guid.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IDataRestrictService/clearDataRightSwitch", ReplyAction = "http://tempuri.org/IDataRestrictService/clearDataRightSwitchResponse")]
        void clearDataRightSwitch(Guid formId);
        /// <summary>
        /// Removal takes the restriction objects themselves, not a form id.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IDataRestrictService/RemoveDataRestricts", ReplyAction = "http://tempuri.org/IDataRestrictService/RemoveDataRestrictsResponse")]
        void RemoveDataRestricts(List<DataRestrictInfo> data);
        /// <summary>
        /// The parameter is named Id with a capital letter, and that name is the request element.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IDataRestrictService/getDataRestrictById", ReplyAction = "http://tempuri.org/IDataRestrictService/getDataRestrictByIdResponse")]
        DataRestrictInfo getDataRestrictById(Guid Id);
        /// <summary>
        /// Returns every restriction, with no filter.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IDataRestrictService/getAllDataRestrict", ReplyAction = "http://tempuri.org/IDataRestrictService/getAllDataRestrictResponse")]
        List<DataRestrictInfo> getAllDataRestrict();
        /// <summary>
        /// FormId is capitalised here, unlike formId in the calls above; each name must match the
        /// server's.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IDataRestrictService/getFormDataRestricts", ReplyAction = "http://tempuri.org/IDataRestrictService/getFormDataRestrictsResponse")]
        List<DataRestrictInfo> getFormDataRestricts(Guid FormId);
        /// <summary>
        /// Takes a list of organisations, so several can be queried in one request.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IDataRestrictService/getOrgDataRestricts", ReplyAction = "http://tempuri.org/IDataRestrictService/getOrgDataRestrictsResponse")]
        List<DataRestrictInfo> getOrgDataRestricts(List<OrganizationInfo> orgs);
        /// <summary>
        /// Takes a list of posts and returns restrictions.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IDataRestrictService/getPostDataRestricts", ReplyAction = "http://tempuri.org/IDataRestrictService/getPostDataRestrictsResponse")]
        List<DataRestrictInfo> getPostDataRestricts(List<PostInfo> posts);
        /// <summary>
        /// Takes a list of levels and returns restrictions.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IDataRestrictService/getLevelDataRestricts", ReplyAction = "http://tempuri.org/IDataRestrictService/getLevelDataRestrictsResponse")]
        List<DataRestrictInfo> getLevelDataRestricts(List<LevelInfo> levels);
        /// <summary>
        /// Takes a list of persons and returns restrictions.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IDataRestrictService/getPersonDataRestricts", ReplyAction = "http://tempuri.org/IDataRestrictService/getPersonDataRestrictsResponse")]
        List<DataRestrictInfo> getPersonDataRestricts(List<PersonInfo> persons);
        /// <summary>
        /// Rights get the same Save, Add, Update and Remove list quartet, with RightInfo items.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightService/SaveRights", ReplyAction = "http://tempuri.org/IRightService/SaveRightsResponse")]
        void SaveRights(List<RightInfo> data);
        /// <summary>
        /// The whole list goes in one message.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightService/AddRights", ReplyAction = "http://tempuri.org/IRightService/AddRightsResponse")]
        void AddRights(List<RightInfo> data);
        /// <summary>
        /// Same list type as AddRights.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightService/UpdateRights", ReplyAction = "http://tempuri.org/IRightService/UpdateRightsResponse")]
        void UpdateRights(List<RightInfo> data);
        /// <summary>
        /// Removal identifies rights by RightInfo objects.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightService/RemoveRights", ReplyAction = "http://tempuri.org/IRightService/RemoveRightsResponse")]
        void RemoveRights(List<RightInfo> data);
        /// <summary>
        /// Looks a right up by its string code, not by a Guid.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightService/getRightByCode", ReplyAction = "http://tempuri.org/IRightService/getRightByCodeResponse")]
        RightInfo getRightByCode(string code);
        /// <summary>
        /// Returns every right, with no filter.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightService/getAllRight", ReplyAction = "http://tempuri.org/IRightService/getAllRightResponse")]
        List<RightInfo> getAllRight();
        /// <summary>
        /// Takes no input and returns one RightInfo.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightService/CreateRightRoot", ReplyAction = "http://tempuri.org/IRightService/CreateRightRootResponse")]
        RightInfo CreateRightRoot();
        /// <summary>
        /// Takes a RightInfo and returns one; keep the returned object.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightService/CreateOneRightRoot", ReplyAction = "http://tempuri.org/IRightService/CreateOneRightRootResponse")]
        RightInfo CreateOneRightRoot(RightInfo info);
        /// <summary>
        /// A Dictionary&lt;string, RightState&gt; sent as one argument. It is serialized as
        /// key/value entries, and RightState values travel by member name, so both sides must
        /// define the same members.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightService/RightSwitch", ReplyAction = "http://tempuri.org/IRightService/RightSwitchResponse")]
        void RightSwitch( Dictionary<string, RightState> settings);
        /// <summary>
        /// The children of the given right come back as a list.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightService/getRightChilds", ReplyAction = "http://tempuri.org/IRightService/getRightChildsResponse")]
        List<RightInfo> getRightChilds(RightInfo info);
        /// <summary>
        /// Same types as getRightChilds, under its own Action.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightService/getRightBelongChilds", ReplyAction = "http://tempuri.org/IRightService/getRightBelongChildsResponse")]
        List<RightInfo> getRightBelongChilds(RightInfo info);
        /// <summary>
        /// Returns one design view object per form Guid.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightService/getRightDesignView", ReplyAction = "http://tempuri.org/IRightService/getRightDesignViewResponse")]
        RightDesignViewInfo getRightDesignView(Guid formId);
        /// <summary>
        /// Sends the whole view object.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightService/SaveRightDesignView", ReplyAction = "http://tempuri.org/IRightService/SaveRightDesignViewResponse")]
        void SaveRightDesignView(RightDesignViewInfo view);
        /// <summary>
        /// Deletes by form Guid rather than by view object.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IRightService/DeleteRightDesignView", ReplyAction = "http://tempuri.org/IRightService/DeleteRightDesignViewResponse")]
        void DeleteRightDesignView(Guid formId);
        /// <summary>
        /// Each IDConvert call turns one Guid into a display string, one request per Guid, so
        /// converting many ids costs many round trips.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IDConvert/ToDeptementName", ReplyAction = "http://tempuri.org/IDConvert/ToDeptementNameResponse")]
        string ToDeptementName(Guid deptId);
        /// <summary>
        /// Turns a group Guid into its name, one round trip per call.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IDConvert/ToGroupName", ReplyAction = "http://tempuri.org/IDConvert/ToGroupNameResponse")]
        string ToGroupName(Guid groupId);
        /// <summary>
        /// Turns a level Guid into its name, one round trip per call.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IDConvert/ToLevelName", ReplyAction = "http://tempuri.org/IDConvert/ToLevelNameResponse")]
        string ToLevelName(Guid levelId);
        /// <summary>
        /// Turns a person Guid into its name, one round trip per call.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IDConvert/ToPersonName", ReplyAction = "http://tempuri.org/IDConvert/ToPersonNameResponse")]
        string ToPersonName(Guid personId);
        /// <summary>
        /// Turns a post Guid into its name, one round trip per call.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IDConvert/ToPostName", ReplyAction = "http://tempuri.org/IDConvert/ToPostNameResponse")]
        string ToPostName(Guid postId);
        /// <summary>
        /// Sends a module name and a message. Even logging waits for the reply, because no
        /// operation here is one-way.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IOperateLog/OperateLog", ReplyAction = "http://tempuri.org/IOperateLog/OperateLogResponse")]
        void OperateLog(string module, string operateMsg);
        /// <summary>
        /// Adds a type string between the module and the message.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IOperateLog/OperateLogType", ReplyAction = "http://tempuri.org/IOperateLog/OperateLogTypeResponse")]
        void OperateLogType(string module, string type, string operateMsg);
        /// <summary>
        /// Takes nothing and returns a BusinessPackageInfo from the server.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBillPlatService/InitBP", ReplyAction = "http://tempuri.org/IBillPlatService/InitBPResponse")]
        BusinessPackageInfo InitBP();
        /// <summary>
        /// Three Guids and a short state produce one FormCellInfo result.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBillPlatService/InitFormCell", ReplyAction = "http://tempuri.org/IBillPlatService/InitFormCellResponse")]
        FormCellInfo InitFormCell(Guid id, Guid formId, Guid bpId, short state);
        /// <summary>
        /// Mixes Guids, a name and shorts; formType and state are shorts, not enums.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBillPlatService/InitFormList", ReplyAction = "http://tempuri.org/IBillPlatService/InitFormListResponse")]
        FormListInfo InitFormList(Guid id, Guid bpid, string formName, short formType, Guid userId, short state);
        /// <summary>
        /// defineType, sourceType and state are shorts; oId is a Guid.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBillPlatService/InitRefer", ReplyAction = "http://tempuri.org/IBillPlatService/InitReferResponse")]
        ReferInfo InitRefer(Guid id, string referName, short defineType, short sourceType, Guid oId, short state);
        /// <summary>
        /// Only an id goes in.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBillPlatService/InitUserFun", ReplyAction = "http://tempuri.org/IBillPlatService/InitUserFunResponse")]
        UserFunctionsInfo InitUserFun(Guid id);
        /// <summary>
        /// strIP is whatever string the caller passes; nothing in the contract fills in the real
        /// client address. The bool is the only outcome reported.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBillPlatService/DeleteBill", ReplyAction = "http://tempuri.org/IBillPlatService/DeleteBillResponse")]
        bool DeleteBill(Guid formId, string strIP, Guid personId);
        /// <summary>
        /// Returns the business package arguments for one package Guid.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBusinessPackage/GetListBPArgByBpId", ReplyAction = "http://tempuri.org/IBaseBusinessPackage/GetListBPArgByBpIdResponse")]
        List<BusinessArgInfo> GetListBPArgByBpId(Guid bpid);
        /// <summary>
        /// The name and the Guid go together, and the bool is the only answer.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBusinessPackage/ExistBPName", ReplyAction = "http://tempuri.org/IBaseBusinessPackage/ExistBPNameResponse")]
        bool ExistBPName(string bpName, Guid bpId);
        /// <summary>
        /// The package and its argument list are saved in one request.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBusinessPackage/SaveBusinessPackage", ReplyAction = "http://tempuri.org/IBaseBusinessPackage/SaveBusinessPackageResponse")]
        void SaveBusinessPackage(BusinessPackageInfo businessPackage, List<BusinessArgInfo> businessArgList);
        /// <summary>
        /// Deletes a package by its Guid.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBusinessPackage/DeleteBusinessPackage", ReplyAction = "http://tempuri.org/IBaseBusinessPackage/DeleteBusinessPackageResponse")]
        void DeleteBusinessPackage(Guid bpid);
        /// <summary>
        /// Returns every package, with no filter.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBusinessPackage/GetAllBusinessPackage", ReplyAction = "http://tempuri.org/IBaseBusinessPackage/GetAllBusinessPackageResponse")]
        List<BusinessPackageInfo> GetAllBusinessPackage();
        /// <summary>
        /// Id is declared as object, so the value must be a type the serializer knows, such as a
        /// Guid or one of the known types.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBusinessPackage/GetBusinessPackage", ReplyAction = "http://tempuri.org/IBaseBusinessPackage/GetBusinessPackageResponse")]
        BusinessPackageInfo GetBusinessPackage(object Id);
        /// <summary>
        /// Takes only the rule Guid.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseCodeRule/ResetCodeRule", ReplyAction = "http://tempuri.org/IBaseCodeRule/ResetCodeRuleResponse")]
        void ResetCodeRule(Guid ruleId);
        /// <summary>
        /// Uses the same object-typed id as GetBusinessPackage, with the same serialization rule.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseCodeRule/GetCodeRule", ReplyAction = "http://tempuri.org/IBaseCodeRule/GetCodeRuleResponse")]
        CodeRuleInfo GetCodeRule(object id);
        /// <summary>
        /// Takes a name and a Guid, and returns a bool answer.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseCodeRule/ExistRuleName", ReplyAction = "http://tempuri.org/IBaseCodeRule/ExistRuleNameResponse")]
        bool ExistRuleName(string ruleName, Guid ruleId);
        /// <summary>
        /// Deletes a rule by its Guid.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseCodeRule/DeleteCodeRule", ReplyAction = "http://tempuri.org/IBaseCodeRule/DeleteCodeRuleResponse")]
        void DeleteCodeRule(Guid ruleId);
        /// <summary>
        /// Returns a DataTable rather than typed items; it crosses the wire with its schema, so the
        /// columns arrive with the data.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseCodeRule/GetByBusinessPackage", ReplyAction = "http://tempuri.org/IBaseCodeRule/GetByBusinessPackageResponse")]
        System.Data.DataTable GetByBusinessPackage(Guid bpid);
        /// <summary>
        /// Returns an argument-free DataTable, with the same schema-carrying transfer as
        /// GetByBusinessPackage.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseCodeRule/GetAllList", ReplyAction = "http://tempuri.org/IBaseCodeRule/GetAllListResponse")]
        System.Data.DataTable GetAllList();
        /// <summary>
        /// Sends one CodeRuleInfo.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseCodeRule/SaveCodeRule", ReplyAction = "http://tempuri.org/IBaseCodeRule/SaveCodeRuleResponse")]
        void SaveCodeRule(CodeRuleInfo item);
        /// <summary>
        /// Takes a name and a Guid and returns a bool answer, like the other Exist... checks.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseDataSource/ExistDSName", ReplyAction = "http://tempuri.org/IBaseDataSource/ExistDSNameResponse")]
        bool ExistDSName(string dsName, Guid dsId);
        /// <summary>
        /// Deletes a data source by its Guid.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseDataSource/DeleteDataSource", ReplyAction = "http://tempuri.org/IBaseDataSource/DeleteDataSourceResponse")]
        void DeleteDataSource(Guid dsid);
        /// <summary>
        /// Sends one DataSourceInfo.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseDataSource/SaveDataSource", ReplyAction = "http://tempuri.org/IBaseDataSource/SaveDataSourceResponse")]
        void SaveDataSource(DataSourceInfo item);
        /// <summary>
        /// The views of a data source come back as TableMapInfo items.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseDataSource/GetListViewByDs", ReplyAction = "http://tempuri.org/IBaseDataSource/GetListViewByDsResponse")]
        List<TableMapInfo> GetListViewByDs(Guid dsId);
        /// <summary>
        /// Same types as GetListViewByDs, under its own Action.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseDataSource/GetListTableByDs", ReplyAction = "http://tempuri.org/IBaseDataSource/GetListTableByDsResponse")]
        List<TableMapInfo> GetListTableByDs(Guid dsId);
        /// <summary>
        /// Returns every data source, with no filter.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseDataSource/GetAllDataSource", ReplyAction = "http://tempuri.org/IBaseDataSource/GetAllDataSourceResponse")]
        List<DataSourceInfo> GetAllDataSource();
        /// <summary>
        /// The whole DataSourceInfo is sent, so it carries whatever connection details that object
        /// holds.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseDataSource/TestDBConnect", ReplyAction = "http://tempuri.org/IBaseDataSource/TestDBConnectResponse")]
        bool TestDBConnect(DataSourceInfo ds);
        /// <summary>
        /// Returns List&lt;object&gt;. Each item must be a primitive or known type; any other
        /// runtime type fails serialization instead of arriving.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseDataSource/GetServerComputer", ReplyAction = "http://tempuri.org/IBaseDataSource/GetServerComputerResponse")]
        List<object> GetServerComputer();
        /// <summary>
        /// Same List&lt;object&gt; result and rule, given a DataSourceInfo.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseDataSource/GetServerDataBase", ReplyAction = "http://tempuri.org/IBaseDataSource/GetServerDataBaseResponse")]
        List<object> GetServerDataBase(DataSourceInfo ds);
        /// <summary>
        /// The tables of the given data source come back as ExternalTableInfo items.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseDataSource/GetDataBaseTable", ReplyAction = "http://tempuri.org/IBaseDataSource/GetDataBaseTableResponse")]
        List<ExternalTableInfo> GetDataBaseTable(DataSourceInfo ds);
        /// <summary>
        /// Returns the fields of one ExternalTableInfo.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseDataSource/GetTableField", ReplyAction = "http://tempuri.org/IBaseDataSource/GetTableFieldResponse")]
        List<ExternalFieldInfo> GetTableField(ExternalTableInfo et);
        /// <summary>
        /// Sends one field.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseDataSource/SaveExternalField", ReplyAction = "http://tempuri.org/IBaseDataSource/SaveExternalFieldResponse")]
        void SaveExternalField(ExternalFieldInfo ef);
        /// <summary>
        /// Sends one table.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseDataSource/SaveExternalTable", ReplyAction = "http://tempuri.org/IBaseDataSource/SaveExternalTableResponse")]
        void SaveExternalTable(ExternalTableInfo et);
        /// <summary>
        /// The id is object-typed again, so a Guid or a known type must be passed.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseFieldMap/GetFieldMap", ReplyAction = "http://tempuri.org/IBaseFieldMap/GetFieldMapResponse")]
        FieldMapInfo GetFieldMap(object id);
        /// <summary>
        /// fieldId comes before tableId, the reverse of ExistFieldName's tableId-then-fieldId
        /// order.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseFieldMap/DelFieldCheck", ReplyAction = "http://tempuri.org/IBaseFieldMap/DelFieldCheckResponse")]
        bool DelFieldCheck(Guid fieldId, Guid tableId);
        /// <summary>
        /// Takes tableId, then fieldId, then the name string.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseFieldMap/ExistFieldName", ReplyAction = "http://tempuri.org/IBaseFieldMap/ExistFieldNameResponse")]
        bool ExistFieldName(Guid tableId, Guid fieldId, string name);
        /// <summary>
        /// Deletes a field map by its Guid.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseFieldMap/DeleteFieldMap", ReplyAction = "http://tempuri.org/IBaseFieldMap/DeleteFieldMapResponse")]
        void DeleteFieldMap(Guid fieldId);
        /// <summary>
        /// Returns the field maps for one table Guid.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseFieldMap/GetListWithCalculate", ReplyAction = "http://tempuri.org/IBaseFieldMap/GetListWithCalculateResponse")]
        List<FieldMapInfo> GetListWithCalculate(Guid tableId);
        /// <summary>
        /// Same argument and result types as GetListWithCalculate.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseFieldMap/GetListByTableId", ReplyAction = "http://tempuri.org/IBaseFieldMap/GetListByTableIdResponse")]
        List<FieldMapInfo> GetListByTableId(Guid tableId);
        /// <summary>
        /// Same table-Guid shape again.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseFieldMap/GetCalculateListByTableId", ReplyAction = "http://tempuri.org/IBaseFieldMap/GetCalculateListByTableIdResponse")]
        List<FieldMapInfo> GetCalculateListByTableId(Guid tableId);
        /// <summary>
        /// GetListByTableId2, 3 and 23 share the table-Guid signature; only the Action picks the
        /// variant.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseFieldMap/GetListByTableId2", ReplyAction = "http://tempuri.org/IBaseFieldMap/GetListByTableId2Response")]
        List<FieldMapInfo> GetListByTableId2(Guid tableId);
        /// <summary>
        /// Same signature as GetListByTableId2.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseFieldMap/GetListByTableId3", ReplyAction = "http://tempuri.org/IBaseFieldMap/GetListByTableId3Response")]
        List<FieldMapInfo> GetListByTableId3(Guid tableId);
        /// <summary>
        /// Same signature as GetListByTableId2.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseFieldMap/GetListByTableId23", ReplyAction = "http://tempuri.org/IBaseFieldMap/GetListByTableId23Response")]
        List<FieldMapInfo> GetListByTableId23(Guid tableId);
        /// <summary>
        /// Takes a cell type string and returns a data type string.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseFieldMap/GetCellDataType", ReplyAction = "http://tempuri.org/IBaseFieldMap/GetCellDataTypeResponse")]
        string GetCellDataType(string cellType);
        /// <summary>
        /// Takes no argument; the result is a string, not a number.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseFieldMap/GetFieldLength", ReplyAction = "http://tempuri.org/IBaseFieldMap/GetFieldLengthResponse")]
        string GetFieldLength();
        /// <summary>
        /// Returns one FormCellInfo for a form Guid.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseFormCell/GetByFormId", ReplyAction = "http://tempuri.org/IBaseFormCell/GetByFormIdResponse")]
        FormCellInfo GetByFormId(Guid formId);
        /// <summary>
        /// Takes no argument and returns a list of FormListInfo.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseFormList/GetUsingFormlsit", ReplyAction = "http://tempuri.org/IBaseFormList/GetUsingFormlsitResponse")]
        List<FormListInfo> GetUsingFormlsit();
        /// <summary>
        /// The form, the caller's IP string and the person Guid go together, as in DeleteBill.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseFormList/GetFormIsOpen", ReplyAction = "http://tempuri.org/IBaseFormList/GetFormIsOpenResponse")]
        bool GetFormIsOpen(Guid formId, string strIP, Guid personId);
        /// <summary>
        /// Takes the same three arguments as GetFormIsOpen; the opened form comes back.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseFormList/OpenForm", ReplyAction = "http://tempuri.org/IBaseFormList/OpenFormResponse")]
        FormListInfo OpenForm(Guid formId, string strIP, Guid personId);
        /// <summary>
        /// CloseForm takes only the form Guid, without the IP or person that OpenForm sent.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseFormList/CloseForm", ReplyAction = "http://tempuri.org/IBaseFormList/CloseFormResponse")]
        void CloseForm(Guid formId);
        /// <summary>
        /// bUse is a plain bool flag sent with the form Guid.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseFormList/FormWebUse", ReplyAction = "http://tempuri.org/IBaseFormList/FormWebUseResponse")]
        void FormWebUse(Guid formId, bool bUse);
        /// <summary>
        /// Returns a bool answer for one form Guid.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseFormList/GetFormIsUse", ReplyAction = "http://tempuri.org/IBaseFormList/GetFormIsUseResponse")]
        bool GetFormIsUse(Guid formId);
        /// <summary>
        /// The parameter is named Id with a capital letter.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseFormList/GetFormList", ReplyAction = "http://tempuri.org/IBaseFormList/GetFormListResponse")]
        FormListInfo GetFormList(Guid Id);
        /// <summary>
        /// Needs both the form Guid and the table Guid.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseFormList/GetListFormItem", ReplyAction = "http://tempuri.org/IBaseFormList/GetListFormItemResponse")]
        List<FormItemInfo> GetListFormItem(Guid formId, Guid tableId);
        /// <summary>
        /// Returns a DateTime from the server rather than from the local clock.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseFormList/GetAplicationDateTime", ReplyAction = "http://tempuri.org/IBaseFormList/GetAplicationDateTimeResponse")]
        DateTime GetAplicationDateTime();
        /// <summary>
        /// Object-typed id, with the same rule as GetFieldMap.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseTableMap/GetTableMap", ReplyAction = "http://tempuri.org/IBaseTableMap/GetTableMapResponse")]
        TableMapInfo GetTableMap(object id);
        /// <summary>
        /// Five arguments go in one request, the table map and four lists, and the bool is the only
        /// result.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseTableMap/SaveView", ReplyAction = "http://tempuri.org/IBaseTableMap/SaveViewResponse")]
        bool SaveView(TableMapInfo tableMap, List<FieldMapInfo> fieldMapList, List<ViewJoinInfo> viewJoinList, List<ViewOnInfo> viewOnList, List<ViewColInfo> viewColList);
        /// <summary>
        /// Deletes by view Guid and returns a bool result.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseTableMap/DeleteView", ReplyAction = "http://tempuri.org/IBaseTableMap/DeleteViewResponse")]
        bool DeleteView(Guid viewId);
        /// <summary>
        /// Returns the tables for one form.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseTableMap/GetFormTable", ReplyAction = "http://tempuri.org/IBaseTableMap/GetFormTableResponse")]
        List<TableMapInfo> GetFormTable(Guid formId);
        /// <summary>
        /// Returns the views for one form, with the same types as GetFormTable.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseTableMap/GetFormView", ReplyAction = "http://tempuri.org/IBaseTableMap/GetFormViewResponse")]
        List<TableMapInfo> GetFormView(Guid formId);
        /// <summary>
        /// Returns the views for a business package Guid.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseTableMap/GetBusinessPackageView", ReplyAction = "http://tempuri.org/IBaseTableMap/GetBusinessPackageViewResponse")]
        List<TableMapInfo> GetBusinessPackageView(Guid bpid);
        /// <summary>
        /// Returns the joins of one view.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseTableMap/GetViewJoinList", ReplyAction = "http://tempuri.org/IBaseTableMap/GetViewJoinListResponse")]
        List<ViewJoinInfo> GetViewJoinList(Guid viewId);
        /// <summary>
        /// Returns the columns of one view.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseTableMap/GetViewColList", ReplyAction = "http://tempuri.org/IBaseTableMap/GetViewColListResponse")]
        List<ViewColInfo> GetViewColList(Guid viewId);
        /// <summary>
        /// Keyed by vjId, not by the view Guid its neighbours use.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseTableMap/GetViewOnList", ReplyAction = "http://tempuri.org/IBaseTableMap/GetViewOnListResponse")]
        List<ViewOnInfo> GetViewOnList(Guid vjId);
        /// <summary>
        /// Returns one TableMapInfo for a form.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseTableMap/GetBillMain", ReplyAction = "http://tempuri.org/IBaseTableMap/GetBillMainResponse")]
        TableMapInfo GetBillMain(Guid formId);
        /// <summary>
        /// Returns a list of TableMapInfo for a form.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseTableMap/GetBillDetail", ReplyAction = "http://tempuri.org/IBaseTableMap/GetBillDetailResponse")]
        List<TableMapInfo> GetBillDetail(Guid formId);
        /// <summary>
        /// Takes only trueName, with no Guid, unlike the other Exist... checks.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseTableMap/ExistTableName", ReplyAction = "http://tempuri.org/IBaseTableMap/ExistTableNameResponse")]
        bool ExistTableName(string trueName);
        /// <summary>
        /// Returns the field groups for one table Guid.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/GetFieldGroupListByTableId", ReplyAction = "http://tempuri.org/IBaseBill/GetFieldGroupListByTableIdResponse")]
        List<FieldGroupInfo> GetFieldGroupListByTableId(Guid tablieId);
        /// <summary>
        /// A field group and its settings list go in one request.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/SaveFieldGroup", ReplyAction = "http://tempuri.org/IBaseBill/SaveFieldGroupResponse")]
        void SaveFieldGroup(FieldGroupInfo item, List<FieldGroupSetInfo> fieldGroupSetList);
        /// <summary>
        /// Deletes a field group by its Guid.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/DeleteFieldGroup", ReplyAction = "http://tempuri.org/IBaseBill/DeleteFieldGroupResponse")]
        void DeleteFieldGroup(Guid fieldGroupId);
        /// <summary>
        /// Five lists follow the form Guid, and all of them travel in one request.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/SaveFunByRight", ReplyAction = "http://tempuri.org/IBaseBill/SaveFunByRightResponse")]
        void SaveFunByRight(Guid formId, List<UserFunctionsInfo> userFunList, List<FunParameterInfo> funParamList, List<FunFilterInfo> funFilterList, List<FunSortInfo> funSortList, List<ParamRangeInfo> paramRangeList);
        /// <summary>
        /// Same five lists as SaveFunByRight, but keyed by referId.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/SaveFunByRefer", ReplyAction = "http://tempuri.org/IBaseBill/SaveFunByReferResponse")]
        void SaveFunByRefer(Guid referId, List<UserFunctionsInfo> userFunList, List<FunParameterInfo> funParamList, List<FunFilterInfo> funFilterList, List<FunSortInfo> funSortList, List<ParamRangeInfo> paramRangeList);
        /// <summary>
        /// Same lists as SaveFunByRight, keyed by formId, under its own Action.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/SaveFunByReport", ReplyAction = "http://tempuri.org/IBaseBill/SaveFunByReportResponse")]
        void SaveFunByReport(Guid formId, List<UserFunctionsInfo> userFunList, List<FunParameterInfo> funParamList, List<FunFilterInfo> funFilterList, List<FunSortInfo> funSortList, List<ParamRangeInfo> paramRangeList);
        /// <summary>
        /// Takes only three lists; there are no sort or range lists here.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/SaveFun2", ReplyAction = "http://tempuri.org/IBaseBill/SaveFun2Response")]
        void SaveFun2(Guid formId, List<UserFunctionsInfo> userFunList, List<FunParameterInfo> funParamList, List<FunFilterInfo> funFilterList);
        /// <summary>
        /// Takes six lists, adding FunFieldInfo to the SaveFunByRight set.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/SaveFun0", ReplyAction = "http://tempuri.org/IBaseBill/SaveFun0Response")]
        void SaveFun0(Guid formId, List<UserFunctionsInfo> userFunList, List<FunParameterInfo> funParamList, List<FunFilterInfo> funFilterList, List<FunFieldInfo> funFieldList, List<FunSortInfo> funSortList, List<ParamRangeInfo> paramRangeList);
        /// <summary>
        /// Returns the cell types of one form.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/GetCellTypeList", ReplyAction = "http://tempuri.org/IBaseBill/GetCellTypeListResponse")]
        List<CellTypeInfo> GetCellTypeList(Guid formId);
        /// <summary>
        /// Returns a DataTable, not typed items.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/GetListFieldName", ReplyAction = "http://tempuri.org/IBaseBill/GetListFieldNameResponse")]
        System.Data.DataTable GetListFieldName(Guid formId);
        /// <summary>
        /// expFile is a plain string; only the name travels, not any file content.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/ExpBusinessPackage", ReplyAction = "http://tempuri.org/IBaseBill/ExpBusinessPackageResponse")]
        void ExpBusinessPackage(Guid bpId, string expFile);
        /// <summary>
        /// impFile is likewise only a string; no file content is in the request.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/ImpBusinessPackage", ReplyAction = "http://tempuri.org/IBaseBill/ImpBusinessPackageResponse")]
        void ImpBusinessPackage(string impFile);
        /// <summary>
        /// Returns the views of a business package.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/GetListView", ReplyAction = "http://tempuri.org/IBaseBill/GetListViewResponse")]
        List<TableMapInfo> GetListView(Guid bpId);
        /// <summary>
        /// Returns packages keyed by a person Guid.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/GetListBP", ReplyAction = "http://tempuri.org/IBaseBill/GetListBPResponse")]
        List<BusinessPackageInfo> GetListBP(Guid personId);
        /// <summary>
        /// Returns the bills of one package as FormListInfo items.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/GetListBill", ReplyAction = "http://tempuri.org/IBaseBill/GetListBillResponse")]
        List<FormListInfo> GetListBill(Guid bpId);
        /// <summary>
        /// Same types as GetListBill, under its own Action.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/GetListReport", ReplyAction = "http://tempuri.org/IBaseBill/GetListReportResponse")]
        List<FormListInfo> GetListReport(Guid bpId);
        /// <summary>
        /// Same types again, under its own Action.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/GetListBaseData", ReplyAction = "http://tempuri.org/IBaseBill/GetListBaseDataResponse")]
        List<FormListInfo> GetListBaseData(Guid bpId);
        /// <summary>
        /// Takes a name and a Guid, and returns a bool answer.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/ExistFormName", ReplyAction = "http://tempuri.org/IBaseBill/ExistFormNameResponse")]
        bool ExistFormName(string formName, Guid formId);
        /// <summary>
        /// Returns an int code for a table, a field and a cell type.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/ConvertTypeCheckForBill", ReplyAction = "http://tempuri.org/IBaseBill/ConvertTypeCheckForBillResponse")]
        int ConvertTypeCheckForBill(Guid tableId, Guid fieldId, string cellType);
        /// <summary>
        /// Like ConvertTypeCheckForBill, but without the table Guid.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/ConvertTypeCheckForBaseData", ReplyAction = "http://tempuri.org/IBaseBill/ConvertTypeCheckForBaseDataResponse")]
        int ConvertTypeCheckForBaseData(Guid fieldId, string cellType);
        /// <summary>
        /// Returns a MessageInfo; DropDownListType is sent by value.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/ConvertDropDownListType", ReplyAction = "http://tempuri.org/IBaseBill/ConvertDropDownListTypeResponse")]
        MessageInfo ConvertDropDownListType(UserFunctionsInfo userFun, DropDownListType ddlType);
        /// <summary>
        /// The field list comes before the table map here.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/CheckOnlyOrMust", ReplyAction = "http://tempuri.org/IBaseBill/CheckOnlyOrMustResponse")]
        MessageInfo CheckOnlyOrMust(List<FieldMapInfo> fieldMap, TableMapInfo tableMap);
        /// <summary>
        /// Takes three arguments and returns one bool result.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/SaveBaseData", ReplyAction = "http://tempuri.org/IBaseBill/SaveBaseDataResponse")]
        bool SaveBaseData(FormListInfo formList, FormCellInfo formCell, List<CellTypeInfo> cellTypeList);
        /// <summary>
        /// Six arguments go in one request, with a bool result.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/SaveBill", ReplyAction = "http://tempuri.org/IBaseBill/SaveBillResponse")]
        bool SaveBill(FormListInfo formList, List<TableMapInfo> tableMapList, List<FieldMapInfo> fieldMapList, FormCellInfo formCell, List<FormItemInfo> formItemList, List<CellTypeInfo> cellTypeList);
        /// <summary>
        /// Returns a bool answer for one form.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/CheckBillDataExist", ReplyAction = "http://tempuri.org/IBaseBill/CheckBillDataExistResponse")]
        bool CheckBillDataExist(Guid formId);
        /// <summary>
        /// Takes the same three arguments as DeleteBill, but returns a string.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/DeleteFormCheck", ReplyAction = "http://tempuri.org/IBaseBill/DeleteFormCheckResponse")]
        string DeleteFormCheck(Guid formId, string strIP, Guid personId);
        /// <summary>
        /// Sends the whole table map and returns a MessageInfo.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/DeleteTableCheck", ReplyAction = "http://tempuri.org/IBaseBill/DeleteTableCheckResponse")]
        MessageInfo DeleteTableCheck(TableMapInfo tableMap);
        /// <summary>
        /// Returns one ReportSetInfo per form.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/GetReportSet", ReplyAction = "http://tempuri.org/IBaseBill/GetReportSetResponse")]
        ReportSetInfo GetReportSet(Guid formId);
        /// <summary>
        /// Returns one TableMapInfo per form.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/GetReportSourceTable", ReplyAction = "http://tempuri.org/IBaseBill/GetReportSourceTableResponse")]
        TableMapInfo GetReportSourceTable(Guid formId);
        /// <summary>
        /// Returns the filters of one form as a list.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/GetReportFilterListByFormId", ReplyAction = "http://tempuri.org/IBaseBill/GetReportFilterListByFormIdResponse")]
        List<ReportFilterInfo> GetReportFilterListByFormId(Guid formId);
        /// <summary>
        /// Returns a separate list type, ReportFilterrtInfo, from GetReportFilterListByFormId.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/GetReportFilterRTListByFormId", ReplyAction = "http://tempuri.org/IBaseBill/GetReportFilterRTListByFormIdResponse")]
        List<ReportFilterrtInfo> GetReportFilterRTListByFormId(Guid formId);
        /// <summary>
        /// The row, column and row-column lists share the ReportrcInfo type and the form-Guid
        /// argument.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/GetRowListByFormId", ReplyAction = "http://tempuri.org/IBaseBill/GetRowListByFormIdResponse")]
        List<ReportrcInfo> GetRowListByFormId(Guid formId);
        /// <summary>
        /// Same types as GetRowListByFormId.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/GetColListByFormId", ReplyAction = "http://tempuri.org/IBaseBill/GetColListByFormIdResponse")]
        List<ReportrcInfo> GetColListByFormId(Guid formId);
        /// <summary>
        /// Same types as GetRowListByFormId.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/GetRowColListByFormId", ReplyAction = "http://tempuri.org/IBaseBill/GetRowColListByFormIdResponse")]
        List<ReportrcInfo> GetRowColListByFormId(Guid formId);
        /// <summary>
        /// Returns the report values of one form.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/GetReportValueListByFormId", ReplyAction = "http://tempuri.org/IBaseBill/GetReportValueListByFormIdResponse")]
        List<ReportValueInfo> GetReportValueListByFormId(Guid formId);
        /// <summary>
        /// Both the argument and the result are object, so whatever oCell holds must be a
        /// serializable, known type in each direction.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/ResetCellArea", ReplyAction = "http://tempuri.org/IBaseBill/ResetCellAreaResponse")]
        object ResetCellArea(object oCell);
        /// <summary>
        /// oCell is object-typed and followed by four report arguments; the object result again
        /// needs a known type.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/SetGeneralReport", ReplyAction = "http://tempuri.org/IBaseBill/SetGeneralReportResponse")]
        object SetGeneralReport(object oCell, List<ReportrcInfo> reportRCList, List<ReportFilterInfo> reportFilterList, ReportSetInfo reportSet, List<ReportCellInfo> reportCellList);
        /// <summary>
        /// Like SetGeneralReport, but with separate row and column lists plus a value list.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/SetComplexReport", ReplyAction = "http://tempuri.org/IBaseBill/SetComplexReportResponse")]
        object SetComplexReport(object oCell, List<ReportrcInfo> reportRowList, List<ReportrcInfo> reportColList, List<ReportFilterInfo> reportFilterList, List<ReportValueInfo> reportValueList, ReportSetInfo reportSet, List<ReportCellInfo> reportCellList);
        /// <summary>
        /// Seven arguments go in one request, with a bool result.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/SaveGeneralReport", ReplyAction = "http://tempuri.org/IBaseBill/SaveGeneralReportResponse")]
        bool SaveGeneralReport(FormListInfo form, FormCellInfo formCell, List<ReportrcInfo> reportRcList, List<ReportFilterInfo> reportFilterList, List<ReportFilterrtInfo> reportFilterrtList, ReportSetInfo reportSet, List<ReportCellInfo> reportCellList);
        /// <summary>
        /// Takes eight arguments, adding reportValueList to SaveGeneralReport's set.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/SaveComplexReport", ReplyAction = "http://tempuri.org/IBaseBill/SaveComplexReportResponse")]
        bool SaveComplexReport(FormListInfo form, FormCellInfo formCell, List<ReportrcInfo> reportRcList, List<ReportFilterInfo> reportFilterList, List<ReportFilterrtInfo> reportFilterrtList, List<ReportValueInfo> reportValueList, ReportSetInfo reportSet, List<ReportCellInfo> reportCellList);
        /// <summary>
        /// Returns the settings of one field group.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseBill/GetListFieldGroupSet", ReplyAction = "http://tempuri.org/IBaseBill/GetListFieldGroupSetResponse")]
        List<FieldGroupSetInfo> GetListFieldGroupSet(Guid fieldGroupId);
        /// <summary>
        /// Returns every cell function; takes no argument.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseCellFunction/GetAllCellFunction", ReplyAction = "http://tempuri.org/IBaseCellFunction/GetAllCellFunctionResponse")]
        List<CellFunctionInfo> GetAllCellFunction();
        /// <summary>
        /// Takes a name and a Guid, and returns a bool answer.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseRefer/ExistReferName", ReplyAction = "http://tempuri.org/IBaseRefer/ExistReferNameResponse")]
        bool ExistReferName(string referName, Guid referId);
        /// <summary>
        /// ReferSource is a short sent next to the source Guid, and the result is an int.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseRefer/GetReferShowType", ReplyAction = "http://tempuri.org/IBaseRefer/GetReferShowTypeResponse")]
        int GetReferShowType(Guid ReferSourceid, short ReferSource);
        /// <summary>
        /// Takes the same two arguments and returns a string.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseRefer/GetReferSourceName", ReplyAction = "http://tempuri.org/IBaseRefer/GetReferSourceNameResponse")]
        string GetReferSourceName(Guid ReferSourceid, short ReferSource);
        /// <summary>
        /// Takes the same two arguments and returns field maps.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseRefer/GetReferFieldList", ReplyAction = "http://tempuri.org/IBaseRefer/GetReferFieldListResponse")]
        List<FieldMapInfo> GetReferFieldList(Guid ReferSourceid, short ReferSource);
        /// <summary>
        /// Returns the refer tables for one refer Guid.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseRefer/GetListReferTableByReferId", ReplyAction = "http://tempuri.org/IBaseRefer/GetListReferTableByReferIdResponse")]
        List<ReferTableInfo> GetListReferTableByReferId(Guid referId);
        /// <summary>
        /// Returns the refer filters for one refer Guid.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseRefer/GetListReferFilterByReferId", ReplyAction = "http://tempuri.org/IBaseRefer/GetListReferFilterByReferIdResponse")]
        List<ReferFilterInfo> GetListReferFilterByReferId(Guid referId);
        /// <summary>
        /// Returns the refer sorts for one refer Guid.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseRefer/GetListReferSortByReferId", ReplyAction = "http://tempuri.org/IBaseRefer/GetListReferSortByReferIdResponse")]
        List<ReferSortInfo> GetListReferSortByReferId(Guid referId);
        /// <summary>
        /// The refer and five lists go in one request, including a tree list.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseRefer/SaveCustomRefer", ReplyAction = "http://tempuri.org/IBaseRefer/SaveCustomReferResponse")]
        void SaveCustomRefer(ReferInfo refer, List<ReferTableInfo> referTableList, List<ReferDataSchemaInfo> referDataSchemaList, List<ReferFilterInfo> referFilterList, List<ReferSortInfo> referSortList, List<ReferTreeInfo> referTreeList);
        /// <summary>
        /// Same as SaveCustomRefer, but without the tree list.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseRefer/SaveBusinessRefer", ReplyAction = "http://tempuri.org/IBaseRefer/SaveBusinessReferResponse")]
        void SaveBusinessRefer(ReferInfo refer, List<ReferTableInfo> referTableList, List<ReferDataSchemaInfo> referDataSchemaList, List<ReferFilterInfo> referFilterList, List<ReferSortInfo> referSortList);
        /// <summary>
        /// Sends the refer together with its value set list.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseRefer/SaveRefer", ReplyAction = "http://tempuri.org/IBaseRefer/SaveReferResponse")]
        void SaveRefer(ReferInfo item, List<ReferValueSetInfo> referValueSetList);
        /// <summary>
        /// Deletes a refer by its Guid.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseRefer/DeleteRefer", ReplyAction = "http://tempuri.org/IBaseRefer/DeleteReferResponse")]
        void DeleteRefer(Guid referId);
        /// <summary>
        /// Returns the refers of one business package.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseRefer/GetListReferByBusinessPackage", ReplyAction = "http://tempuri.org/IBaseRefer/GetListReferByBusinessPackageResponse")]
        List<ReferInfo> GetListReferByBusinessPackage(Guid businessPackageId);
        /// <summary>
        /// Returns the refers of one data source.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseRefer/GetListByDataSource", ReplyAction = "http://tempuri.org/IBaseRefer/GetListByDataSourceResponse")]
        List<ReferInfo> GetListByDataSource(Guid dataSourceId);
        /// <summary>
        /// Returns the value settings of one refer.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseRefer/GetListReferValueSet", ReplyAction = "http://tempuri.org/IBaseRefer/GetListReferValueSetResponse")]
        List<ReferValueSetInfo> GetListReferValueSet(Guid referId);
        /// <summary>
        /// Keyed by a refer Guid; the rest of this group takes a form Guid.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseUserFunctions/GetReferUserFunList", ReplyAction = "http://tempuri.org/IBaseUserFunctions/GetReferUserFunListResponse")]
        List<UserFunctionsInfo> GetReferUserFunList(Guid referId);
        /// <summary>
        /// Form-keyed list. The Right, RFV, NotFill, Fill, Query and Save variants share this
        /// signature.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseUserFunctions/GetRightUserFunList", ReplyAction = "http://tempuri.org/IBaseUserFunctions/GetRightUserFunListResponse")]
        List<UserFunctionsInfo> GetRightUserFunList(Guid formId);
        /// <summary>
        /// Same signature as GetRightUserFunList.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseUserFunctions/GetRFVUserFunList", ReplyAction = "http://tempuri.org/IBaseUserFunctions/GetRFVUserFunListResponse")]
        List<UserFunctionsInfo> GetRFVUserFunList(Guid formId);
        /// <summary>
        /// Same form-Guid signature; only the Action chooses the list.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseUserFunctions/GetNotFillUserFunList", ReplyAction = "http://tempuri.org/IBaseUserFunctions/GetNotFillUserFunListResponse")]
        List<UserFunctionsInfo> GetNotFillUserFunList(Guid formId);
        /// <summary>
        /// Same form-Guid signature; only the Action chooses the list.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseUserFunctions/GetFillUserFunList", ReplyAction = "http://tempuri.org/IBaseUserFunctions/GetFillUserFunListResponse")]
        List<UserFunctionsInfo> GetFillUserFunList(Guid formId);
        /// <summary>
        /// Same form-Guid signature.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseUserFunctions/GetQueryUserFunList", ReplyAction = "http://tempuri.org/IBaseUserFunctions/GetQueryUserFunListResponse")]
        List<UserFunctionsInfo> GetQueryUserFunList(Guid formId);
        /// <summary>
        /// Same form-Guid signature.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseUserFunctions/GetSaveUserFunList", ReplyAction = "http://tempuri.org/IBaseUserFunctions/GetSaveUserFunListResponse")]
        List<UserFunctionsInfo> GetSaveUserFunList(Guid formId);
        /// <summary>
        /// Same form-Guid signature, without a variant prefix.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseUserFunctions/GetUserFunList", ReplyAction = "http://tempuri.org/IBaseUserFunctions/GetUserFunListResponse")]
        List<UserFunctionsInfo> GetUserFunList(Guid formId);
        /// <summary>
        /// Returns the parameters of one function Guid.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseUserFunctions/GetFunParamList", ReplyAction = "http://tempuri.org/IBaseUserFunctions/GetFunParamListResponse")]
        List<FunParameterInfo> GetFunParamList(Guid funId);
        /// <summary>
        /// Returns the filters of one function.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseUserFunctions/GetFunFilterList", ReplyAction = "http://tempuri.org/IBaseUserFunctions/GetFunFilterListResponse")]
        List<FunFilterInfo> GetFunFilterList(Guid funId);
        /// <summary>
        /// Returns the sorts of one function.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseUserFunctions/GetFunSortList", ReplyAction = "http://tempuri.org/IBaseUserFunctions/GetFunSortListResponse")]
        List<FunSortInfo> GetFunSortList(Guid funId);
        /// <summary>
        /// Returns the fields of one function.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseUserFunctions/GetFunFieldList", ReplyAction = "http://tempuri.org/IBaseUserFunctions/GetFunFieldListResponse")]
        List<FunFieldInfo> GetFunFieldList(Guid funId);
        /// <summary>
        /// Returns the parameter ranges of one function.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseUserFunctions/GetParamRangeList", ReplyAction = "http://tempuri.org/IBaseUserFunctions/GetParamRangeListResponse")]
        List<ParamRangeInfo> GetParamRangeList(Guid funId);
        /// <summary>
        /// Deletes a function by its Guid.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseUserFunctions/DeleteUserFunctions", ReplyAction = "http://tempuri.org/IBaseUserFunctions/DeleteUserFunctionsResponse")]
        void DeleteUserFunctions(Guid funId);
        /// <summary>
        /// Takes funId, then name, then formId, and returns only a bool answer.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IBaseUserFunctions/ExistFunName", ReplyAction = "http://tempuri.org/IBaseUserFunctions/ExistFunNameResponse")]
        bool ExistFunName(Guid funId, string name, Guid formId);
        /// <summary>
        /// MenuFlag and MenuInfo here are Guids and OwnerType is an int, not the MenuInfo type used
        /// elsewhere.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuTree/AddMenuTree", ReplyAction = "http://tempuri.org/IMenuTree/AddMenuTreeResponse")]
        void AddMenuTree(Guid MenuFlag, int OwnerType, Guid MenuInfo);
        /// <summary>
        /// Removes by owner Guid.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuTree/RemoveOwner", ReplyAction = "http://tempuri.org/IMenuTree/RemoveOwnerResponse")]
        void RemoveOwner(Guid OwnerID);
        /// <summary>
        /// Removes by group Guid.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuTree/RemoveGroup", ReplyAction = "http://tempuri.org/IMenuTree/RemoveGroupResponse")]
        void RemoveGroup(Guid GroupID);
        /// <summary>
        /// Returns bare Guids.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuTree/GetGroups", ReplyAction = "http://tempuri.org/IMenuTree/GetGroupsResponse")]
        List<Guid> GetGroups();
        /// <summary>
        /// Returns the owner Guids of one group.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuTree/GetOwnerByGroupID", ReplyAction = "http://tempuri.org/IMenuTree/GetOwnerByGroupIDResponse")]
        List<Guid> GetOwnerByGroupID(Guid GroupID);
        /// <summary>
        /// Returns an int owner type for one owner Guid, the same int form that AddMenuTree takes.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IMenuTree/GetOwnerTypeByID", ReplyAction = "http://tempuri.org/IMenuTree/GetOwnerTypeByIDResponse")]
        int GetOwnerTypeByID(Guid OwnerID);
        /// <summary>
        /// Takes no user argument; the person returned is decided on the server side.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISystemPlatService/getCurrentUser", ReplyAction = "http://tempuri.org/ISystemPlatService/getCurrentUserResponse")]
        PersonInfo getCurrentUser();
        /// <summary>
        /// The login id, the current password and the new password travel as string arguments in
        /// one request.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISystemPlatService/ChangePassword", ReplyAction = "http://tempuri.org/ISystemPlatService/ChangePasswordResponse")]
        void ChangePassword(string loginId, string passwd, string newpasswd);
        /// <summary>
        /// Takes no argument and returns a string.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISystemPlatService/FindPassword", ReplyAction = "http://tempuri.org/ISystemPlatService/FindPasswordResponse")]
        string FindPassword();
        /// <summary>
        /// Sends the login id, the password, the ClientType and the client's Version together, and
        /// LoginState is the answer. System.Version is serializable, so major, minor, build and
        /// revision all arrive.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISystemPlatService/Loginning", ReplyAction = "http://tempuri.org/ISystemPlatService/LoginningResponse")]
        LoginState Loginning(string loginId, string passwd, ClientType clienttype, Version clientVersion);
        /// <summary>
        /// Like getUserPosts, but for the current user, with no argument.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISystemPlatService/CurrentUserPosts", ReplyAction = "http://tempuri.org/ISystemPlatService/CurrentUserPostsResponse")]
        List<PostInfo> CurrentUserPosts();
        /// <summary>
        /// Current-user form of getUserPrimOrganization.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISystemPlatService/CurrentUserPrimOrganization", ReplyAction = "http://tempuri.org/ISystemPlatService/CurrentUserPrimOrganizationResponse")]
        OrganizationInfo CurrentUserPrimOrganization();
        /// <summary>
        /// Current-user form of getUserPostOrganization.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISystemPlatService/CurrentUserPostOrganization", ReplyAction = "http://tempuri.org/ISystemPlatService/CurrentUserPostOrganizationResponse")]
        List<OrganizationInfo> CurrentUserPostOrganization();
        /// <summary>
        /// Current-user form of getUserBelongGroup.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISystemPlatService/CurrentUserBelongGroup", ReplyAction = "http://tempuri.org/ISystemPlatService/CurrentUserBelongGroupResponse")]
        List<GroupInfo> CurrentUserBelongGroup();
        /// <summary>
        /// Returns a string-to-string Dictionary for one name, serialized as key/value entries.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISystemPlatService/getDictionary", ReplyAction = "http://tempuri.org/ISystemPlatService/getDictionaryResponse")]
        Dictionary<string, string> getDictionary(string name);
        /// <summary>
        /// Takes three strings: name, key and value.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISystemPlatService/AddDictionary", ReplyAction = "http://tempuri.org/ISystemPlatService/AddDictionaryResponse")]
        void AddDictionary(string name, string key, string value);
        /// <summary>
        /// Takes the same three strings as AddDictionary.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISystemPlatService/UpdateDictionary", ReplyAction = "http://tempuri.org/ISystemPlatService/UpdateDictionaryResponse")]
        void UpdateDictionary(string name, string key, string value);
        /// <summary>
        /// Takes only name and key; no value.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISystemPlatService/RemoveDictionary", ReplyAction = "http://tempuri.org/ISystemPlatService/RemoveDictionaryResponse")]
        void RemoveDictionary(string name, string key);
        /// <summary>
        /// No argument and no result; only a fault can report a problem.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISystemPlatService/Refresh", ReplyAction = "http://tempuri.org/ISystemPlatService/RefreshResponse")]
        void Refresh();
        /// <summary>
        /// Nothing goes in or out except the reply, so only a fault can report a problem.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISystemPlatService/Logout", ReplyAction = "http://tempuri.org/ISystemPlatService/LogoutResponse")]
        void Logout();
        /// <summary>
        /// Takes a registration code string and returns a bool.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISystemPlatService/Regist", ReplyAction = "http://tempuri.org/ISystemPlatService/RegistResponse")]
        bool Regist(string regCode);
        /// <summary>
        /// Takes no argument and returns a string.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISystemPlatService/SerialNumberString", ReplyAction = "http://tempuri.org/ISystemPlatService/SerialNumberStringResponse")]
        string SerialNumberString();
        /// <summary>
        /// A bool round trip with no argument. A failed channel throws rather than returning false.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISystemPlatService/testConncet", ReplyAction = "http://tempuri.org/ISystemPlatService/testConncetResponse")]
        bool testConncet();
        /// <summary>
        /// Rights is a type separate from RightInfo and RightCategory.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISystemPlatService/hasBaseRight", ReplyAction = "http://tempuri.org/ISystemPlatService/hasBaseRightResponse")]
        bool hasBaseRight(Rights right);
        /// <summary>
        /// Takes a list of Rights and returns a list of bool; nothing in the contract ties their
        /// lengths or order together.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISystemPlatService/hasBaseRights", ReplyAction = "http://tempuri.org/ISystemPlatService/hasBaseRightsResponse")]
        List<bool> hasBaseRights(List<Rights> right);
        /// <summary>
        /// Takes right codes as strings and returns bools; the contract does not tie the two lists
        /// together.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISystemPlatService/hasCodeRights", ReplyAction = "http://tempuri.org/ISystemPlatService/hasCodeRightsResponse")]
        List<bool> hasCodeRights(List<string> rightcode);
        /// <summary>
        /// Takes the organisation Guid first, then the right.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISystemPlatService/hasOrgRight", ReplyAction = "http://tempuri.org/ISystemPlatService/hasOrgRightResponse")]
        bool hasOrgRight(Guid orgid, Rights right);
        /// <summary>
        /// List form of hasOrgRight.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISystemPlatService/hasOrgRights", ReplyAction = "http://tempuri.org/ISystemPlatService/hasOrgRightsResponse")]
        List<bool> hasOrgRights(Guid orgid, List<Rights> right);
        /// <summary>
        /// Takes the package Guid first, then the right.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISystemPlatService/hasPackageRight", ReplyAction = "http://tempuri.org/ISystemPlatService/hasPackageRightResponse")]
        bool hasPackageRight(Guid packageId, Rights right);
        /// <summary>
        /// List form of hasPackageRight.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISystemPlatService/hasPackageRights", ReplyAction = "http://tempuri.org/ISystemPlatService/hasPackageRightsResponse")]
        List<bool> hasPackageRights(Guid packageId, List<Rights> right);
        /// <summary>
        /// formId is a string here, not the Guid that the other form calls use.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISystemPlatService/hasFormRight", ReplyAction = "http://tempuri.org/ISystemPlatService/hasFormRightResponse")]
        bool hasFormRight(string formId, Rights right);
        /// <summary>
        /// List form, again with a string formId.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISystemPlatService/hasFormRights", ReplyAction = "http://tempuri.org/ISystemPlatService/hasFormRightsResponse")]
        List<bool> hasFormRights(string formId, List<Rights> rights);
        /// <summary>
        /// Checks a whole RightInfo object.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISystemPlatService/hasRight", ReplyAction = "http://tempuri.org/ISystemPlatService/hasRightResponse")]
        bool hasRight(RightInfo right);
        /// <summary>
        /// List form of hasRight.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISystemPlatService/hasRights", ReplyAction = "http://tempuri.org/ISystemPlatService/hasRightsResponse")]
        List<bool> hasRights(List<RightInfo> rights);
        /// <summary>
        /// Takes a RestrictType, one of the known types, and returns nothing but the reply.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISystemPlatService/testwhy", ReplyAction = "http://tempuri.org/ISystemPlatService/testwhyResponse")]
        void testwhy(RestrictType type);
    }
}
