/*
 * Declares the WCF contract for menu trees. Menus are addressed in two ways: by a MenuType alone,
 * or by an owner described by a DataRestrictType, an owner id and a UserDefineType. Owner-scoped
 * calls have a second form that adds a root MenuInfo, which narrows them to one tree under that
 * owner. Each family offers batch edits, root creation, child listing and whole-tree reads, and
 * menu adapters tie these together through copying and choosing the active menu.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using PELRILOR.Model;
using PELRILOR.SysManager.Model;
using PELRILOR.SysManager;

namespace MelveTor
{
    /// <summary>
    /// Registers TreeInfo so the serializer can carry it where the menu operations declare other
    /// types.
    /// </summary>
    [ServiceKnownType(typeof(TreeInfo))]
    [ServiceContract]
    public interface IMenuService
    {
        /// <summary>
        /// The owner triple (ownerType, ownerId, type) is repeated on every owner-scoped operation;
        /// the service gets no other context, so each call must pass the same triple to reach the
        /// same menu set.
        /// </summary>
        [OperationContract(Name= "SaveMenus")]
        void Save(DataRestrictType ownerType,Guid ownerId,UserDefineType type,IEnumerable<MenuInfo> data);
        [OperationContract(Name="AddMenus")]
        void Add(DataRestrictType ownerType, Guid ownerId, UserDefineType type, IEnumerable<MenuInfo> data);
        [OperationContract(Name="UpdateMenus")]
        void Update(DataRestrictType ownerType, Guid ownerId, UserDefineType type, IEnumerable<MenuInfo> data);
        [OperationContract(Name="RemoveMenus")]
        void Remove(DataRestrictType ownerType, Guid ownerId, UserDefineType type, IEnumerable<MenuInfo> data);
        /// <summary>
        /// Same edit as the overload above but confined to the tree under root; the "UOne"
        /// operation names keep it distinct on the wire from the root-less form.
        /// </summary>
        [OperationContract(Name = "SaveUOneMenu")]
        void Save(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root, IEnumerable<MenuInfo> data);
        [OperationContract(Name = "AddUOneMenu")]
        void Add(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root, IEnumerable<MenuInfo> data);
        [OperationContract(Name = "UpdateUOneMenu")]
        void Update(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root, IEnumerable<MenuInfo> data);
        [OperationContract(Name = "RemoveUOneMenu")]
        void Remove(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root, IEnumerable<MenuInfo> data);
        /// <summary>
        /// The by-id lookup without a MenuType is published as getUserDefineMenuById, while the
        /// overload below keeps the plain name and also needs a MenuType.
        /// </summary>
        [OperationContract(Name="getUserDefineMenuById")]
        MenuInfo getMenuById(Guid menuId);
        [OperationContract]
        MenuInfo getMenuById(MenuType type, Guid id);
        [OperationContract]
        IList<MenuInfo> getAllMenu(MenuType type);
        [OperationContract(Name="getAllUserDefineMenu")]
        IList<MenuInfo> getAllMenu(DataRestrictType ownerType, Guid ownerId, UserDefineType type);
        [OperationContract(Name="getAllinUOneMenu")]
        IList<MenuInfo> getAllMenu(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root);
        /// <summary>
        /// The four CreateMenuRoot overloads cover MenuType-only, MenuType under an existing root,
        /// owner-scoped, and owner-scoped under a root; each has a separate operation name.
        /// </summary>
        [OperationContract]
        MenuInfo CreateMenuRoot(MenuType type);
        [OperationContract(Name="CreateOneMenuRoot")]
        MenuInfo CreateMenuRoot(MenuInfo root,MenuType type);
        [OperationContract(Name = "CreateUserDefineMenuRoot")]
        MenuInfo CreateMenuRoot(DataRestrictType ownerType, Guid ownerId, UserDefineType type);
        [OperationContract(Name="CreateUOneMenuRoot")]
        MenuInfo CreateMenuRoot(MenuInfo root, DataRestrictType ownerType, Guid ownerId, UserDefineType type);
        /// <summary>
        /// getMenuChilds and getMenuBelongChilds share their parameters and each exists for
        /// MenuType, owner-scoped and owner-plus-root addressing, six operations in all.
        /// </summary>
        [OperationContract]
        IList<MenuInfo> getMenuChilds(MenuType type,MenuInfo info);
        [OperationContract]
        IList<MenuInfo> getMenuBelongChilds(MenuType type, MenuInfo info);
        [OperationContract(Name="getUserDefineMenuChilds")]
        IList<MenuInfo> getMenuChilds(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo parent);
        [OperationContract(Name = "getUserDefineMenuBelongChilds")]
        IList<MenuInfo> getMenuBelongChilds(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo parent);
        [OperationContract(Name = "getUOneMenuChilds")]
        IList<MenuInfo> getMenuChilds(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root, MenuInfo parent);
        [OperationContract(Name = "getUOneMenuBelongChilds")]
        IList<MenuInfo> getMenuBelongChilds(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root, MenuInfo parent);
        /// <summary>
        /// Copies the menu described by the adapter to a target owner id of type totype for the
        /// given UserDefineType; withChild controls whether children are copied, and the resulting
        /// MenuInfo is returned.
        /// </summary>
        [OperationContract]
        MenuInfo CopyMenu(MenuAdapter forms,Guid toId,DataRestrictType totype,UserDefineType type,bool withChild);
        [OperationContract]
        void SetasActiveMenu(MenuAdapter menuadpt);
        /// <summary>
        /// Three adapter lookups: by UserDefineType only, by owner, and by owner plus a root id,
        /// the last returning a single adapter instead of a list.
        /// </summary>
        [OperationContract]
        List<MenuAdapter> getMuenAdpter(UserDefineType type);
        [OperationContract(Name="getUserDefineMuenAdpter")]
        List<MenuAdapter> getMuenAdpter(Guid ownerId,DataRestrictType ownertype, UserDefineType type);
        [OperationContract(Name="getUOneMuenAdpter")]
        MenuAdapter getMuenAdpter(Guid ownerId,DataRestrictType ownertype, UserDefineType type, Guid root);
    }
}
