/*
 * Tracks six package-level rights for one package id. Each right is held as an optional RightInfo,
 * with a flag recording whether it changed since the last clear. Callers switch rights through the
 * boolean properties, whose setters create or drop the RightInfo and raise the matching flag only
 * on an actual change. The IsModify properties expose those flags, ToRights appends every
 * currently enabled RightInfo to a caller's list, and ClearDirtyFlag resets all flags without
 * touching the rights. The id must be assigned before a right is enabled, because the right's code
 * is built from it at that moment.
 */
using System;
using System.Collections.Generic;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using SysEc = PELRILOR.SysManager;

namespace ECellDesigner
{
    /// <summary>
    /// A right's state is encoded purely by nullness: a non-null RightInfo field means granted and
    /// null means not granted, so no separate boolean has to be kept in sync.
    /// </summary>
    public class BPkPurview
    {
        /// <summary>
        /// Read only at the moment a right is switched on; changing it afterwards leaves the codes
        /// of already enabled rights unchanged.
        /// </summary>
        public Guid bpkid;

        #region 设计权限
        /// <summary>
        /// 允许设计（释放升级权）
        /// </summary>
        private RightInfo _design = null;
        /// <summary>
        /// Raised by the Design setter on any real change, in either direction, and reset only by
        /// ClearDirtyFlag; the other five flags follow the same rule.
        /// </summary>
        private bool _bModifyDesign = false;
        #endregion

        #region 导出权限
        /// <summary>
        /// 允许导出方案数据（允许引出、管出）
        /// </summary>
        private RightInfo _export = null;
        private bool _bModifyExport = false;
        #endregion

        #region 导入权限
        /// <summary>
        /// 允许导入方案数据（接收方案共享启用方案、启用方案）
        /// </summary>
        private RightInfo _import = null;
        private bool _bModifyImport = false;
        #endregion

        #region 删除权限
        /// <summary>
        /// 允许删除方案（紧急回退、备份或删除方案、删除方案）
        /// </summary>
        private RightInfo _del = null;
        private bool _bModifyDel = false;
        #endregion

        #region 备份权限
        /// <summary>
        /// 允许备份（异地备份）
        /// </summary>
        private RightInfo _backup = null;
        private bool _bModifyBackup = false;
        #endregion

        #region 恢复权限
        /// <summary>
        /// 允许恢复（紧急恢复）
        /// </summary>
        private RightInfo _recover = null;
        private bool _bModifyRecover = false;
        #endregion


        #region 该权限是否修改
        /// <summary>
        /// 将_bModifyXXX权限变更标志位设为false
        /// </summary>
        public void ClearDirtyFlag()
        {
            //如需增加权限，请在此处增加权限修改标志位的清除
            _bModifyDesign = false;
            // Only the flags are reset here; the RightInfo fields stay as they are, so the current
            // grant state survives a clear.
            _bModifyExport = false;
            _bModifyImport = false;
            _bModifyDel = false;
            _bModifyBackup = false;
            _bModifyRecover = false;
        }

        public bool Design
        {
            get { return _design != null; }
            set
            {
                // Assigning the value already held does nothing, so it neither raises the flag nor
                // replaces the existing RightInfo. Example: with Design false, setting true raises
                // the flag and creates the object; setting false again nulls it, but the flag
                // stays true until cleared.
                if (this.Design != value)
                {
                    _bModifyDesign = true;//标识该权限被修改
                    if (value == true)
                    {
                        _design = new SysEc.Model.RightInfo()
                        {
                            State = SysEc.RightState.Open.ToString(),
                        };
                        // The code is the package id string followed by the suffix for this right,
                        // so each package gets a distinct code per right.
                        _design.Code = bpkid.ToString() + SysEc.Rights.PackageDesign;
                    }
                    else
                        _design = null;
                }
            }
        }
        /// <summary>
        /// 标识该权限是否被修改
        /// </summary>
        public bool IsModifyDesign
        {
            get { return _bModifyDesign; }
        }

        /// <summary>
        /// Same pattern as Design, with PackageExport as the code suffix.
        /// </summary>
        public bool Export
        {
            get { return _export != null; }
            set
            {
                if (this.Export != value)
                {
                    _bModifyExport = true;//标识该权限被修改
                    if (value == true)
                    {
                        _export = new SysEc.Model.RightInfo()
                        {
                            State = SysEc.RightState.Open.ToString(),
                        };
                        _export.Code = bpkid.ToString() + SysEc.Rights.PackageExport;
                    }
                    else
                        _export = null;
                }
            }
        }
        /// <summary>
        /// 标识该权限是否被修改
        /// </summary>
        public bool IsModifyExport
        {
            get { return _bModifyExport; }
        }

