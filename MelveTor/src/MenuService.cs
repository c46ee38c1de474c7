/*
 * A WCF service that reads and edits menu trees. The standard maps (General, ByGuoup, LeftTree,
 * RefDateTreePart1) come from the shared system factory and are built lazily per service instance.
 * Owner-defined trees for a person, organization, post or level are built through CreateMenu and
 * cached in _UserDefineMaps. Each edit looks up or builds the tree, changes it item by item, then
 * calls Update on the tree once; Remove also drops the cached tree when its root was deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.SysManager;
using PELRILOR.Common;
using PELRILOR.SysManager.Model;
using PELRILOR.SysManager.Imp;
using System.ServiceModel;
using PELRILOR.SysManager.DataContext;
using PELRILOR.Factory;

namespace MelveTor
{
    /// <summary>
    /// PerCall means each request gets a new MenuService, so the lazy maps and _UserDefineMaps
    /// start empty and last for that call only.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class MenuService : IMenuService
    {
        /// <summary>
        /// Static, so it is shared by all instances; CreatMenu(type).MenuMap supplies each standard
        /// map.
        /// </summary>
        private static readonly ISystemFactory factory = SystemFactory.Instance;

        #region IMenuService 成员
        /// <summary>
        /// 通用菜单集合
        /// </summary>
        private IComponent<MenuInfo> _GeneralMap;
        public IComponent<MenuInfo> GeneralMap
        {
            get
            {
                // Built on first read and kept for the rest of this instance's life; the other
                // three maps follow the same pattern.
                if (_GeneralMap == null)
                {
                    _GeneralMap = factory.CreatMenu(MenuType.General).MenuMap;
                }
                return _GeneralMap;
            }
        }
        /// <summary>
        /// 群组菜单集合
        /// </summary>
        private IComponent<MenuInfo> _GuouplMap;
        public IComponent<MenuInfo> GuouplMap
        {
            get
            {
                if (_GuouplMap == null)
                {
                    _GuouplMap = factory.CreatMenu(MenuType.ByGuoup).MenuMap;
                }
                return _GuouplMap;
            }
        }
        /// <summary>
        /// 用户检索范围导航菜单集合
        /// </summary>
        private IComponent<MenuInfo> _LeftTreeMap;
        public IComponent<MenuInfo> LeftTreeMap
        {
            get
            {
                if (_LeftTreeMap == null)
                {
                    _LeftTreeMap = factory.CreatMenu(MenuType.LeftTree).MenuMap;
                }
                return _LeftTreeMap;
            }
        }
        /// <summary>
        /// 数据参照树第一级菜单的集合
        /// </summary>
        private IComponent<MenuInfo> _RefDateTreePart1Map;
        public IComponent<MenuInfo> RefDateTreePart1Map
        {
            get
            {
                if (_RefDateTreePart1Map == null)
                {
                    _RefDateTreePart1Map = factory.CreatMenu(MenuType.RefDateTreePart1).MenuMap;
                }
                return _RefDateTreePart1Map;
            }
        }

        //保存新增的对象
        private void Save(DataRestrictType ownerType, Guid ownerId, UserDefineType type, IComponent<MenuInfo> menu, IEnumerable<MenuInfo> data)
        {
            // Null data leaves the tree untouched, and Update is not called.
            if (data == null) return;

            IComponent<MenuInfo> node = null;
            foreach (MenuInfo info in data)
            {
                if (info != null)
                {
                    node = null;
                    // An item already in the tree is changed or moved in place by SetOrMoveItem.
                    // Otherwise it is attached as a new child under the node whose data id equals
                    // its Parentid.
                    node = menu.Find(info);
                    if (node == null)
                    {
                        node = menu.FindByDataId(info.Parentid);
                        // An item whose parent is not in the tree is skipped without error.
                        if (node != null)
                        {
                            // |= adds the New flag while keeping the item's other DataState bits.
                            // The node carries the Command of a freshly created Menu for the same
                            // owner and type.
                            info.DataState |= DataState.New;
                            node.Add(new CmdComposite<MenuInfo>(info, this.CreateMenu(ownerType, ownerId, type).Command));
                        }
                    }
                    else
                    {
                        menu.SetOrMoveItem(info);
                    }
                }
            }
            // Update runs once, after the whole batch has been applied to the tree.
            menu.Update();
        }

        /// <summary>
        /// 保存新增的对象信息
        /// 上级对象不能是new状态
        /// </summary>
        public void Save(DataRestrictType ownerType, Guid ownerId, UserDefineType type, IEnumerable<MenuInfo> data)
        {
            // Works on the owner's cached tree, building it on first use.
            IComponent<MenuInfo> menu = getMap(ownerType, ownerId, type);
            Save(ownerType, ownerId, type, menu, data);
        }

        private void Add(DataRestrictType ownerType, Guid ownerId, UserDefineType type, IComponent<MenuInfo> menu, IEnumerable<MenuInfo> data)
        {
            if (data == null) return;
            IComponent<MenuInfo> node = null;
            foreach (MenuInfo info in data)
            {
                // Unlike Save, nothing is looked up first: each item whose parent is found is
                // attached as a new child, and items whose parent is missing are skipped.
                node = menu.FindByDataId(info.Parentid);
                if (node != null)
                {
                    info.DataState |= DataState.New;
                    node.Add(new CmdComposite<MenuInfo>(info, this.CreateMenu(ownerType, ownerId, type).Command));
                }
            }
            menu.Update();
        }

        /// <summary>
        /// 添加对象到DB，合并已有的对象树
        /// 上级对象只能是new从句
        /// 上级对象只能是old状态
        /// </summary>
        public void Add(DataRestrictType ownerType, Guid ownerId, UserDefineType type, IEnumerable<MenuInfo> data)
        {
            IComponent<MenuInfo> menu = getMap(ownerType, ownerId, type);
            Add(ownerType, ownerId, type, menu, data);
        }

        private void Update(DataRestrictType ownerType, Guid ownerId, UserDefineType type, IComponent<MenuInfo> menu, IEnumerable<MenuInfo> data)
        {
            if (data == null) return;

            foreach (MenuInfo info in data)
            {
                // Every item goes through SetOrMoveItem; nothing is attached as new here.
                menu.SetOrMoveItem(info);
            }
            menu.Update();
        }

        /// <summary>
        /// 修改对象信息
        /// 上级对象只能是old状态
        /// </summary>
        public void Update(DataRestrictType ownerType, Guid ownerId, UserDefineType type, IEnumerable<MenuInfo> data)
        {
            IComponent<MenuInfo> menu = getMap(ownerType, ownerId, type);
            Update(ownerType, ownerId, type, menu, data);
        }

        private bool Remove(DataRestrictType ownerType, Guid ownerId, UserDefineType type, IComponent<MenuInfo> menu, IEnumerable<MenuInfo> data)
        {
            if (data == null) return false;

            bool _isroot = false;
            foreach (MenuInfo info in data)
            {
                // Once an item equals the tree's root item, the root is removed and the loop
                // stops, so later items in data are not processed.
                if (menu.DataItem == info)
                {
                    _isroot = true;
                }
                menu.RemoveDataItem(info);
                if (_isroot)
                {
                    break;
                }
            }

            menu.Update();
            // true tells the public Remove to drop the cached tree, since its root is gone.
            return _isroot;
        }

        /// <summary>
        /// 删除对象信息
        /// 上级对象只能是old状态
        /// </summary>
        public void Remove(DataRestrictType ownerType, Guid ownerId, UserDefineType type, IEnumerable<MenuInfo> data)
        {
            // This must equal the key getMap builds, for example "Personal" + ownerId in Guid "D"
            // format + the type's enum name, or the dropped entry would not be found.
            string key = ownerType.ToString() + ownerId + type.ToString();
            IComponent<MenuInfo> menu = getMap(ownerType, ownerId, type);
            bool _isroot = Remove(ownerType, ownerId, type, menu, data);
            if (_isroot)
            {
                _UserDefineMaps.Remove(key);
            }
        }


        /// <summary>
        /// 获取菜单信息
        /// </summary>
        public MenuInfo getMenuById(MenuType type, Guid id)
        {
            // A MenuInfo holding only the id serves as the search key for Find; the result is null
            // when the chosen standard map has no match.
            MenuInfo menuinfo = new MenuInfo();
            menuinfo.Id = id;
            var result = getMap(type).Find(menuinfo);
            if (result != null)
            {
                return result.DataItem;
            }
            return null;
        }

        /// <summary>
        /// 获取菜单信息
        /// </summary>
        public MenuInfo getMenuById(Guid menuId)
        {
            // Delegates to the static lookup; none of this service's maps is touched.
            return PELRILOR.SysManager.Menu.getMenuById(menuId);
        }



        private IComponent<MenuInfo> getMap(MenuType type)
        {
            IComponent<MenuInfo> map = null;
            // Any MenuType not listed falls back to the General map.
            switch (type)
            {
                case MenuType.General:
                    map = GeneralMap;
                    break;
                case MenuType.ByGuoup:
                    map = GuouplMap;
                    break;
                case MenuType.LeftTree:
                    map = LeftTreeMap;
                    break;
                case MenuType.RefDateTreePart1:
                    map = RefDateTreePart1Map;
                    break;
                default:
                    map = GeneralMap;
                    break;
            }

            return map;
        }

        /// <summary>
        ///  获取所有菜单信息
        /// </summary>
        public IList<MenuInfo> getAllMenu(MenuType type)
        {
            return getMap(type).ToList();
        }

        public MenuInfo CreateMenuRoot(MenuType type)
        {
            // Returns the root item of the chosen standard map.
            return getMap(type).GetRoot().DataItem;
        }

        public MenuInfo CreateMenuRoot(MenuInfo root, MenuType type)
        {
            // Returns the item held by the map's node matching root, or null when root is not in
            // the map.
            IComponent<MenuInfo> node = getMap(type).Find(root);
            if (node != null)
            {
                return node.DataItem;
            }
            return null;
        }

        public IList<MenuInfo> getMenuChilds(MenuType type, MenuInfo info)
        {
            // The result is an empty list, never null, when info is not in the tree.
            IList<MenuInfo> res = new List<MenuInfo>();
            IComponent<MenuInfo> node = getMap(type).Find(info);
            if (node != null)
            {
                res = node.ChildToList();
            }
            return res;
        }


        public IList<MenuInfo> getMenuBelongChilds(MenuType type, MenuInfo info)
        {
            IList<MenuInfo> res = new List<MenuInfo>();
            IComponent<MenuInfo> node = getMap(type).Find(info);
            if (node != null)
            {
                // Uses the matched node's ToList, where getMenuChilds uses ChildToList.
                res = node.ToList();
            }
            return res;
        }


        //缓存用户和群组的权限信息
        private Dictionary<string, IComponent<MenuInfo>> _UserDefineMaps = new Dictionary<string, IComponent<MenuInfo>>();

        private IComponent<MenuInfo> getMap(DataRestrictType ownerType, Guid ownerId, UserDefineType type)
        {
            IComponent<MenuInfo> menu = null;
            string key = ownerType.ToString() + ownerId + type.ToString();
            // On a miss the built tree is stored, so later reads and edits in the same instance
            // act on the same tree object.
            if (_UserDefineMaps.ContainsKey(key))
            {
                menu = _UserDefineMaps[key];
            }
            else
            {
                menu = CreateMenu(ownerType, ownerId, type).BuildTree();
                _UserDefineMaps.Add(key, menu);
            }

            return menu;
        }

        private IComponent<MenuInfo> getMap(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root)
        {
            IComponent<MenuInfo> menu = null;
            // Appending root.Id keeps each rooted tree apart from the owner's whole tree; one
            // owner with two different roots gets two entries.
            string key = ownerType.ToString() + ownerId + type.ToString() + root.Id;
            if (_UserDefineMaps.ContainsKey(key))
            {
                menu = _UserDefineMaps[key];
            }
            else
            {
                menu = CreateMenu(ownerType, ownerId, type).BuildTree(root);
                _UserDefineMaps.Add(key, menu);
            }

            return menu;
        }

        private Menu CreateMenu(DataRestrictType ownerType, Guid ownerId, UserDefineType type)
        {
            Menu m = null;
            // Picks the owner object the menu is created for: the person's current instance info,
            // the organization or post item found by data id in the full maps, or the level
            // instance. Any other ownerType leaves m null.
            switch (ownerType)
            {
                case DataRestrictType.Personal:
                    m = PELRILOR.SysManager.Menu.Create(factory.CreatPerson(ownerId).CurrentInstanceInfo, type);
                    break;
                case DataRestrictType.Organization:
                    m = Menu.Create(PELRILOR.SysManager.Imp.Organization.OrganizationFullMap.FindByDataId(ownerId).DataItem, type);
                    break;
                case DataRestrictType.Post:
                    m = Menu.Create(Post.PostMap.FindByDataId(ownerId).DataItem, type);
                    break;
                case DataRestrictType.Level:
                    m = Menu.Create(factory.CreatLevel().getInstance(ownerId), type);
                    break;
            }
            return m;
        }

        /// <summary>
        ///  获取所有菜单信息
        /// </summary>
        public IList<MenuInfo> getAllMenu(DataRestrictType ownerType, Guid ownerId, UserDefineType type)
        {
            // Returns ToList of the owner's cached tree.
            return getMap(ownerType, ownerId, type).ToList();
        }



        public MenuInfo CreateMenuRoot(DataRestrictType ownerType, Guid ownerId, UserDefineType type)
        {
            // Returns the root item of the owner's cached tree.
            return getMap(ownerType, ownerId, type).GetRoot().DataItem;
        }

        public MenuInfo CreateMenuRoot(MenuInfo root, DataRestrictType ownerType, Guid ownerId, UserDefineType type)
        {
            // Builds or reuses the tree cached under this root and returns its top item.
            IComponent<MenuInfo> node = getMap(ownerType, ownerId, type, root);
            if (node != null)
            {
                return node.DataItem;
            }
            return null;
        }

        public IList<MenuInfo> getMenuChilds(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo parent)
        {
            IList<MenuInfo> res = new List<MenuInfo>();
            // The result is an empty list when parent is not in the owner's tree.
            IComponent<MenuInfo> node = getMap(ownerType, ownerId, type).Find(parent);
            if (node != null)
            {
                res = node.ChildToList();
            }
            return res;
        }

        public IList<MenuInfo> getMenuBelongChilds(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo parent)
        {
            IList<MenuInfo> res = new List<MenuInfo>();
            IComponent<MenuInfo> node = getMap(ownerType, ownerId, type).Find(parent);
            if (node != null)
            {
                res = node.ToList();
            }
            return res;
        }

        public MenuInfo CopyMenu(MenuAdapter forms, Guid toId, DataRestrictType totype, UserDefineType type, bool withChild)
        {
            // These calls forward to static helpers on PELRILOR.SysManager.Menu; _UserDefineMaps
            // is neither read nor cleared by them.
            return PELRILOR.SysManager.Menu.CopyMenu(forms, toId, totype, type, withChild);
        }

        public void SetasActiveMenu(MenuAdapter menuadpt)
        {
            PELRILOR.SysManager.Menu.SetasActiveMenu(menuadpt);
        }

        public List<MenuAdapter> getMuenAdpter(UserDefineType type)
        {
            return PELRILOR.SysManager.Menu.getMuenAdpter(type);
        }
        public List<MenuAdapter> getMuenAdpter(Guid ownerId, DataRestrictType ownertype, UserDefineType type)
        {
            return PELRILOR.SysManager.Menu.getMuenAdpter(ownerId, ownertype, type);
        }

        public MenuAdapter getMuenAdpter(Guid ownerId, DataRestrictType ownertype, UserDefineType type, Guid root)
        {
            return PELRILOR.SysManager.Menu.getMuenAdpter(ownerId, ownertype, type, root);
        }

        /// <summary>
        /// 保存新增的对象信息
        /// 上级对象不能是new状态
        /// </summary>
        public void Save(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root, IEnumerable<MenuInfo> data)
        {
            // Same merge as the unrooted Save, but on the tree cached under root.Id.
            IComponent<MenuInfo> menu = getMap(ownerType, ownerId, type, root);
            Save(ownerType, ownerId, type, menu, data);
        }

        /// <summary>
        /// 添加对象到DB，合并已有的对象树
        /// 上级对象只能是new从句
        /// 上级对象只能是old状态
        /// </summary>
        public void Add(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root, IEnumerable<MenuInfo> data)
        {
            // Same as the unrooted Add, on the rooted tree.
            IComponent<MenuInfo> menu = getMap(ownerType, ownerId, type, root);
            Add(ownerType, ownerId, type, menu, data);
        }

        /// <summary>
        /// 修改对象信息
        /// 上级对象只能是old状态
        /// </summary>
        public void Update(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root, IEnumerable<MenuInfo> data)
        {
            IComponent<MenuInfo> menu = getMap(ownerType, ownerId, type, root);
            Update(ownerType, ownerId, type, menu, data);
        }

        /// <summary>
        /// 删除对象信息
        /// 上级对象只能是old状态
        /// </summary>
        public void Remove(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root, IEnumerable<MenuInfo> data)
        {
            // This must equal the rooted getMap key, including root.Id, so that deleting the root
            // drops the right entry.
            string key = ownerType.ToString() + ownerId + type.ToString() + root.Id;
            IComponent<MenuInfo> menu = getMap(ownerType, ownerId, type, root);
            bool _isroot = Remove(ownerType, ownerId, type, menu, data);
            if (_isroot)
            {
                _UserDefineMaps.Remove(key);
            }
        }

        /// <summary>
        ///  获取所有菜单信息
        /// </summary>
        public IList<MenuInfo> getAllMenu(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root)
        {
            // Returns ToList of the tree cached under this root.
            return getMap(ownerType, ownerId, type, root).ToList();
        }

        public IList<MenuInfo> getMenuChilds(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root, MenuInfo parent)
        {
            // parent is searched only inside the tree cached for root; an empty list comes back
            // when it is not found.
            IComponent<MenuInfo> node = getMap(ownerType, ownerId, type, root).Find(parent);
            if (node != null)
            {
                return node.ChildToList();
            }
            return new List<MenuInfo>();
        }

        public IList<MenuInfo> getMenuBelongChilds(DataRestrictType ownerType, Guid ownerId, UserDefineType type, MenuInfo root, MenuInfo parent)
        {
            IComponent<MenuInfo> node = getMap(ownerType, ownerId, type, root).Find(parent);
            if (node != null)
            {
                // Uses the matched node's ToList, as in the unrooted getMenuBelongChilds.
                return node.ToList();
            }
            return new List<MenuInfo>();
        }

        #endregion
    }
}
