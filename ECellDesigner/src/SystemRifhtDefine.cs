/*
 * Builds permission records from organization settings. StationLevelSet turns each selected
 * post-level id into assignment or data-restriction records. SameToLookOverSet only reports its
 * own org type. BaseDataRTRight gathers records either from its single Right setting or from each
 * OrgSet in RightSet. Records collect in DBExchangeRightInfo lists, each coded with the form id.
 * BaseDataRTRight.Clone copies the whole object graph through binary serialization, which needs
 * every class involved to be marked Serializable.
 */
using System;
using System.Collections.Generic;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using System.Windows.Forms;

namespace ECellDesigner
{
    /// <summary>
    /// 部门岗位级别设置
    /// </summary>
    [Serializable]
    public class StationLevelSet : OrgSet
    {
        public override OrgType Type
        {
            get
            {
                return OrgType.仅按照岗位级别;
            }
        }

        /// <summary>
        /// 岗位级别权限
        /// </summary>
        private List<Guid> _levels = new List<Guid>();
        /// <summary>
        /// 岗位级别权限
        /// </summary>
        public List<Guid> LevelList
        {
            get { return _levels; }
        }

        /// <summary>
        /// For each level, form types 22, 21, 1, 2 and 3 yield an assignment record. Type 11 yields
        /// an assignment record when RightSet is a WriteRightSet and a data-restriction record
        /// otherwise. Any other form type yields nothing, so the list comes back empty. Each record
        /// is handed with drlist to RightSet.ToDataRestrictInfo rather than added here directly.
        /// </summary>
        public override IList<DBExchangeRightInfo> ToDataRestrictInfo(FormListInfo fli)
        {
            List<DBExchangeRightInfo> drlist = new List<DBExchangeRightInfo>();
            foreach (Guid lev in LevelList)
            {
                if (fli.FormType == 22 || fli.FormType == 21 || fli.FormType == 1
                || fli.FormType == 2 || fli.FormType == 3)
                {
                    AsssignRightInfo air = new AsssignRightInfo();
                    air.Flag = true;
                    air.Id = lev;
                    air.Type = DataRestrictType.Level;
                    air.WithChild = true;
                    air.RightCode = fli.Id.ToString();
                    RightSet.ToDataRestrictInfo(drlist, new DBExchangeRightInfo(air));
                }
                else if (fli.FormType == 11)
                {
                    if (RightSet is WriteRightSet)
                    {
                        AsssignRightInfo air = new AsssignRightInfo();
                        air.Flag = true;
                        air.Id = lev;
                        air.Type = DataRestrictType.Level;
                        air.WithChild = true;
                        air.RightCode = fli.Id.ToString();
                        RightSet.ToDataRestrictInfo(drlist, new DBExchangeRightInfo(air));
                    }
                    else
                    {
                        DataRestrictInfo dri = new DataRestrictInfo();
                        dri.FormId = fli.Id;
                        dri.Flags = true;
                        dri.Ownerid = lev;
                        dri.OwnerType = DataRestrictType.Level.ToString();
                        dri.WithChild = true;
                        dri.Code = fli.Id.ToString();
                        RightSet.ToDataRestrictInfo(drlist, new DBExchangeRightInfo(dri));
                    }
                }
            }
            return drlist;
        }

        /// <summary>
        /// Clones the source record once per level and points each clone's control id and type at
        /// that level. For example, three levels append three clones. d.DRI must be a
        /// DataRestrictInfo, or the cast throws.
        /// </summary>
        public override void ToRelationship(List<DBExchangeRightInfo> drlist, DBExchangeRightInfo dersrc)
        {
            foreach (Guid lev in LevelList)
            {
                DBExchangeRightInfo d = RightSet.CloneDataRestrictInfo(dersrc);
                DataRestrictInfo dri = (DataRestrictInfo)d.DRI;
                dri.Controlid = lev;
                dri.ControlType = DataRestrictType.Level.ToString();
                drlist.Add(d);
            }
        }

