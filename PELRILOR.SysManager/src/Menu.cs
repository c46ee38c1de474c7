/*
 * Stores menu trees as MenuInfo rows linked by Parentid, and uses MenuAdapter rows to attach a
 * root menu to an owner (organization, post, level or person) for one UserDefineType, with
 * IsActive and WithChild flags. Static Create overloads pick the owner-specific subclass, and each
 * instance builds its tree through an IComponentBuilder. By default that builder is a
 * CmdComponentBuilder that gets the instance's Command and the instance itself as tree creator.
 * Read helpers each open a short-lived SysPlatDataContext, while inserts and updates go through
 * the shared DaoHelper.Context. Copying loads a root through its adapter, builds the tree with the
 * source owner's menu, gives every node a fresh Guid top-down, saves it as new and links it to the
 * target owner with a new adapter.
 */
namespace PELRILOR.SysManager
{
    using PELRILOR.Common;
    using PELRILOR.Common.Exceptions;
    using PELRILOR.SysManager;
    using PELRILOR.SysManager.DataContext;
    using PELRILOR.SysManager.Imp;
    using PELRILOR.SysManager.Model;
    using System;
    using System.Collections.Generic;
    using System.Data.Linq;
    using System.Linq;

    /// <summary>
    /// Base for the owner-specific menus. CopyMenu(map, withChild), CreateRoot, getOwnerRoots and
    /// SetActiveMenu throw NotImplementedException here and only work where a subclass overrides
    /// them.
    /// </summary>
    [Serializable]
    public abstract class Menu : IMenu, IDbQuery<MenuInfo, Guid>, ITreeCreator<MenuInfo>
    {
        /// <summary>
        /// Command is virtual, so an overriding getter runs here before the subclass constructor
        /// body has run.
        /// </summary>
        public Menu()
        {
            this.builder = new CmdComponentBuilder<MenuInfo>(this.Command, this);
        }

        /// <summary>
        /// Uses the supplied builder as is, so the Command property is not involved in building the
        /// tree.
        /// </summary>
        public Menu(IComponentBuilder<MenuInfo> builder)
        {
            this.builder = builder;
        }

        public static Menu Create(OrganizationInfo org, UserDefineType type)
        {
            return new OrganizationMenu(org, type);
        }

        public static Menu Create(LevelInfo level, UserDefineType type)
        {
            return new LevelMenu(level, type);
        }

        public static Menu Create(PersonInfo person, UserDefineType type)
        {
            return new PersonMenu(person, type);
        }

        public static Menu Create(PostInfo post, UserDefineType type)
        {
            return new PostMenu(post, type);
        }

        /// <summary>
        /// Owner-only Info objects are built, with just the key set. Personal keys on Userid, the
        /// other owner types on Id. Any DataRestrictType value outside these four cases leaves
        /// imenu null, which is returned. For example, Post with ownerId g gives a PostMenu over
        /// PostInfo { Id = g }.
        /// </summary>
        public static IMenu Create(UserDefineType type, DataRestrictType ownertype, Guid ownerId)
        {
            IMenu imenu = null;
            switch (ownertype)
            {
                case DataRestrictType.Organization:
                    imenu = Create(new OrganizationInfo { Id = ownerId }, type);
                    return imenu;

                case DataRestrictType.Post:
                    imenu = Create(new PostInfo { Id = ownerId }, type);
                    return imenu;

                case DataRestrictType.Level:
                    imenu = Create(new LevelInfo { Id = ownerId }, type);
                    return imenu;

                case DataRestrictType.Personal:
                    imenu = Create(new PersonInfo { Userid = ownerId }, type);
                    break;
            }
            return imenu;
        }

        /// <summary>
        /// The order is required. setMenu replaces every Id before Initialize(DataState.New) and
        /// Update write the nodes as new rows, so the source rows are not overwritten. The root Id
        /// is read only after that. The adapter stores the owner and menu kinds as enum names,
        /// which the getMuenAdpter queries compare against.
        /// </summary>
        internal static MenuInfo CopyMenuMap(IDbComponent<MenuInfo> map, Guid toId, DataRestrictType totype, UserDefineType type, bool withChild)
        {
            MenuInfo item = null;
            setMenu(map);
            map.Initialize(DataState.New);
            map.Update();
            Guid id = map.DataItem.Id;
            DaoHelper.Context.Insert<MenuAdapter>(new MenuAdapter { Id = Guid.NewGuid(), MenuRoot = id, MenuType = type.ToString(), OwnerId = toId, OwnerType = totype.ToString(), WithChild = withChild });
            item = map.DataItem;
            return item;
        }

