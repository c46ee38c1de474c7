/*
 * Wraps an optional RightSet that answers table and data-item permission checks, and turns
 * requested FunctionEnum flags plus a form's type into string-keyed DBExchangeRightInfo entries.
 * ToBasicDataRestrictInfo tests each flag with isInclude, maps it to a Rights value through
 * getRight, and hands that to createright, which appends the entry. The remaining virtual members
 * (Type, ToDataRestrictInfo, ToRelationship) return a fixed value, an empty list or nothing in
 * this class, so derived types supply the real behaviour. The class is marked Serializable, so the
 * right set and tooltip fields travel with the object.
 */
using System;
using System.Collections.Generic;


namespace ECellDesigner
{
    /// <summary>
    /// 组织信息
    /// </summary>
    [Serializable]
    public class OrgSet
    {
        /// <summary>
        /// 类型
        /// </summary>
        public virtual OrgType Type
        {
            // The base class reports OrgType.不限制; derived types override this getter, and ToString
            // shows whichever value is returned.
            get
            {
                return OrgType.不限制;
            }
        }

        /// <summary>
        /// Stays null until assigned; TableRight and DataItemRight treat null as "no permission".
        /// </summary>
        RightSet _rightSet;
        public RightSet RightSet
        {
            get
            {
                return this._rightSet;
            }
            set
            {
                this._rightSet = value;
            }
        }

        public override string ToString()
        {
            // The display text is the text of Type, so a derived type that overrides Type also
            // changes what ToString returns.
            return this.Type.ToString();
        }

        string _strToolTip;
        /// <summary>
        /// 从客户端直接赋给前台设计器，因为不用取权限，所以减少与后台的交互
        /// </summary>
        public string ToolTip
        {
            get
            {
                return this._strToolTip;
            }
            set
            {
                this._strToolTip = value;
            }
        }

        /// <summary>
        /// 表权限
        /// </summary>
        /// <param name="tableId">表权限</param>
        /// <returns>bool是否选中</returns>
        public bool TableRight(Guid tableId)
        {
            // With no right set assigned every table counts as not selected, rather than throwing.
            if (_rightSet == null)
                return false;

            // Otherwise the answer comes entirely from the RightSet for this table id.
            return _rightSet.TableRight(tableId);
        }

        /// <summary>
        /// 显示/可视数据项权限
        /// </summary>
        /// <param name="dataitemId">数据项权限</param>
        /// <returns>bool是否选中</returns>
        public bool DataItemRight(Guid dataitemId)
        {
            // Same null rule as TableRight: no right set means the data item is not selected.
            if (_rightSet == null)
                return false;

            return _rightSet.DataItemRight(dataitemId);
        }

        /// <summary>
        /// 取得单表权限.(增删改查)
        /// </summary>
        /// <param name="fli"></param>
        /// <returns></returns>
        public virtual IList<DBExchangeRightInfo> ToDataRestrictInfo(PELRILOR.Model.FormListInfo fli)
        { 
            // The base version always returns a new empty list, so callers get no single-table
            // rights unless a derived type overrides it.
            IList<DBExchangeRightInfo> lstRi = new List<DBExchangeRightInfo>();

            return lstRi;
        }