        /// <summary>
        /// Checks nine functions in a fixed order. For each one that isInclude accepts for fe, it
        /// adds one record per level. Example: if fe covers view and print and there are 2 levels,
        /// it returns 4 records, with the two view records first.
        /// </summary>
        public override IList<DBExchangeRightInfo> ToBasicDataRestrictInfo(FunctionEnum fe,FormListInfo fli)
        {
            List<DBExchangeRightInfo> drlist = new List<DBExchangeRightInfo>();
            if (isInclude(FunctionEnum.新增, fe))
            {
                _createlevel(drlist, fli, getRight(fli, FunctionEnum.新增));
            }
            if (isInclude(FunctionEnum.查看, fe))
            {
                _createlevel(drlist, fli, getRight(fli, FunctionEnum.查看));
            }
            if (isInclude(FunctionEnum.导出, fe))
            {
                _createlevel(drlist, fli, getRight(fli, FunctionEnum.导出));
            }
            if (isInclude(FunctionEnum.打印, fe))
            {
                _createlevel(drlist, fli, getRight(fli, FunctionEnum.打印));
            }
            if (isInclude(FunctionEnum.修改, fe))
            {
                _createlevel(drlist, fli, getRight(fli, FunctionEnum.修改));
            }
            if (isInclude(FunctionEnum.删除, fe))
            {
                _createlevel(drlist, fli, getRight(fli, FunctionEnum.删除));
            }
            if (isInclude(FunctionEnum.作废, fe))
            {
                _createlevel(drlist, fli, getRight(fli, FunctionEnum.作废));
            }
            if (isInclude(FunctionEnum.取消作废, fe))
            {
                _createlevel(drlist, fli, getRight(fli, FunctionEnum.取消作废));
            }
            if (isInclude(FunctionEnum.导入, fe))
            {
                _createlevel(drlist, fli, getRight(fli, FunctionEnum.导入));
            }
           
            return drlist;
        }

        /// <summary>
        /// Each record's code is the form id text followed directly by the right's string, with no
        /// separator. WithChild is left at its default here, unlike in ToDataRestrictInfo.
        /// </summary>
        private void _createlevel(List<DBExchangeRightInfo> drlist, FormListInfo fli, Rights right)
        {
            foreach (Guid id in _levels)
            {
                AsssignRightInfo air = new AsssignRightInfo();
                air.Id = id;
                air.Type = DataRestrictType.Level;
                air.RightCode = fli.Id.ToString() + right.ToString();
                air.Flag = true;
                drlist.Add(new DBExchangeRightInfo(air));
            }
        }
    }

    /// <summary>
    /// 与查看权限相同
    /// </summary>
    [Serializable]
    public class SameToLookOverSet : OrgSet
    {
        public override OrgType Type
        {
            get
            {
                return OrgType.与查看权限相同;
            }
        }
    }

    /// <summary>
    /// 基础档案权限类
    /// </summary>
    [Serializable]
    public class BaseDataRTRight : RTRight
    {
        /// <summary>
        /// 对象设置
        /// </summary>
        private List<OrgSet> _RightSet = new List<OrgSet>();
        /// <summary>
        /// IsBaseRightSetting depends on this list's count, so replacing it with an empty list
        /// switches ToDataRestrictInfo to the Right setting.
        /// </summary>
        public List<OrgSet> RightSet
        {
            get { return _RightSet; }
            set { _RightSet = value; }
        }
        /// <summary>
        /// 全部功能设置
        /// </summary>
        private OrgSet _Right = new OrgSet();
        public OrgSet Right
        {
            get { return _Right; }
            set { _Right = value; }
        }

        /// <summary>
        /// True when no per-object settings exist, which makes ToDataRestrictInfo use Right for all
        /// functions.
        /// </summary>
        public bool IsBaseRightSetting
        {
            get {
                return _RightSet.Count == 0;    
            }
        }

        /// <summary>
        /// Makes a deep copy through BinaryFormatter. Serialize throws if any object reachable from
        /// this one is not serializable.
        /// </summary>
        internal BaseDataRTRight Clone()
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            formatter.Serialize(ms, this);
            // Rewinds the stream so Deserialize reads from the start of what was just written.
            ms.Position = 0;
            return (BaseDataRTRight)formatter.Deserialize(ms);
        }
        /// <summary>
        /// 权限列表
        /// </summary>
        /// <param name="fli"></param>
        /// <returns></returns>
        public override IList<DBExchangeRightInfo> ToDataRestrictInfo(FormListInfo fli)
        {
            List<DBExchangeRightInfo> drlist = new List<DBExchangeRightInfo>();
            if (IsBaseRightSetting)
            {
                // The FunctionEnum value 487 decides, through isInclude, which functions get
                // records.
                drlist.AddRange(Right.ToBasicDataRestrictInfo((FunctionEnum)487, fli));
            }
            else
            {
                // Right is replaced with a fresh OrgSet, so while per-object sets exist, its
                // earlier content does not survive this call.
                Right = new OrgSet();
                foreach (OrgSet item in RightSet)
                {
                    drlist.AddRange(item.ToDataRestrictInfo(fli));
                }
            }
            return drlist;
        }
    }
}
