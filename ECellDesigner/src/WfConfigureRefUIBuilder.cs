/*
 * Fills the reference window for business workflows with a narrower filter than the other
 * builders. Only top-level trees whose DataItem.Type is 10 get a tab. Only subtrees whose key's
 * second '|' segment is exactly "20" get a panel-bar group. Children whose DefineType is not 反射
 * are added straight to the left list box with their Name as text. There is no addLevel3 step and
 * no Level4 override here. All output goes through _refChooseControl, inherited from
 * RefUIBuilderBase.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using PELRILOR.BusinessPackage;
using PELRILOR.Common;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    /// <summary>
    /// 业务流程及其他功能首界面引用窗口的UI构造器
    /// </summary>
    public class WfConfigureRefUIBuilder : RefUIBuilderBase
    {
        private static WfConfigureRefUIBuilder s_instance;
        /// <summary>
        /// 创建业务流程中业务节点引用窗口UI的构造器
        /// </summary>
        public static WfConfigureRefUIBuilder Singleton
        {
            get
            {
                // Lazily created on first access and reused by every later caller; the private
                // constructor prevents other instances.
                if (s_instance == null)
                {
                    s_instance = new WfConfigureRefUIBuilder();
                }
                return s_instance;
            }
        }

        private WfConfigureRefUIBuilder()
        {

        }

        /// <summary>
        /// 创建引用窗口界面的一级页元素-> RadTab 
        ///     同级层包括：全部树、数据树、维度树、指标树、原始数据源树....
        /// </summary>
        /// <param name="_sortTrees"></param>
        public override void Level1(IList<IComponent<MenuInfo>> _sortTrees)
        {
            foreach (IComponent<MenuInfo> item in _sortTrees)
            {
                // Trees of any other Type are skipped entirely, so none of their subtrees can
                // reach Level2.
                if (item.DataItem.Type == 10)
                {
                    _refChooseControl.AddTab(item);
                }
            }
        }

        /// <summary>
        /// 创建引用窗口界面的二级页元素->  RadPanelBarGroupElement 
        ///     同级层包括为数据树
        ///     
        /// </summary>
        /// <param name="subTrees"></param>
        /// <param name="panelBar"></param>
        public override void Level2(IList<IComponent<MenuInfo>> subTrees, RadPanelBar panelBar)
        {
            string[] tempArr;
            foreach (var item in subTrees)
            {
                // Keys with fewer than two segments are skipped. Example: "k|20" passes, while
                // "k|10" and "k" do not.
                tempArr = item.DataItem.KeyName.Split(new char[] { '|' });
                if (tempArr.Count() >= 2)
                {
                    if (tempArr[1] == "20")
                    {
                        _refChooseControl.AddRadPanelBarGroupElement(panelBar, item);
                    }
                }
            }
        }

        /// <summary>
        /// 创建引用窗口界面的三级页元素->  RadListBox 
        ///     同级层包括所有的左侧列表框
        /// </summary>
        /// <param name="l"></param>
        /// <param name="i"></param>
        public override void Level3(RadListBox l, IComponent<MenuInfo> i)
        {
            foreach (IComponent<MenuInfo> sItem in i.Child)
            {
                // The child's DataItem must be a TreeInfo, or the cast yields null and the
                // DefineType read throws. Matching items are added directly as left-list entries
                // instead of going through addLevel3.
                if ((sItem.DataItem as TreeInfo).DefineType != (int)MetaDataDefineType.反射)
                {
                    _refChooseControl.AddLeftListBoxItem(l, sItem.DataItem.Name, sItem.DataItem);
                }
            }
        }
    }
}