        /// <summary>
        /// Finds the root menu that the given adapter points to by joining on MenuRoot. If no such
        /// menu exists, it throws ErrorException.
        /// </summary>
        public static MenuInfo CopyMenu(MenuAdapter forms, Guid toId, DataRestrictType totype, UserDefineType type, bool withChild)
        {
            MenuInfo item = null;
            using (SysPlatDataContext context = new SysPlatDataContext())
            {
                item = (from m in context.MenuInfo
                    from a in context.MenuAdapters
                    where (a.Id == forms.Id) && (m.Id == a.MenuRoot)
                    select m).FirstOrDefault<MenuInfo>();
            }
            if (item == null)
            {
                throw new ErrorException("复制的菜单不存在！！");
            }
            // The tree is built by a menu of the source owner, parsed back from the stored
            // OwnerType name. Enum.Parse throws if that string is not a DataRestrictType name.
            IDbComponent<MenuInfo> map = Create(type, (DataRestrictType) Enum.Parse(typeof(DataRestrictType), forms.OwnerType), forms.OwnerId).BuildTree(item) as IDbComponent<MenuInfo>;
            return CopyMenuMap(map, toId, totype, type, withChild);
        }

        public virtual MenuInfo CopyMenu(IDbComponent<MenuInfo> map, bool withChild)
        {
            throw new NotImplementedException("抽象类");
        }

        public virtual MenuInfo CreateRoot()
        {
            throw new NotImplementedException("基础抽象类没有默认树根");
        }

        /// <summary>
        /// When the root is not in the database, the caller's own object is marked DataState.New
        /// and returned, not a copy.
        /// </summary>
        public virtual MenuInfo GetRoot(MenuInfo root)
        {
            MenuInfo item = null;
            using (SysPlatDataContext context = new SysPlatDataContext())
            {
                item = context.MenuInfo.Where<MenuInfo>(a => a.Id == root.Id).FirstOrDefault<MenuInfo>();
                if (item == null)
                {
                    item = root;
                    item.DataState = DataState.New;
                }
            }
            return item;
        }

        /// <summary>
        /// Children are sorted by Serial, with Name breaking ties. ToList runs the query before the
        /// context is disposed.
        /// </summary>
        public virtual IList<MenuInfo> GetChilds(MenuInfo parent)
        {
            using (SysPlatDataContext context = new SysPlatDataContext())
            {
                return context.MenuInfo.Where<MenuInfo>(a => a.Parentid == parent.Id).OrderBy<MenuInfo, int>(a => a.Serial).ThenBy<MenuInfo, string>(a => a.Name).ToList<MenuInfo>();
            }
        }

        /// <summary>
        /// Returns null when no menu has that Id.
        /// </summary>
        public static MenuInfo getMenuById(Guid menuid)
        {
            MenuInfo item;
            using (SysPlatDataContext context = new SysPlatDataContext())
            {
                item = context.MenuInfo.Where<MenuInfo>(a => a.Id == menuid).FirstOrDefault();
            }
            return item;
        }

        /// <summary>
        /// Compares MenuType with the enum's name, because adapters store kinds as strings.
        /// </summary>
        public static List<MenuAdapter> getMuenAdpter(UserDefineType type)
        {
            List<MenuAdapter> list;
            using (SysPlatDataContext context = new SysPlatDataContext())
            {
                list = context.MenuAdapters.Where<MenuAdapter>(a => a.MenuType == type.ToString()).ToList<MenuAdapter>();
            }
            return list;
        }

        public static List<MenuAdapter> getMuenAdpter(Guid ownerId, DataRestrictType ownertype, UserDefineType type)
        {
            List<MenuAdapter> list;
            using (SysPlatDataContext context = new SysPlatDataContext())
            {
                list = context.MenuAdapters.Where<MenuAdapter>(a => ((a.OwnerId == ownerId) && (a.OwnerType == ownertype.ToString())) && (a.MenuType == type.ToString())).ToList<MenuAdapter>();
            }
            return list;
        }

