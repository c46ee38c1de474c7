/*
 * A single shared builder that fills a reference-choosing control from a menu tree in three
 * levels. Each top-level node becomes a tab. A second-level node becomes a panel-bar group only
 * when the second '|'-separated part of its KeyName is one of five accepted values. Third-level
 * children that carry a TreeInfo become list entries through addLevel3. All three levels work on
 * _refChooseControl from RefUIBuilderBase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using PELRILOR.Common;
using ECellDesigner.Properties;
using log4net;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    public class DropDownListRefUIBuilder: RefUIBuilderBase
    {
        protected static ILog s_log = LogManager.GetLogger(typeof(DropDownListRefUIBuilder));
        private static DropDownListRefUIBuilder s_DropDownListRefUIBuilder;
        /// <summary>
        /// Created on first access and reused after that; the private constructor stops other code
        /// from making more instances.
        /// </summary>
        public static DropDownListRefUIBuilder Instance
        {
            get
            {
                if (s_DropDownListRefUIBuilder == null)
                {
                    s_DropDownListRefUIBuilder = new DropDownListRefUIBuilder();
                }
                return s_DropDownListRefUIBuilder;
            }
        }
        private DropDownListRefUIBuilder()
        { }

        public override void Level1(IList<IComponent<MenuInfo>> _sortTrees)
        {
            foreach (IComponent<MenuInfo> i in _sortTrees)
            {
                s_log.DebugFormat("Level1 i.DataItem.Name = {0}", i.DataItem.Name);
                _refChooseControl.AddTab(i);
            }
        }
        public override void Level2(IList<IComponent<MenuInfo>> subTrees, RadPanelBar panelBar)
        {
            foreach (IComponent<MenuInfo> i in subTrees)//foreach meta info
            {
                // Example: a KeyName of "x|20" splits into "x" and "20" and is accepted, while a
                // KeyName with no '|' gives a single part and is skipped.
                String[] v_aryNames = i.DataItem.KeyName.Split(new char[] { '|' });

                if (v_aryNames.Count() >= 2)
                {
                    if (v_aryNames[1] == "20" || v_aryNames[1] == "10" || v_aryNames[1] == "CustomRefer" || v_aryNames[1] == "DataRule" || v_aryNames[1] == "Orgnization")
                    {
                        s_log.DebugFormat("Level2 i.DataItem.Name = {0}", i.DataItem.Name);

                        _refChooseControl.AddRadPanelBarGroupElement(panelBar, i);
                    }
                }
            }
        }
        /// <summary>
        /// Reads v_aryNames[1] without a length check, so a KeyName with fewer than two '|' parts
        /// throws IndexOutOfRangeException. Groups added by Level2 always passed that check.
        /// </summary>
        public override void Level3(RadListBox l, IComponent<MenuInfo> i)
        {
            String[] v_aryNames = i.DataItem.KeyName.Split(new char[] { '|' });
            String vType = v_aryNames[1];

            foreach (IComponent<MenuInfo> c in i.Child)
            {
                if (c.DataItem as TreeInfo != null)
                {

                    // Under a CustomRefer group, children that come from a table and are of define
                    // type DefinePTRefer are left out; every other TreeInfo child is added.
                    if (!(vType == "CustomRefer" && (c.DataItem as TreeInfo).SourceType == (short)ReferEnumInfo.FromTable && (c.DataItem as TreeInfo).DefineType == (short)ReferEnumInfo.DefinePTRefer))
                    {
                        addLevel3(l, c);
                    }
                }
            }
        }
    }
}
