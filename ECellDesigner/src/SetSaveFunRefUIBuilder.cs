/*
 * Fills a reference-choosing control in four levels. Every top-level tree becomes a tab. A
 * panel-bar group is added only for subtrees whose key's second segment is one of four accepted
 * values. Left-list entries are added for children whose DefineType is not 反射. Right-list entries
 * are added for items whose SourceType is not -1. All additions go through _refChooseControl or
 * addLevel3, both inherited from RefUIBuilderBase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.BusinessPackage;
using PELRILOR.Common;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;

namespace ECellDesigner
{
    public class SetSaveFunRefUIBuilder : RefUIBuilderBase
    {
        private static SetSaveFunRefUIBuilder s_SetSaveFunRefUIBuilder;
        /// <summary>
        /// Created on first access and returned unchanged afterwards; the private constructor
        /// leaves this property as the only source of instances.
        /// </summary>
        public static SetSaveFunRefUIBuilder S_Instance
        {
            get
            {
                if (s_SetSaveFunRefUIBuilder == null)
                {
                    s_SetSaveFunRefUIBuilder = new SetSaveFunRefUIBuilder();
                }
                return SetSaveFunRefUIBuilder.s_SetSaveFunRefUIBuilder;
            }
        }

        private SetSaveFunRefUIBuilder()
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
                // A key needs at least two '|'-separated segments. Only the segment at index 1 is
                // tested, against "20", "10", "DataCompute" or "Orgnization". Example:
                // "x|DataCompute" is added, and "x|datacompute" is not.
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
                // The as cast assumes every child's DataItem is a TreeInfo; otherwise it yields
                // null and the DefineType read throws.
                if ((sItem.DataItem as TreeInfo).DefineType != (int)MetaDataDefineType.反射)
                {
                    addLevel3(l, sItem);
                }
            }
        }

        public override void Level4(Telerik.WinControls.UI.RadListBox r, IList<IComponent<MenuInfo>> subTrees)
        {

            foreach (IComponent<MenuInfo> sItem in subTrees)
            {
                // Items with SourceType -1 are left out of the right list. The rest are added with
                // their Name as text and the DataItem itself passed along.
                if ((sItem.DataItem as TreeInfo).SourceType != -1)
                {
                    _refChooseControl.AddRightListBox(r, sItem.DataItem.Name, sItem.DataItem);
                }
            }

        }
    }
}
