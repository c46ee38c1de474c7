/*
 * Pairs a string key with a RightType level that states how one table cell may be shown or edited;
 * nothing here checks keys for uniqueness.
 */
using System;

namespace PELRILOR.Common
{
    /// <summary>
    /// 表格单元格权限
    /// </summary>
    [Serializable]
    public class CellRight
    {
        [Serializable]
        /// <summary>
        /// 权限类型
        /// </summary>
        public enum RightType
        {
            /// <summary>
            /// 只读
            /// </summary>
            ReadOnely,
            /// <summary>
            /// 可见
            /// </summary>
            Visiable,
            /// <summary>
            /// 完全隐藏信息
            /// </summary>
            Hide,
            /// <summary>
            /// 编辑
            /// </summary>
            Edit,
        }

        /// <summary>
        /// The parameterless constructor leaves Key null and Right at ReadOnely, the first enum
        /// member and so the value 0.
        /// </summary>
        public CellRight() {}
        /// <summary>
        /// Both values are stored unchecked, so a null key is accepted.
        /// </summary>
        public CellRight(string key, RightType right) 
        {
            _Key = key;
            _Right = right;
        }

        private string _Key;
        /// <summary>
        /// key值
        /// </summary>
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }

        private RightType _Right;
        /// <summary>
        /// 权限
        /// </summary>
        public RightType Right
        {
            get { return _Right; }
            set { _Right = value; }
        }
    }
}
