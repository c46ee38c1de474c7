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
        public MenuService()
        {
        }

        #region IMenuService Members
        public void Initialize(MenuType type, PersonInfo person)
        {
            _menu = ((SysFactory)PELRILOR.Factory.SystemFactory.Instance).CreatMenu(type,person);
        }
        public void setCurrentInstanceInfo(MenuInfo info)
        {
            _menu.CurrentInstanceInfo = info;
        }

        public IComponent<MenuInfo> MenuMap
        {
            get { return _menu.MenuMap; }
        }       

        #endregion

        #region ICommand<MenuInfo> Members

        public MenuInfo CurrentInstanceInfo
        {
            get
            {
                return _menu.CurrentInstanceInfo;
            }
            set
            {
                _menu.CurrentInstanceInfo = value;
            }
        }

        public MenuInfo getInstance(object Id)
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
            _menu.Save(item);
        }

        public void Save(System.Collections.Generic.IEnumerable<MenuInfo> data)
        {
            _menu.Save(data);
        }

        #endregion

        #region IAddCommand<MenuInfo> Members

        public void Add(MenuInfo item)
        {
            _menu.Add(item);
        }

        public void Add(System.Collections.Generic.IEnumerable<MenuInfo> data)
        {
            _menu.Add(data);
        }

        #endregion

        #region IUpdateCommand<MenuInfo> Members

        public void Update(MenuInfo item)
        {
            _menu.Update(item);
        }

        public void Update(System.Collections.Generic.IEnumerable<MenuInfo> data)
        {
            _menu.Update(data);
        }

        #endregion

        #region IDeleteCommand<MenuInfo> Members

        public void Remove(MenuInfo item)
        {
            _menu.Remove(item);
        }

        public void Remove(System.Collections.Generic.IEnumerable<MenuInfo> data)
        {
            _menu.Remove(data);
        }


        #endregion

        #region ITreeCreator<MenuInfo> Members

        public IComponent<MenuInfo> BuildTree(object parentId)
        {
            return _menu.BuildTree(parentId);
        }

        public void SetBuilder(IComponentBuilder<MenuInfo> builder)
        {
            _menu.SetBuilder(builder);
        }

        public bool hasRoot(object parentId)
        {
            return _menu.hasRoot(parentId);
        }

        public MenuInfo GetRootInfo(object parentId)
        {
            return _menu.GetRootInfo(parentId);
        }

        public System.Collections.Generic.IList<MenuInfo> GetChilds(MenuInfo parent)
        {
            return _menu.MenuMap.Find(this.GetRootInfo(parent)).ChildToList();
        }

        public IList<MenuInfo> GetFailingDefault()
        {
            return _menu.MenuMap.ChildToList();
        }

        #endregion
    }
}
