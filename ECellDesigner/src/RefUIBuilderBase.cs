/*
 * Fills a reference-chooser UI from a tree of MenuInfo components in four levels: tabs, panel-bar
 * groups, left list-box entries and right list-box entries, each added through a RefChooseControl.
 * The base leaves the first three levels as no-ops and adds every subtree in the fourth.
 * BusinessRefRefUIBuilder overrides the first three to filter which nodes appear. The
 * RefChooseControl must be assigned through the write-only property before any level method runs.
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
using log4net;

namespace ECellDesigner
{
    public abstract class RefUIBuilderBase
    {
        protected RefChooseControl _refChooseControl;

        public RefChooseControl RefChooseControl
        {
            set { _refChooseControl = value; }
        }
        public virtual void Level1(IList<IComponent<MenuInfo>> _sortTrees)
        { }

        public virtual void Level2(IList<IComponent<MenuInfo>> subTrees, RadPanelBar panelBar)
        { }

        public virtual void Level3(RadListBox l, IComponent<MenuInfo> i)
        { }

        /// <summary>
        /// Picks what the left list box receives. An item with two or more children is added with
        /// its own data and the item itself. With exactly one child, the child's data is added
        /// under the item's name. With no children or a null child list, the item's own data is
        /// added.
        /// </summary>
        protected void addLevel3(RadListBox l, IComponent<MenuInfo> item)
        {
            s_log.DebugFormat("_addLevel3 item.DataItem.Name = {0} ", item.DataItem.Name);
            if ((item.Child != null) && item.Child.Count () > 0 )
            {
                s_log.DebugFormat("_addLevel3 item.Child.Count() = {0} ", item.Child.Count());
              
                if (item.Child.Count() > 1)
                {
                    _refChooseControl.AddLeftListBoxItem(l, item.DataItem.Name, item.DataItem,item);
                }
                else
                {
                    // The loop stops after the first child, so it only reads the single child; the
                    // ShowType log is skipped when that child's data is not a TreeInfo.
                    foreach (var i in item.Child)
                    {
                        TreeInfo treeinfo = i.DataItem as TreeInfo;
                        if (treeinfo != null)
                        {
                            s_log.DebugFormat("_addLevel3 treeinfo.ShowType = {0} ", treeinfo.ShowType);
                        }

                        _refChooseControl.AddLeftListBoxItem(l, item.DataItem.Name, i.DataItem);
                        break;
                    }
                }
            }
            else
            {
                _refChooseControl.AddLeftListBoxItem(l, item.DataItem.Name, item.DataItem);
            }
        }

        
        public virtual void Level4(RadListBox r, IList<IComponent<MenuInfo>> subTrees)
        {
            foreach (IComponent<MenuInfo> i in subTrees)
            {
                _refChooseControl.AddRightListBox(r, i.DataItem.Name, i.DataItem);
            }
        }

        static ILog s_log = LogManager.GetLogger(typeof(RefUIBuilderBase));
    }

   

    public class BusinessRefRefUIBuilder : RefUIBuilderBase
    {
        private static BusinessRefRefUIBuilder s_BusinessRefRefUIBuilder;

        public static BusinessRefRefUIBuilder S_Instance
        {
            get
            {
                if (s_BusinessRefRefUIBuilder == null)
                    s_BusinessRefRefUIBuilder = new BusinessRefRefUIBuilder();
                return s_BusinessRefRefUIBuilder;
            }
        }

        private BusinessRefRefUIBuilder()
        { }

        public override void Level1(IList<IComponent<MenuInfo>> _sortTrees)
        {
            foreach (IComponent<MenuInfo> i in _sortTrees)
            {
                // Only top-level nodes whose Type is 10 or 20 become tabs; all others are skipped.
                if (i.DataItem.Type != 10 &&
                    i.DataItem.Type != 20)
                {
                    continue;
                }
                _refChooseControl.AddTab(i);
            }
        }

        public override void Level2(IList<IComponent<MenuInfo>> subTrees, RadPanelBar panelBar)
        {
            foreach (IComponent<MenuInfo> i in subTrees)
            {
                // For KeyName "a|20|b" the second segment is "20", so the node becomes a group. A
                // KeyName with no '|' yields one segment and is skipped. Only the second segment
                // is compared, and the match is exact and case-sensitive.
                string[] result = i.DataItem.KeyName.Split('|');

                if (result.Count () >= 2)
                {
                    if (result[1] == "20" || result[1] == "10" || result[1] == "Orgnization")
                    {
                        _refChooseControl.AddRadPanelBarGroupElement(panelBar,i);
                    }
                }
            }
        }

        public override void Level3(RadListBox l, IComponent<MenuInfo> i)
        {
            foreach (IComponent<MenuInfo> item in i.Child)
            {
                // Each child's data must be a TreeInfo; children whose DefineType equals
                // MetaDataDefineType.反射 are left out of the list.
                if ((item.DataItem as TreeInfo).DefineType != (int)MetaDataDefineType.反射)
                {
                    addLevel3(l, item);
                }
            }
        }
    }
}
