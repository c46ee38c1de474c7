/*
 * Fills a reference chooser in three levels, all through the inherited _refChooseControl. Level1
 * turns each top tree node into a tab. Level2 keeps only child nodes whose KeyName carries one of
 * a fixed set of tags and adds them as panel-bar groups. Level3 lists the entries of a group in a
 * list box. One shared instance is handed out through S_Instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.Common;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    /// <summary>
    /// 流水号创建器
    /// </summary>
    public class SetAutoNumberRefUIBuilder : RefUIBuilderBase
    {
        /// <summary>
        /// 单例
        /// </summary>
        private static SetAutoNumberRefUIBuilder s_SetAutoNumberRefUIBuilder;

        /// <summary>
        /// 单例
        /// </summary>
        public static SetAutoNumberRefUIBuilder S_Instance
        {
            // Built lazily on first read and reused afterwards; the private constructor leaves
            // this property as the only way to get an instance.
            get
            {
                if (s_SetAutoNumberRefUIBuilder == null)
                {
                    s_SetAutoNumberRefUIBuilder = new SetAutoNumberRefUIBuilder();
                }
                return s_SetAutoNumberRefUIBuilder;
            }
        }

        private SetAutoNumberRefUIBuilder()
        {
            
        }
        public override void Level1(IList<IComponent<MenuInfo>> _sortTrees)
        {
            foreach (var item in _sortTrees)
            {
                _refChooseControl.AddTab(item);
            }
        }

        public override void Level2(IList<IComponent<MenuInfo>> subTrees, RadPanelBar panelBar)
        {
            foreach (var item in subTrees)
            {
                // The tag is the second '|'-separated part of KeyName: "A|View" yields View and is
                // added, while a KeyName without '|' gives one part and is skipped.
                var temp = item.DataItem.KeyName.Split('|');
                if (temp.Count() >= 2)
                {
                    if (temp[1] == "20"
                        ||temp[1]=="10"
                        || temp[1] == "View" 
                        || temp[1] == "CustomRefer" 
                        || temp[1] == "DataCompute"
                        || temp[1] == "RelationView"
                        || temp[1] == "DataRule"
                        || temp[1] == "Orgnization")
                    {
                    _refChooseControl.AddRadPanelBarGroupElement(panelBar, item);
                    }
                }
                
            }
        }
        public override void Level3(RadListBox l, IComponent<MenuInfo> i)
        {
            foreach (var item in i.Child)
            {
                // Every child's DataItem must be a TreeInfo, because the as-cast gives null
                // otherwise and reading DefineType then throws; children whose DefineType is
                // MetaDataDefineType.反射 are never listed.
                if ((item.DataItem as TreeInfo).DefineType != (int)MetaDataDefineType.反射)
                {
                    if (item.Child != null && item.Child.Count() > 0)
                    {
                        // A node with several children is added with the node itself attached,
                        // while a node with exactly one child is added under its own name but
                        // carries that single child's DataItem.
                        if (item.Child.Count > 1)
                        {
                            _refChooseControl.AddLeftListBoxItem(l, item.DataItem.Name, item.DataItem, item);
                        }
                        else
                        {
                            foreach (var item2 in item.Child)
                            {
                                _refChooseControl.AddLeftListBoxItem(
                                 l, item.DataItem.Name, item2.DataItem);
                                break;
                            }
                        }
                    }
                    else if ((item.DataItem as TreeInfo).SourceType != 0)
                    {
                        _refChooseControl.AddLeftListBoxItem(
                            l, item.DataItem.Name, item.DataItem);
                    }
                }
            }

        }
    }
}
