/*
 * Binds menus to an owner (a person, organization, post or level), identified by an Id, a
 * DataRestrictType and a UserDefineType. The abstract class passes those three values to the base
 * Menu helpers on every lookup, and the four subclasses only choose which Id and owner type to
 * hand in. Activating a root first makes sure a MenuAdapter row links the owner to that root, then
 * marks that row active.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.Common;
using PELRILOR.SysManager.DataContext;
using PELRILOR.SysManager.Model;

namespace PELRILOR.SysManager.Imp
{
    /// <summary>
    /// 某一拥有者（人员、组织、岗位、级别）的自定义菜单：经MenuAdapter与菜单根关联
    /// </summary>
    [Serializable]
    public abstract class OwnerMenu : Menu
    {
        protected Guid _ownerId;
        protected DataRestrictType _ownerType;
        protected UserDefineType _type;

        protected OwnerMenu(Guid ownerId, DataRestrictType ownerType, UserDefineType type)
        {
            _ownerId = ownerId;
            _ownerType = ownerType;
            _type = type;
        }

        /// <summary>
        /// 活动菜单的根；没有时为一个新增状态的空根
        /// </summary>
        public override MenuInfo CreateRoot()
        {
            // Takes the first active adapter for this owner. If there is none, or its MenuRoot
            // yields no menu, a fresh root is returned instead.
            MenuAdapter ma = getMuenAdpter(_ownerId, _ownerType, _type).Where(a => a.IsActive).FirstOrDefault();
            MenuInfo root = ma == null ? null : getMenuById(ma.MenuRoot);
            // The fallback root gets a new Guid, Guid.Empty as its parent and empty strings, and
            // is flagged DataState.New.
            return root ?? new MenuInfo() { Id = Guid.NewGuid(), Parentid = Guid.Empty, Name = "", KeyName = "", Remark = "", DataState = DataState.New };
        }

        public override IList<MenuInfo> getOwnerRoots()
        {
            return getMenuRoots(_ownerId, _ownerType, _type);
        }

        public override MenuInfo CopyMenu(IDbComponent<MenuInfo> map, bool withChild)
        {
            return CopyMenuMap(map, _ownerId, _ownerType, _type, withChild);
        }

        /// <summary>
        /// 设为本拥有者的活动菜单；菜单根还没有关联时先关联
        /// </summary>
        public override void SetActiveMenu(MenuInfo root)
        {
            // Looks up the adapter linking this owner to root.Id. New rows store both enums by
            // member name through ToString, so renaming an enum member changes what new rows hold.
            MenuAdapter ma = getMuenAdpter(_ownerId, _ownerType, _type, root.Id);
            if (ma == null)
            {
                ma = new MenuAdapter { Id = Guid.NewGuid(), MenuRoot = root.Id, MenuType = _type.ToString(), OwnerId = _ownerId, OwnerType = _ownerType.ToString(), WithChild = false };
                // Inserted before activation so that SetasActiveMenu always receives a row; new
                // links start with WithChild set to false.
                DaoHelper.Context.Insert<MenuAdapter>(ma);
            }
            SetasActiveMenu(ma);
        }
    }

    [Serializable]
    public class PersonMenu : OwnerMenu
    {
        /// <summary>
        /// Persons are keyed by Userid, and a null person throws while this argument is evaluated,
        /// before the base constructor runs.
        /// </summary>
        public PersonMenu(PersonInfo person, UserDefineType type) : base(person.Userid, DataRestrictType.Personal, type) { }
    }

    [Serializable]
    public class OrganizationMenu : OwnerMenu
    {
        public OrganizationMenu(OrganizationInfo org, UserDefineType type) : base(org.Id, DataRestrictType.Organization, type) { }
    }

    [Serializable]
    public class PostMenu : OwnerMenu
    {
        public PostMenu(PostInfo post, UserDefineType type) : base(post.Id, DataRestrictType.Post, type) { }
    }

    [Serializable]
    public class LevelMenu : OwnerMenu
    {
        public LevelMenu(LevelInfo level, UserDefineType type) : base(level.Id, DataRestrictType.Level, type) { }
    }
}
