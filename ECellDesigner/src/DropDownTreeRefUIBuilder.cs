/*
 * Turns a sorted tree of menu nodes into a four-level choose UI. Top nodes become tabs, chosen
 * second-level nodes become panel-bar groups, third-level nodes become left list box entries and
 * leaves become right list box entries. Each level method only filters nodes and hands them to
 * _refChooseControl, picking leaves by a TreeInfo.ShowType equal to JustLeaf. One lazily created
 * instance is shared through S_Instance.
 */
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using PELRILOR.Common;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    /// <summary>
    /// DropDownTreeRefChooseControl每一层用不同的UI来显示
    /// </summary>
    public class DropDownTreeRefUIBuilder : RefUIBuilderBase
    {
        private static ILog s_log = LogManager.GetLogger(typeof(DropDownTreeRefUIBuilder));

        private static DropDownTreeRefUIBuilder s_DropDownTreeRefUIBuilder;

        public static DropDownTreeRefUIBuilder S_Instance
        {
            get
            {
                // Created on first access and reused afterwards; the private constructor keeps
                // other code from making more.
                if (s_DropDownTreeRefUIBuilder == null)
                {
                    s_DropDownTreeRefUIBuilder = new DropDownTreeRefUIBuilder();
                }
                return s_DropDownTreeRefUIBuilder;
            }
        }

        private DropDownTreeRefUIBuilder()
        {

        }

        /// <summary>
        /// 第1级是tab控件
        /// </summary>
        public override void Level1(IList<IComponent<MenuInfo>> _sortTrees)
        {
            foreach (IComponent<MenuInfo> i in _sortTrees)
            {
                s_log.DebugFormat("Level1 i.DataItem.Name = {0}", i.DataItem.Name);
                _refChooseControl.AddTab(i);
            }
        }

        /// <summary>
        /// 第2级是RadPanelBarGroupElement
        /// </summary>
        public override void Level2(IList<IComponent<MenuInfo>> subTrees, RadPanelBar panelBar)
        {
            string[] s;
            foreach (IComponent<MenuInfo> i in subTrees)
            {
                // KeyName is split on '|' and the second part decides. For 'A|DataRule', s[1] is
                // 'DataRule' and the node becomes a group; 'A' alone or 'A|Other' is skipped.
                s = i.DataItem.KeyName.Split(new char[] { '|' });
                if (s.Count() >= 2)
                {
                    if (s[1] == "10"
                        || s[1] == "CustomRefer"
                        || s[1] == "DataRule"
                        || s[1] == "Orgnization"
                        )
                    {
                        s_log.DebugFormat("Level2 i.DataItem.Name = {0}", i.DataItem.Name);
                        _refChooseControl.AddRadPanelBarGroupElement(panelBar, i);
                    }
                }
            }
        }

        /// <summary>
        /// 第3级是左键列表，如果只有一个字节点的话，可以显示右键列表
        /// </summary>
        public override void Level3(RadListBox l, IComponent<MenuInfo> i)
        {
            foreach (IComponent<MenuInfo> item in i.Child)
            {
                s_log.DebugFormat("Level3 item.DataItem.Name = {0} ", item.DataItem.Name);
                // For a node with children, only the children whose ShowType is JustLeaf count.
                // More than one such leaf adds the node with its subtree; exactly one adds the
                // node's name bound to that leaf's data; none adds nothing.
                if (item.Child != null && item.Child.Count() > 0)
                {
                    // Casts directly, so a child whose DataItem is not a TreeInfo throws
                    // InvalidCastException.
                    var em = item.Child.Where(p => ((TreeInfo)p.DataItem).ShowType == (int)ChooseViewTypeEnum.JustLeaf);
                    s_log.DebugFormat("Level3 em.Count() = {0} ", em.Count());
                    if (em.Count() > 1)
                    {
                        _refChooseControl.AddLeftListBoxItem(l, item.DataItem.Name, item.DataItem, item);
                    }
                    else
                    {
                        // 此时只有一个字节点？【多维树选取，需要显示第4层】
                        foreach (IComponent<MenuInfo> test in em)
                        {
                            TreeInfo treeinfo = test.DataItem as TreeInfo;
                            if (treeinfo != null)
                            {
                                s_log.DebugFormat("Level3 treeinfo.ShowType = {0} , id = {1}", treeinfo.ShowType, treeinfo.Id.ToString());
                            }
                            _refChooseControl.AddLeftListBoxItem(l, item.DataItem.Name, test.DataItem);
                            break;
                        }
                    }
                }
                else
                {
                    // A childless node is listed only if it is itself a JustLeaf; other childless
                    // nodes are dropped.
                    if (((TreeInfo)item.DataItem).ShowType == (int)ChooseViewTypeEnum.JustLeaf)
                    {
                        _refChooseControl.AddLeftListBoxItem(l, item.DataItem.Name, item.DataItem);
                    }
                }
            }
        }

        /// <summary>
        /// 第4级是右键列表
        /// </summary>
        public override void Level4(RadListBox r, IList<IComponent<MenuInfo>> subTrees)
        {
            foreach (IComponent<MenuInfo> item in subTrees)
            {
                // Only JustLeaf nodes reach the right list; the rest of subTrees is ignored.
                if (((TreeInfo)item.DataItem).ShowType == (int)ChooseViewTypeEnum.JustLeaf)
                {
                    _refChooseControl.AddRightListBox(r, item.DataItem.Name, item.DataItem);
                }
            }
        }
    }
}
