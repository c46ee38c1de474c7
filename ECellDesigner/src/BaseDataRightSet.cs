/*
 * Holds the function tree for object-level base-data rights. Conversion hands derlist, the
 * template der and the tree's own base-data rights back to that same tree.
 */
using System;
using System.Collections.Generic;

namespace ECellDesigner
{
    /// <summary>
    /// 基础档案按对象设置的权限：可用的功能
    /// </summary>
    [Serializable]
    public class BaseDataRightSet : RightSet
    {
        private FunctionTree _functionTree = new FunctionTree();
        public FunctionTree FunctionTree
        {
            get { return _functionTree; }
        }

        /// <summary>
        /// 每个选中的功能一条权限
        /// </summary>
        public override void ToDataRestrictInfo(IList<DBExchangeRightInfo> derlist, DBExchangeRightInfo der)
        {
            _functionTree.ToDataRestrictInfo(derlist, der, _functionTree.GetBaseDataRights());
        }
    }
}
