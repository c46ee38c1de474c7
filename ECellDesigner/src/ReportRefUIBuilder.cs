/*
 * Decides what the reference picker shows when report sources are chosen. Each top-level theme
 * gets one tab, and each second-level item of an accepted kind becomes one group. Each group lists
 * its children except report forms. The builder reaches the picker through _refChooseControl and
 * is used as one shared instance.
 */
using System;
using System.Collections.Generic;
using Telerik.WinControls.UI;
using PELRILOR.Common;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using System.Linq;

namespace ECellDesigner
{
    public class ReportRefUIBuilder : RefUIBuilderBase
    {
        /// <summary>
        /// The private constructor makes Singleton the only way to get an instance. It is created
        /// on first access.
        /// </summary>
        private ReportRefUIBuilder() { }

        private static ReportRefUIBuilder s_instance = null;
        /// <summary>
        /// Every caller that reads Singleton shares this one builder.
        /// </summary>
        public static ReportRefUIBuilder Singleton
        {
            get
            {
                if (s_instance == null)
                {
                    s_instance = new ReportRefUIBuilder();
                }
                return ReportRefUIBuilder.s_instance;
            }
        }

        public override void Level1(IList<IComponent<MenuInfo>> _sortTrees)
        {
            foreach (IComponent<MenuInfo> oneTheme in _sortTrees)
            {
                // Each top-level theme gets one tab.
                _refChooseControl.AddTab(oneTheme);
            }
        }
        public override void Level2(IList<IComponent<MenuInfo>> subTrees, RadPanelBar panelBar)
        {
            string[] keyHeads = null;
            foreach (IComponent<MenuInfo> one in subTrees)
            {
                //20:信息维 10:统计表  View:视图  DataCompute:报表查询  RelationView:数据浏览  Orgnization:组织机构维
                keyHeads = one.DataItem.KeyName.Split('|');
                if (keyHeads.Count() >= 2)
                {
                    // Any other second segment is skipped, and segments after the second are
                    // ignored.
                    if (keyHeads[1] == "20" || keyHeads[1] == "10" || keyHeads[1] == "View"||
                        keyHeads[1] == "DataCompute" || keyHeads[1] == "RelationView" || keyHeads[1] == "Orgnization")
                    {
                        this._refChooseControl.AddRadPanelBarGroupElement(panelBar, one);
                    }
                }
            }
        }
        public override void Level3(RadListBox l, IComponent<MenuInfo> i)
        {
            // Each child's DataItem is read as TreeInfo to test its DefineType before it goes into
            // the group's left list.
            foreach (IComponent<MenuInfo> child in i.Child)
            {
                // Items whose DefineType is ReportForm are left out of the list.
                if ((child.DataItem as TreeInfo).DefineType != (int)BaseDocumentTypes.ReportForm)
                {
                    addLevel3(l, child);
                }
            }
        }
    }
}
