/*
 * Exposes a menu over WCF by forwarding nearly every call to an IMenu held per service instance.
 * Initialize must be called first on the same instance, because it creates that IMenu and every
 * forwarding member dereferences it. The current-menu value is kept separately in _current. Saves,
 * adds, updates and removes all go through the IMenu's Command object, while the tree lookups
 * hasRoot, GetChilds and GetFailingDefault read its MenuMap.
 */
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using System.Collections.Generic;
using PELRILOR.Common;
using System.ServiceModel;
using PELRILOR.SysManager.DataContext;
namespace SysPlatServiceLibrary
{
    [ServiceContract()]
    public interface IMenuService : IMenu
    {
        [OperationContract]
        void Initialize(MenuType type, PersonInfo person);
         [OperationContract]
        void setCurrentInstanceInfo(MenuInfo info);
    }
    public class MenuService : IMenuService
    {
        IMenu _menu;
        MenuInfo _current; // IMenu不记当前菜单，由服务保存
        public MenuService()
        {
        }

        #region IMenuService Members
        public void Initialize(MenuType type, PersonInfo person)
        {
            // A user-defined menu is built for the given person with UserDefineType.Self; every
            // other type goes to the type-only factory overload, and the person is not used.
            _menu = type == MenuType.UserDefine ? SysFactory.Instance.CreatMenu(UserDefineType.Self, person) : SysFactory.Instance.CreatMenu(type);
        }
        /// <summary>
        /// WCF operations can only be methods, so this operation lets clients set the value that
        /// CurrentInstanceInfo exposes; both write _current.
        /// </summary>
        public void setCurrentInstanceInfo(MenuInfo info)
        {
            _current = info;
        }

        public IComponent<MenuInfo> MenuMap
        {
            get { return _menu.MenuMap; }
        }       

        public IList<MenuInfo> getOwnerRoots()
        {
            return _menu.getOwnerRoots();
        }

        public MenuInfo CopyMenu(IDbComponent<MenuInfo> map, bool withChild)
        {
            return _menu.CopyMenu(map, withChild);
        }

        public void SetActiveMenu(MenuInfo root)
        {
            _menu.SetActiveMenu(root);
        }

        #endregion

        #region ICommand<MenuInfo> Members
        public ILinqCommand<MenuInfo> Command
        {
            get { return _menu.Command; }
        }

        /// <summary>
        /// Shared with setCurrentInstanceInfo; the value is not passed on to the IMenu.
        /// </summary>
        public MenuInfo CurrentInstanceInfo
        {
            get
            {
                return _current;
            }
            set
            {
                _current = value;
            }
        }

        public MenuInfo getInstance(System.Guid Id)
        {
            return _menu.getInstance(Id);
        }

        public IList<MenuInfo> GetAll()
        {
            return _menu.GetAll();
        }

        #endregion

        #region ISaveCommand<MenuInfo> Members

        public void Save(MenuInfo item)
        {
            // Writes go to the IMenu's Command object, the same one the Command property returns.
            _menu.Command.Save(item);
        }

        public void Save(System.Collections.Generic.IEnumerable<MenuInfo> data)
        {
            _menu.Command.Save(data);
        }

        #endregion

        #region IAddCommand<MenuInfo> Members

        public void Add(MenuInfo item)
        {
            _menu.Command.Add(item);
        }

        public void Add(System.Collections.Generic.IEnumerable<MenuInfo> data)
        {
            _menu.Command.Add(data);
        }

        #endregion

        #region IUpdateCommand<MenuInfo> Members

        public void Update(MenuInfo item)
        {
            _menu.Command.Update(item);
        }

        public void Update(System.Collections.Generic.IEnumerable<MenuInfo> data)
        {
            _menu.Command.Update(data);
        }

        #endregion

        #region IDeleteCommand<MenuInfo> Members

        public void Remove(MenuInfo item)
        {
            _menu.Command.Remove(item);
        }

        public void Remove(System.Collections.Generic.IEnumerable<MenuInfo> data)
        {
            _menu.Command.Remove(data);
        }


        #endregion

        #region ITreeCreator<MenuInfo> Members

        public IComponent<MenuInfo> BuildTree(MenuInfo root)
        {
            return _menu.BuildTree(root);
        }

        public IComponent<MenuInfo> BuildTree()
        {
            return _menu.BuildTree();
        }

        public MenuInfo CreateRoot()
        {
            return _menu.CreateRoot();
        }

        public void SetBuilder(IComponentBuilder<MenuInfo> builder)
        {
            _menu.SetBuilder(builder);
        }

        /// <summary>
        /// Looks only in MenuMap: returns true when FindByDataId finds a node for parentId.
        /// </summary>
        public bool hasRoot(object parentId)
        {
            return _menu.MenuMap.FindByDataId(parentId) != null;
        }

        public MenuInfo GetRoot(MenuInfo root)
        {
            return _menu.GetRoot(root);
        }

        /// <summary>
        /// Finds the MenuMap node for the item GetRoot returns for parent, then lists that node's
        /// children.
        /// </summary>
        public System.Collections.Generic.IList<MenuInfo> GetChilds(MenuInfo parent)
        {
            return _menu.MenuMap.Find(this.GetRoot(parent)).ChildToList();
        }

        public IList<MenuInfo> GetFailingDefault()
        {
            // Lists the children of the MenuMap component itself.
            return _menu.MenuMap.ChildToList();
        }

        #endregion
    }
}