        public bool Import
        {
            get { return _import != null; }
            set
            {
                if (this.Import != value)
                {
                    _bModifyImport = true;//标识该权限被修改
                    if (value == true)
                    {
                        _import = new SysEc.Model.RightInfo()
                        {
                            State = SysEc.RightState.Open.ToString(),
                        };
                        // Built the same way as the other codes, here with the PackageImport
                        // suffix.
                        _import.Code = bpkid.ToString() + SysEc.Rights.PackageImport;
                    }
                    else
                        _import = null;
                }
            }
        }
        /// <summary>
        /// 标识该权限是否被修改
        /// </summary>
        public bool IsModifyImport
        {
            get { return _bModifyImport; }
        }

        /// <summary>
        /// Same pattern as Design; the property is named Del but the suffix it uses is
        /// PackageDelete.
        /// </summary>
        public bool Del
        {
            get { return _del != null; }
            set
            {
                if (this.Del != value)
                {
                    _bModifyDel = true;//标识该权限被修改
                    if (value == true)
                    {
                        _del = new SysEc.Model.RightInfo()
                        {
                            State = SysEc.RightState.Open.ToString(),
                        };
                        _del.Code = bpkid.ToString() + SysEc.Rights.PackageDelete;
                    }
                    else
                        _del = null;
                }
            }
        }
        /// <summary>
        /// 标识该权限是否被修改
        /// </summary>
        public bool IsModifyDel
        {
            get { return _bModifyDel; }
        }

        public bool Backup
        {
            get { return _backup != null; }
            set
            {
                if (this.Backup != value)
                {
                    _bModifyBackup = true;//标识该权限被修改
                    if (value == true)
                    {
                        _backup = new SysEc.Model.RightInfo()
                        {
                            State = SysEc.RightState.Open.ToString(),
                        };
                        _backup.Code = bpkid.ToString() + SysEc.Rights.PackageBackup;
                    }
                    else
                        _backup = null;
                }
            }
        }
        /// <summary>
        /// 标识该权限是否被修改
        /// </summary>
        public bool IsModifyBackup
        {
            get { return _bModifyBackup; }
        }

        /// <summary>
        /// Same pattern as Design, with PackageRestore as the code suffix.
        /// </summary>
        public bool Recover
        {
            get { return _recover != null; }
            set
            {
                if (this.Recover != value)
                {
                    _bModifyRecover = true;//标识该权限被修改
                    if (value == true)
                    {
                        _recover = new SysEc.Model.RightInfo()
                        {
                            State = SysEc.RightState.Open.ToString(),
                        };
                        _recover.Code = bpkid.ToString() + SysEc.Rights.PackageRestore;
                    }
                    else
                        _recover = null;
                }
            }
        }
        /// <summary>
        /// 标识该权限是否被修改
        /// </summary>
        public bool IsModifyRecover
        {
            get { return _bModifyRecover; }
        }
        #endregion

        #region 保存操作方式
        /// <summary>
        /// 转换成权限列表。将BPKPurview对象的数据转换为SystemPlatClient.RightOverride(string userID, List<RightInfo> rights)中的rights参数所需类型。
        /// </summary>
        /// <param name="ll"></param>
        internal void ToRights(List<SysEc.Model.RightInfo> ll)
        {
            //如需增加权限，请在此处增加权限对象转换，向列表ll中添加权限对象
            if (this.Recover)
            {
                // The list is appended to, never cleared, and receives the same RightInfo
                // instances this object holds. Disabled rights add nothing, and entries go in the
                // fixed order Recover, Del, Design, Export, Import, Backup whatever the dirty
                // flags say.
                ll.Add(_recover);
            }

            if (this.Del)
            {
                ll.Add(_del);
            }

            if (this.Design)
            {
                ll.Add(_design);
            }

            if (this.Export)
            {
                ll.Add(_export);
            }

            if (this.Import)
            {
                ll.Add(_import);
            }

            if (this.Backup)
            {
                // With all six rights enabled the list grows by six entries; with none enabled it
                // is left exactly as passed in.
                ll.Add(_backup);
            }
        }
        #endregion
    }
}
