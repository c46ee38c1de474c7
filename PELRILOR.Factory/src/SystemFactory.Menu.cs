/*
 * Maps a menu type to its menu implementation. Four types get menu classes from the business
 * package, and every other type falls through to the base factory's CreatMenu.
 */
using PELRILOR.BusinessPackage;
using PELRILOR.SysManager;

namespace PELRILOR.Factory
{
    public partial class SystemFactory
    {
        /// <summary>
        /// 系统菜单：按菜单类型由业务包的菜单构造（自定义菜单由SystemPlat按人员、组织、岗位、级别读取）
        /// </summary>
        public override IMenu CreatMenu(MenuType type)
        {
            switch (type)
            {
                case MenuType.General:
                    return new GeneralMenu();
                case MenuType.ByGuoup:
                    return new BuesinessMenu();
                case MenuType.LeftTree:
                    return new Tree();
                case MenuType.RefDateTreePart1:
                    return new ReferMenu();
            }
            return base.CreatMenu(type);
        }
    }
}