        /// <summary>
        /// 基础表操作权限
        /// </summary>
        /// <param name="fe"></param>
        /// <param name="fli"></param>
        /// <returns></returns>
        public virtual IList<DBExchangeRightInfo> ToBasicDataRestrictInfo(FunctionEnum fe, PELRILOR.Model.FormListInfo fli)
        { 
            // Adds one right per requested function in a fixed order. A function with no mapping
            // for this form type still adds an entry built from the undefined right (0).
            List<DBExchangeRightInfo> lstRi = new List<DBExchangeRightInfo>();
	        if (this.isInclude(FunctionEnum.新增, fe)) createright(lstRi, fli, getRight(fli, FunctionEnum.新增));
            if (this.isInclude(FunctionEnum.查看, fe)) createright(lstRi, fli, getRight(fli, FunctionEnum.查看));
            if (this.isInclude(FunctionEnum.导出, fe)) createright(lstRi, fli, getRight(fli, FunctionEnum.导出));
            if (this.isInclude(FunctionEnum.打印, fe)) createright(lstRi, fli, getRight(fli, FunctionEnum.打印));
            if (this.isInclude(FunctionEnum.修改, fe)) createright(lstRi, fli, getRight(fli, FunctionEnum.修改));
            if (this.isInclude(FunctionEnum.删除, fe)) createright(lstRi, fli, getRight(fli, FunctionEnum.删除));
            if (this.isInclude(FunctionEnum.作废, fe)) createright(lstRi, fli, getRight(fli, FunctionEnum.作废));
            if (this.isInclude(FunctionEnum.取消作废, fe)) createright(lstRi, fli, getRight(fli, FunctionEnum.取消作废));
            if (this.isInclude(FunctionEnum.导入, fe)) createright(lstRi, fli, getRight(fli, FunctionEnum.导入));
            return lstRi;
        }
        /// <summary>
        /// The entry key is the form Id as text followed by the Rights value's ToString text, so
        /// one form yields one distinct key per mapped right.
        /// </summary>
        private void createright(List<DBExchangeRightInfo> drlist, PELRILOR.Model.FormListInfo fli, PELRILOR.SysManager.Rights right)
        {
            drlist.Add(new DBExchangeRightInfo(fli.Id.ToString() + right.ToString()));
        }
        /// <summary>
        /// Rights的是否包含于FunctionEnum中
        /// </summary>
        /// <param name="functionEnum"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        protected bool isInclude(FunctionEnum functionEnum, FunctionEnum value)
        { 
            // True only when every bit of functionEnum is also set in value; a zero functionEnum
            // would always count as included.
            return (functionEnum & value) == functionEnum;
        }
        /// <summary>
        /// Maps by form type (PELRILOR.Model.FormBaseType): 11 is bills, 1/2/3 are base data, 21/22 are
        /// reports. Base data have no void or cancel-void rights, and reports have no import, void or cancel-void. Those
        /// cases, and any other type, fall through to the undefined right (0).
        /// </summary>
        protected PELRILOR.SysManager.Rights getRight(PELRILOR.Model.FormListInfo fli, FunctionEnum functionEnum)
        {
            // Each branch returns on its first match; a FunctionEnum with no match in the chosen
            // branch drops through to the final default return.
            if (fli.FormType == 11)//单据(FormBaseType.Bill)
            {

                if (FunctionEnum.新增 == functionEnum) return PELRILOR.SysManager.Rights.FormAdd;
                if (FunctionEnum.查看 == functionEnum) return PELRILOR.SysManager.Rights.FormView;
                if (FunctionEnum.导出 == functionEnum) return PELRILOR.SysManager.Rights.FormExport;
                if (functionEnum == FunctionEnum.打印) return PELRILOR.SysManager.Rights.FormPrint;
                if (functionEnum == FunctionEnum.删除) return PELRILOR.SysManager.Rights.FormDelete;
                if (functionEnum == FunctionEnum.修改) return PELRILOR.SysManager.Rights.FormEdit;
                if (functionEnum == FunctionEnum.作废) return PELRILOR.SysManager.Rights.FormUnusable;
                if (functionEnum == FunctionEnum.取消作废) return PELRILOR.SysManager.Rights.FormReusable;
                if (functionEnum == FunctionEnum.导入) return PELRILOR.SysManager.Rights.FormImport;
            }

            if (fli.FormType == 1 || fli.FormType == 2 || fli.FormType == 3)//基础档案(列表、层次、组合)
            {
                if (FunctionEnum.新增 == functionEnum) return PELRILOR.SysManager.Rights.ArchivesAdd;
                if (FunctionEnum.查看 == functionEnum) return PELRILOR.SysManager.Rights.ArchivesView;
                if (FunctionEnum.导出 == functionEnum) return PELRILOR.SysManager.Rights.ArchivesExport;
                if (functionEnum == FunctionEnum.打印) return PELRILOR.SysManager.Rights.ArchivesPrint;
                if (functionEnum == FunctionEnum.删除) return PELRILOR.SysManager.Rights.ArchivesDelete;
                if (functionEnum == FunctionEnum.修改) return PELRILOR.SysManager.Rights.ArchivesEdit;
                if (functionEnum == FunctionEnum.导入) return PELRILOR.SysManager.Rights.ArchivesImport;
            }

            if (fli.FormType == 21 || fli.FormType == 22)//报表
            {
                if (FunctionEnum.新增 == functionEnum) return PELRILOR.SysManager.Rights.ReportAdd;
                if (FunctionEnum.查看 == functionEnum) return PELRILOR.SysManager.Rights.ReportView;
                if (FunctionEnum.导出 == functionEnum) return PELRILOR.SysManager.Rights.ReportExport;
                if (functionEnum == FunctionEnum.打印) return PELRILOR.SysManager.Rights.ReportPrint;
                if (functionEnum == FunctionEnum.删除) return PELRILOR.SysManager.Rights.ReportDelete;
                if (functionEnum == FunctionEnum.修改) return PELRILOR.SysManager.Rights.ReportEdit;
            }
            // default(Rights) is the zero value, which createright still turns into a key.
            return default(PELRILOR.SysManager.Rights);
        }

        /// <summary>
        /// Empty in the base class; derived types may add related entries to drlist.
        /// </summary>
        public virtual void ToRelationship(List<DBExchangeRightInfo> drlist, DBExchangeRightInfo der)
        { 
        }

        protected int _version = 1;
    }
}