        /// <summary>
        /// Narrows to the adapter of one specific root and returns null if there is none.
        /// </summary>
        public static MenuAdapter getMuenAdpter(Guid ownerId, DataRestrictType ownertype, UserDefineType type, Guid root)
        {
            MenuAdapter adapter;
            using (SysPlatDataContext context = new SysPlatDataContext())
            {
                adapter = context.MenuAdapters.Where<MenuAdapter>(a => (((a.OwnerId == ownerId) && (a.OwnerType == ownertype.ToString())) && (a.MenuType == type.ToString())) && (a.MenuRoot == root)).FirstOrDefault<MenuAdapter>();
            }
            return adapter;
        }

        public virtual IList<MenuInfo> getOwnerRoots()
        {
            throw new NotImplementedException("抽象类");
        }

        public virtual MenuInfo getInstance(Guid Id)
        {
            MenuInfo item;
            using (SysPlatDataContext context = new SysPlatDataContext())
            {
                item = context.MenuInfo.Where<MenuInfo>(a => a.Id == Id).FirstOrDefault<MenuInfo>();
            }
            return item;
        }

        /// <summary>
        /// Joins each matching adapter to its root menu, so active and inactive roots of the owner
        /// are both returned.
        /// </summary>
        public static List<MenuInfo> getMenuRoots(Guid ownerId, DataRestrictType ownertype, UserDefineType type)
        {
            List<MenuInfo> list;
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                IQueryable<MenuInfo> queryable = from m in dao.MenuInfo
                                                 from a in dao.MenuAdapters
                                                 where (((a.OwnerId == ownerId) && (a.OwnerType == ownertype.ToString())) && (a.MenuType == type.ToString())) && (m.Id == a.MenuRoot)
                                                 select m;
                list = queryable.ToList<MenuInfo>();
            }
            return list;
        }

        public virtual IList<MenuInfo> GetAll()
        {
            using (SysPlatDataContext context = new SysPlatDataContext())
            {
                return context.MenuInfo.ToList<MenuInfo>();
            }
        }

        /// <summary>
        /// Unlike MenuMap, this builds a new tree on every call.
        /// </summary>
        public IComponent<MenuInfo> BuildTree()
        {
            return this.builder.DefaultTree();
        }

        public IComponent<MenuInfo> BuildTree(MenuInfo root)
        {
            return this.builder.DefaultTree(root);
        }

        public virtual void SetActiveMenu(MenuInfo root)
        {
            throw new NotImplementedException("抽象类");
        }

        /// <summary>
        /// Makes the given adapter the active menu of its owner and menu kind, and clears the flag
        /// on every other adapter in that group. Only the matching entry takes over the caller's
        /// WithChild value. The match is by Id (the adapters are loaded afresh here); if no entry
        /// matches, every adapter in the group ends up inactive.
        /// </summary>
        public static void SetasActiveMenu(MenuAdapter menuadpt)
        {
            List<MenuAdapter> list;
            using (SysPlatDataContext context = new SysPlatDataContext())
            {
                list = context.MenuAdapters.Where<MenuAdapter>(a => ((a.OwnerId == menuadpt.OwnerId) && (a.OwnerType == menuadpt.OwnerType)) && (a.MenuType == menuadpt.MenuType)).ToList<MenuAdapter>();
            }
            if (list.Count > 0)
            {
                foreach (MenuAdapter adapter2 in list)
                {
                    if (adapter2.Id == menuadpt.Id)
                    {
                        adapter2.WithChild = menuadpt.WithChild;
                        adapter2.IsActive = true;
                    }
                    else
                    {
                        adapter2.IsActive = false;
                    }
                }
            }
            // Runs even when the list is empty, in which case nothing matched the owner and kind.
            DaoHelper.Context.Update<MenuAdapter>(list);
        }

        /// <summary>
        /// Replaces the builder for later BuildTree calls. A tree already cached in MenuMap is
        /// kept.
        /// </summary>
        public void SetBuilder(IComponentBuilder<MenuInfo> builder)
        {
            this.builder = builder;
        }

