/*
 * Holds a serializable list of conditions, each a data item compared with a value. DataItemRight
 * tells whether a field appears in any condition, and ToDataRestrictInfo adds each condition to a
 * DataRestrictInfo as one ExternalRestrictInfo.
 */
using System;
using System.Collections.Generic;
using PELRILOR.SysManager.Model;

namespace ECellDesigner
{
    /// <summary>
    /// 查看、修改权限的数据范围：若干“数据项 比较 值”条件（值为常量、环境函数或用户函数）
    /// </summary>
    [Serializable]
    public class DataContext
    {
        [Serializable]
        public class Item
        {
            public Guid FieldId;
            /// <summary>
            /// 等于、大于、小于
            /// </summary>
            public string Expression = "等于";
            /// <summary>
            /// 0常量，1环境函数，2用户函数
            /// </summary>
            public string ValidateType = "0";
            public string ValidateContext = string.Empty;
        }

        protected int _version = 1;
        private List<Item> _items = new List<Item>();

        public List<Item> Items
        {
            get { return _items; }
        }

        /// <summary>
        /// 数据项是否用在条件中
        /// </summary>
        public bool DataItemRight(Guid dataitemId)
        {
            return _items.Exists(i => i.FieldId == dataitemId);
        }

        /// <summary>
        /// 每个条件成为权限的一条外部限制
        /// </summary>
        public void ToDataRestrictInfo(DataRestrictInfo dri)
        {
            // A missing Externals list is created; an existing one is appended to, not replaced.
            if (dri.Externals == null)
                dri.Externals = new List<ExternalRestrictInfo>();
            foreach (Item i in _items)
            {
                ExternalRestrictInfo exri = new ExternalRestrictInfo();
                // Each call makes fresh ids, so calling twice on the same dri adds every condition
                // twice.
                exri.Id = Guid.NewGuid();
                exri.RestrictId = dri.Id;
                // The field id is stored as its string form in FieldName.
                exri.FieldName = i.FieldId.ToString();
                exri.Expression = i.Expression;
                exri.ValidateType = i.ValidateType;
                exri.ValidateContext = i.ValidateContext;
                dri.Externals.Add(exri);
            }
        }
    }
}
