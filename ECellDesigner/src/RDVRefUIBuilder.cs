/*
 * Fills a reference-choosing control in three levels. Every top-level tree becomes a tab. A
 * panel-bar group is added only for subtrees whose key's second segment is one of four accepted
 * values. Left-list entries are added for children whose DefineType is not 反射. All additions go
 * through _refChooseControl, and addLevel3 also comes from RefUIBuilderBase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.BusinessPackage;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using PELRILOR.Common;

namespace ECellDesigner
{
    public class RDVRefUIBuilder : RefUIBuilderBase
    {
        private static RDVRefUIBuilder s_RDVRefUIBuilder;
        /// <summary>
        /// Created on first access and reused afterwards; the constructor is private, so this is
        /// the only way to get an instance.
        /// </summary>
        public static RDVRefUIBuilder S_Instance
        {
            get
            {
                if (s_RDVRefUIBuilder == null)
                {
                    s_RDVRefUIBuilder = new RDVRefUIBuilder();
                }
                return RDVRefUIBuilder.s_RDVRefUIBuilder;
            }
        }

        private RDVRefUIBuilder()
        {

        }

        public override void Level1(IList<IComponent<MenuInfo>> _sortTrees)
        {
            foreach (IComponent<MenuInfo> item in _sortTrees)
            {
                _refChooseControl.AddTab(item);
            }
        }

        public override void Level2(IList<IComponent<MenuInfo>> subTrees, Telerik.WinControls.UI.RadPanelBar panelBar)
        {
            string[] tempArr;
            foreach (var item in subTrees)
            {
                // KeyName is split on '|', and keys with fewer than two segments are skipped.
                // Example: "a|20|b" gives segment "20" and gets a group, while "a" alone is
                // ignored. The comparison is exact and case-sensitive.
                tempArr = item.DataItem.KeyName.Split(new char[] { '|' });
                if (tempArr.Count() >= 2)
                {
                    if (tempArr[1] == "20" || tempArr[1] == "10" || tempArr[1] == "DataCompute" || tempArr[1] == "Orgnization")
                    {
                        _refChooseControl.AddRadPanelBarGroupElement(panelBar, item);
                    }
                }
            }
        }

        public override void Level3(Telerik.WinControls.UI.RadListBox l, IComponent<MenuInfo> i)
        {
            foreach (IComponent<MenuInfo> sItem in i.Child)
            {
                // Each child's DataItem is expected to be a TreeInfo; any other type makes the as
                // cast yield null, and reading DefineType then throws.
                if ((sItem.DataItem as TreeInfo).DefineType != (int)MetaDataDefineType.反射)
                {
                    addLevel3(l, sItem);
                }
            }
        }
    }
}
