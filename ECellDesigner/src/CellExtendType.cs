/*
 * Gives each cell extension a name for a cell variable, built from its Id, so that its cell can be
 * found again by that name. Subclasses set _strCellVar and work out their row and column from it
 * in UpdateColRow.
 */
using System;
using AxCELL50Lib_ECELL;

namespace ECellDesigner
{
    /// <summary>
    /// 单元格的扩展类型（如取数函数）：以单元格变量CellVar记住所在单元格
    /// </summary>
    [Serializable]
    public abstract class CellExtendType
    {
        protected string _strCellVar;

        /// <summary>
        /// 单元格变量名
        /// </summary>
        public string CellVar
        {
            get { return _strCellVar; }
        }

        public abstract Guid Id { get; }

        /// <summary>
        /// 新的单元格变量名，以Id区分
        /// </summary>
        protected string _defineCellVarName()
        {
            // "N" formats the Guid as 32 hex digits with no hyphens. The name is therefore "Ext_"
            // plus those digits, with no spaces or braces.
            return "Ext_" + Id.ToString("N");   // 重新打开时按函数Id找回所在单元格
        }

        /// <summary>
        /// 从单元格上去掉之前调用
        /// </summary>
        public virtual void PreRemove(AxCell cell, int col, int row)
        {
        }

        /// <summary>
        /// 由单元格变量重新得到所在的行列
        /// </summary>
        public abstract void UpdateColRow(CellWrap cellwrap);
    }
}
