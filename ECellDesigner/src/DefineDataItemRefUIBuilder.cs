/*
 * Builds the data-reference chooser used when defining a custom procedure, through one shared
 * instance created on first use. Level1 adds a tab for each top-level tree node. Level2 adds a
 * panel group only for nodes whose key has an accepted second segment. Level3 passes child nodes
 * to addLevel3, leaving out reflection-defined nodes, leaf nodes and the node of the current bill.
 * CurrentBillId has to be set before Level3 runs for that bill to be left out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrameTix;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using Telerik.WinControls.UI;
using PELRILOR.Common;

namespace ECellDesigner
{
    /// <summary>
    /// 专用于自定义过程定义时的数据参考界面创建
    /// </summary>
    public class DefineDataItemRefUIBuilder : RefUIBuilderBase
    {
        /// <summary>
        /// Created on the first read of S_Instance and returned on every later read.
        /// </summary>
        private static DefineDataItemRefUIBuilder s_SelfDefineRefUIBuilder;

        /// <summary>
        /// Stays Guid.Empty until CurrentBillId is set; Level3 skips the child node whose Id equals
        /// it.
        /// </summary>
        private Guid _currentBillId;

        public static DefineDataItemRefUIBuilder S_Instance
        {
            get
            {
                if (s_SelfDefineRefUIBuilder == null)
                {
                    s_SelfDefineRefUIBuilder = new DefineDataItemRefUIBuilder();
                }
                return s_SelfDefineRefUIBuilder;
            }
        }

        /// <summary>
        /// Private, so instances come only through S_Instance.
        /// </summary>
        private DefineDataItemRefUIBuilder()
            : base()
        {
        }

        public Guid CurrentBillId
        {
            
            set
            {
                _currentBillId = value;
            }
        }

        public override void Level1(IList<IComponent<PELRILOR.SysManager.Model.MenuInfo>> _sortTrees)
        {
            foreach (IComponent<PELRILOR.SysManager.Model.MenuInfo> item in _sortTrees)
            {
                _refChooseControl.AddTab(item);
            }
        }

        public override void Level2(IList<IComponent<PELRILOR.SysManager.Model.MenuInfo>> subTrees, RadPanelBar panelBar)
        {
            foreach (IComponent<PELRILOR.SysManager.Model.MenuInfo> child in subTrees)
            {
                // For example, "X|10" splits to ["X","10"] and gets a group. A key with no '|'
                // gives one element and is skipped. Segments after the second are ignored.
                string[] temp = child.DataItem.KeyName.Split('|');
                if (temp.Count() >= 2)
                {
                    if (temp[1] == "20" || temp[1] == "10" || temp[1]=="DataCompute"||temp[1]=="Orgnization")
                    {
                        this._refChooseControl.AddRadPanelBarGroupElement(panelBar, child);
                    }
                }
            }
        }

        public override void Level3(RadListBox l, IComponent<PELRILOR.SysManager.Model.MenuInfo> i)
        {
            // 第四项不能调入第三项表的类型为“对象类型字段“的列
            // 自定义过程库调入列和链接关系表所属关联单据的第三项
            foreach (IComponent<PELRILOR.SysManager.Model.MenuInfo> child in i.Child)
            {
                if ((child.DataItem as TreeInfo).DefineType != (int)MetaDataDefineType.反射)
                {
                    if (child.DataItem.Id == _currentBillId)
                    {
                        continue;
                    }

                    // Only children that have their own children reach addLevel3, so leaf nodes
                    // add nothing.
                    if (child.Child.Count != 0)
                    {
                        addLevel3(l, child);
                    }
                }
            }
        }
    }
}
