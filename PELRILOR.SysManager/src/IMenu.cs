/*
 * Menu service that queries menus by Guid, builds them into trees and sends edits through the
 * Command object.
 */
using System;
using System.Collections.Generic;

using PELRILOR.Common;
using PELRILOR.SysManager.Model;

namespace PELRILOR.SysManager
{
    /// <summary>
    /// 菜单类接口
    /// </summary>
    public interface IMenu:IDbQuery<MenuInfo,Guid>,ITreeCreator<MenuInfo>
    {
        /// <summary>
        /// Edits go through this object; the interface itself only queries, builds trees, copies
        /// menus and sets the active menu.
        /// </summary>
        ILinqCommand<MenuInfo> Command
        {
            get;
        }

        /// <summary>
        /// The menu tree as a component structure, the same kind of map that IOrganization exposes.
        /// </summary>
        IComponent<MenuInfo> MenuMap
        {
            get;
        }


        /// <summary>
        /// 获取本系统拥有的一级菜单
        /// </summary>
        /// <returns></returns>
        IList<MenuInfo> getOwnerRoots();
               

        /// <summary>
        /// 复制一个菜单结构
        /// </summary>
        /// <param name="map"></param>
        /// <param name="withChild"></param>
        /// <returns></returns>
        MenuInfo CopyMenu(IDbComponent<MenuInfo> map, bool withChild);

        /// <summary>
        /// 根据编码，设置某个菜单为呈活动状态，其他应隐藏
        /// </summary>
        /// <param name="root"></param>
        void SetActiveMenu(MenuInfo root);
    }
}
