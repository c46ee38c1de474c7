/*
 * Builds the reference-chooser UI for self-defined references from a menu tree. Top-level nodes
 * become tabs, their subtrees become panel bar groups, and each group's list shows the child items
 * except those whose DefineType is 反射. The work goes to _refChooseControl and addLevel3, which
 * this class inherits from RefUIBuilderBase.
 */
using System.Collections.Generic;
using Telerik.WinControls.UI;
using PELRILOR.Common;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using PELRILOR.Workflows;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using System.Windows.Forms;

namespace ECellDesigner
{
    /// <summary>
    /// 自定义REF界面生成器
    /// </summary>
    public class SelfDefineRefRefUIBuilder : RefUIBuilderBase
    {
        /// <summary>
        /// Single shared instance, created on the first read of S_Instance without any lock; the
        /// private constructor prevents other instances.
        /// </summary>
        private static SelfDefineRefRefUIBuilder s_SelfDefineRefUIBuilder;

        public static SelfDefineRefRefUIBuilder S_Instance
        {
            get
            {
                if (s_SelfDefineRefUIBuilder == null)
                {
                    s_SelfDefineRefUIBuilder = new SelfDefineRefRefUIBuilder();
                }
                return s_SelfDefineRefUIBuilder;
            }
        }

        private SelfDefineRefRefUIBuilder()
        {
        }


        #region ref设置信息
        public override void Level1(IList<IComponent<MenuInfo>> _sortTrees)
        {
            foreach (IComponent<MenuInfo> i in _sortTrees)
            {
                _refChooseControl.AddTab(i);
            }
        }

        /// <summary>
        /// 面板
        /// </summary>
        public override void Level2(IList<IComponent<MenuInfo>> subTrees, RadPanelBar panelBar)
        {
            foreach (IComponent<MenuInfo> i in subTrees)
            {
                _refChooseControl.AddRadPanelBarGroupElement(panelBar, i);
            }
        }

        /// <summary>
        /// 选项
        /// </summary>
        public override void Level3(RadListBox l, IComponent<MenuInfo> i)
        {
            foreach (IComponent<MenuInfo> c in i.Child)
            {
                // Items whose DefineType is 反射 are skipped, and the rest are added in tree order.
                if ((c.DataItem as TreeInfo).DefineType != (short)MetaDataDefineType.反射)
                {
                    addLevel3(l, c);
                }
            }
        }
        #endregion

    }
}
