/*
 * Holds the form's three rights: fill in, view and modify. Each right has a simple OrgSet and a
 * list of advanced OrgSets, and a right uses its list when the list is not empty and the simple
 * setting otherwise. ToDataRestrictInfo flattens all three rights into DBExchangeRightInfo rows
 * for saving. TableRight and DataItemRight report which advanced lists refer to a given table or
 * data item. Clone gives a separate deep copy.
 */
using System;
using System.Collections.Generic;
using PELRILOR.Model;

namespace ECellDesigner
{
    /// <summary>
    /// 表单权限类：填报、查看、修改三种权限，各有简单设置（一个OrgSet）和高级设置（OrgSet列表）
    /// </summary>
    [Serializable]
    public class BillRTRight : RTRight
    {
        private OrgSet _writeRight = new OrgSet();
        private OrgSet _lookOverRight = new OrgSet();
        private OrgSet _modifyRight = new OrgSet();
        private List<OrgSet> _wirteSet = new List<OrgSet>();
        private List<OrgSet> _lookOverSet = new List<OrgSet>();
        private List<OrgSet> _modifySet = new List<OrgSet>();

        public OrgSet WriteRight { get { return _writeRight; } set { _writeRight = value; } }
        public OrgSet LookOverRight { get { return _lookOverRight; } set { _lookOverRight = value; } }
        public OrgSet ModifyRight { get { return _modifyRight; } set { _modifyRight = value; } }
        public List<OrgSet> WirteSet { get { return _wirteSet; } set { _wirteSet = value; } }
        public List<OrgSet> LookOverSet { get { return _lookOverSet; } set { _lookOverSet = value; } }
        public List<OrgSet> ModifySet { get { return _modifySet; } set { _modifySet = value; } }

        /// <summary>
        /// 没有高级设置时用简单设置
        /// </summary>
        public bool IsBaseWriteSetting { get { return _wirteSet.Count == 0; } }
        /// <summary>
        /// As with writing, an empty advanced list means the simple OrgSet is used.
        /// </summary>
        public bool IsBaseLookOverSetting { get { return _lookOverSet.Count == 0; } }
        public bool IsBaseModifySetting { get { return _modifySet.Count == 0; } }

        /// <summary>
        /// 经二进制序列化的深拷贝
        /// </summary>
        internal BillRTRight Clone()
        {
            // Binary serialization requires every reachable object, including the base RTRight and
            // the OrgSets, to be serializable. The stream is rewound before it is read back, so
            // the copy shares no objects with the original.
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            formatter.Serialize(ms, this);
            ms.Position = 0;
            return (BillRTRight)formatter.Deserialize(ms);
        }

        /// <summary>
        /// 使用该数据表的权限名（以“、”分隔），没有时为空串
        /// </summary>
        public string TableRight(Guid tableId)
        {
            // Only the advanced lists are searched, and the simple settings are never reported.
            // For example, if the fill-in and modify lists refer to the table, the result is
            // "填报权限、修改权限".
            return usedIn(o => o.TableRight(tableId));
        }

        public string DataItemRight(Guid dataitemId)
        {
            return usedIn(o => o.DataItemRight(dataitemId));
        }

        private string usedIn(Predicate<OrgSet> uses)
        {
            List<string> names = new List<string>();
            if (_wirteSet.Exists(uses)) names.Add("填报权限");
            if (_lookOverSet.Exists(uses)) names.Add("查看权限");
            if (_modifySet.Exists(uses)) names.Add("修改权限");
            // The names always appear in the order fill in, view, modify. When no list matches,
            // the join returns an empty string.
            return string.Join("、", names.ToArray());
        }

        /// <summary>
        /// 简单设置按功能（填报：新增；查看：查看、导出、打印；修改：修改、删除）生成，高级设置逐个对象生成
        /// </summary>
        public override IList<DBExchangeRightInfo> ToDataRestrictInfo(FormListInfo fli)
        {
            List<DBExchangeRightInfo> drlist = new List<DBExchangeRightInfo>();
            // Rows are added for fill in, then view, then modify, each with its own function
            // flags.
            add(drlist, fli, IsBaseWriteSetting, _writeRight, _wirteSet, FunctionEnum.新增);
            add(drlist, fli, IsBaseLookOverSetting, _lookOverRight, _lookOverSet, FunctionEnum.查看 | FunctionEnum.导出 | FunctionEnum.打印);
            add(drlist, fli, IsBaseModifySetting, _modifyRight, _modifySet, FunctionEnum.修改 | FunctionEnum.删除);
            return drlist;
        }

        private static void add(List<DBExchangeRightInfo> drlist, FormListInfo fli, bool isBase, OrgSet right, List<OrgSet> set, FunctionEnum fe)
        {
            // For a simple setting, the function flags fe are passed to the single OrgSet. In the
            // advanced case each OrgSet builds its own rows, and fe is not used.
            if (isBase)
                drlist.AddRange(right.ToBasicDataRestrictInfo(fe, fli));
            else
                foreach (OrgSet item in set)
                    drlist.AddRange(item.ToDataRestrictInfo(fli));
        }
    }
}