        /// <summary>
        /// Recursive and depth-first. Each node gets its new Id before its children receive
        /// Parentid, so they point at the new value. For example, root R with child C: R gets r'
        /// and Parentid Guid.Empty, C.Parentid becomes r', then C gets c' and its own children
        /// point to c'.
        /// </summary>
        private static void setMenu(IComponent<MenuInfo> temp)
        {
            if (temp != null)
            {
                if (temp.Parent == null)
                {
                    temp.DataItem.Id = Guid.NewGuid();
                    temp.DataItem.Parentid = Guid.Empty;
                }
                else
                {
                    temp.DataItem.Id = Guid.NewGuid();
                }
                foreach (IComponent<MenuInfo> component in temp.Child)
                {
                    component.DataItem.Parentid = temp.DataItem.Id;
                    setMenu(component);
                }
            }
        }

        /// <summary>
        /// Cache for MenuMap, filled on first access.
        /// </summary>
        protected IComponent<MenuInfo> map;
        private MenuCommand _cmd;
        protected IComponentBuilder<MenuInfo> builder;

        /// <summary>
        /// Lazily creates one MenuCommand per Menu instance and reuses it afterwards.
        /// </summary>
        public virtual ILinqCommand<MenuInfo> Command
        {
            get
            {
                if (this._cmd == null)
                {
                    this._cmd = new MenuCommand();
                }
                return this._cmd;
            }
        }

        /// <summary>
        /// Builds the default tree once and keeps returning that instance.
        /// </summary>
        public IComponent<MenuInfo> MenuMap
        {
            get
            {
                if (this.map == null)
                {
                    this.map = this.BuildTree();
                }
                return this.map;
            }
        }

        /// <summary>
        /// Persistence commands for MenuInfo, all working on the DaoHelper.Context captured when
        /// the command is created.
        /// </summary>
        private class MenuCommand : ILinqCommand<MenuInfo>, ICommand<MenuInfo>, ISingleCommand<MenuInfo>, ISingleEdit<MenuInfo>, ISingleSave<MenuInfo>, IDoubleCommand<MenuInfo>, IDoubleSave<MenuInfo>, IDoubleEdit<MenuInfo>
        {
            protected SysPlatDataContext dao = DaoHelper.Context;

            /// <summary>
            /// Past the type check the cast is never null, so any two MenuCommand instances compare
            /// equal.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (this == obj)
                {
                    return true;
                }
                if ((obj == null) || (obj.GetType() != base.GetType()))
                {
                    return false;
                }
                return !((MenuCommand)obj == null);
            }

            /// <summary>
            /// Command objects sharing the same context get the same hash.
            /// </summary>
            public override int GetHashCode()
            {
                return 27 * 57 * this.dao.GetHashCode();
            }

            public void Add(MenuInfo item)
            {
                this.dao.Insert<MenuInfo>(item);
            }

            public void Add(IEnumerable<MenuInfo> data)
            {
                this.dao.Insert<MenuInfo>(data);
            }

            public System.Data.Linq.DataContext Context
            {
                get
                {
                    return this.dao;
                }
            }

            /// <summary>
            /// Deletes the adapters that use this menu as their root before the menu itself, so no
            /// adapter is left pointing at a removed root. Child menus are not deleted here.
            /// </summary>
            public virtual void Remove(MenuInfo item)
            {
                this.dao.Delete<MenuAdapter>(this.dao.MenuAdapters.Where<MenuAdapter>(a => a.MenuRoot == item.Id).ToList<MenuAdapter>());
                this.dao.Delete<MenuInfo>(item);
            }

            /// <summary>
            /// A null sequence does nothing. Otherwise adapters are removed for each item first,
            /// then all menus in one Delete call.
            /// </summary>
            public virtual void Remove(IEnumerable<MenuInfo> data)
            {
                if (data != null)
                {
                    foreach (MenuInfo item in data)
                    {
                        this.dao.Delete<MenuAdapter>(this.dao.MenuAdapters.Where<MenuAdapter>(a => a.MenuRoot == item.Id).ToList<MenuAdapter>());
                    }
                    this.dao.Delete<MenuInfo>(data);
                }
            }

            public virtual void Save(MenuInfo item)
            {
                this.dao.Save<MenuInfo>(item);
            }

            public virtual void Save(IEnumerable<MenuInfo> data)
            {
                this.dao.Save<MenuInfo>(data);
            }

            public void Update(MenuInfo item)
            {
                this.dao.Update<MenuInfo>(item);
            }

            public void Update(IEnumerable<MenuInfo> data)
            {
                this.dao.Update<MenuInfo>(data);
            }
        }
    }
}
