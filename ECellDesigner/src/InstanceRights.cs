/*
 * Translates three kinds of organisational selection, each a pair of Guid lists, into
 * DBExchangeRightInfo records. DeptAndLevelSet, DeptAndStationSet and GroupAndPostSet each
 * override the same four OrgSet members. Type reports a fixed OrgType. ToDataRestrictInfo builds
 * one base record per id and hands it to the inherited RightSet, which appends to drlist.
 * ToBasicDataRestrictInfo emits one record per id for every function flag that isInclude finds in
 * fe, and ToRelationship stamps each id as the control side of clones of a given record. Every
 * method walks the first list before the second, so output order follows list order, and the lists
 * are the only state, filled by callers through the getter properties.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Xml.Serialization;

using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;

namespace ECellDesigner
{
    /// <summary>
    /// Pairs a department id list with a level id list; departments become Organization-typed
    /// records and levels become Level-typed records in every conversion below.
    /// </summary>
    [Serializable]
    public class DeptAndLevelSet : OrgSet
    {
        /// <summary>
        /// The value is constant for this class and also heads the ToString output.
        /// </summary>
        public override OrgType Type
        {
            get { return OrgType.按照部门或岗位级别; }
        }

        /// <summary>
        /// Both lists are created when the object is constructed, so DeptList and LevelList never
        /// return null and an empty list simply yields no records. Duplicates are not filtered, so
        /// a repeated id produces repeated records.
        /// </summary>
        private List<Guid> _depts = new List<Guid>();
        private List<Guid> _levels = new List<Guid>();
        /// <summary>
        /// Exposes the live list rather than a copy, so callers add and remove ids directly and the
        /// changes are seen by the next conversion.
        /// </summary>
        public List<Guid> DeptList
        {
            get { return _depts; }
        }
        public List<Guid> LevelList
        {
            get { return _levels; }
        }
        /// <summary>
        /// Dumps the set as text: the OrgType name, a "_depts:" header, one Guid per line, a
        /// "_levels:" header, the level Guids, then the RightSet text; e.g. one dept and no levels
        /// give four lines before whatever RightSet prints.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(Type.ToString());
            sb.AppendLine("_depts:");
            foreach (Guid g in _depts)
            {
                sb.AppendLine(g.ToString());
            }
            sb.AppendLine("_levels:");
            foreach (Guid g in _levels)
            {
                sb.AppendLine(g.ToString());
            }
            // RightSet is dereferenced unconditionally, so a set with no RightSet assigned throws
            // a NullReferenceException here.
            sb.AppendLine(RightSet.ToString());
            return sb.ToString();
        }

        /// <summary>
        /// Builds data-restriction records for form fli, and the record shape depends only on
        /// fli.FormType and the RightSet's runtime type. Form types 1, 2, 3, 21 and 22, and form
        /// type 11 with a WriteRightSet, use an AsssignRightInfo keyed by RightCode. Form type 11
        /// with any other RightSet uses a DataRestrictInfo keyed by FormId and Code. Any other form
        /// type adds nothing, so the result is empty. fli is only read inside the loops, so empty
        /// lists return an empty list even for a null fli.
        /// </summary>
        public override IList<DBExchangeRightInfo> ToDataRestrictInfo(FormListInfo fli)
        {
            // The method never adds to this list itself; anything returned was appended by
            // RightSet.ToDataRestrictInfo, which receives the list on each call.
            List<DBExchangeRightInfo> drlist = new List<DBExchangeRightInfo>();
            foreach (Guid deptid in _depts)
            {
                // Example: FormType 2 takes this branch, FormType 11 falls to the next, and
                // FormType 5 matches neither, so that id contributes nothing.
                if (fli.FormType == 22 || fli.FormType == 21 || fli.FormType == 1 || fli.FormType == 2 || fli.FormType == 3)
                {
                    AsssignRightInfo assr = new AsssignRightInfo();
                    // Each department record has WithChild set, and RightCode holds only the form
                    // id as text, without the Rights suffix that ToBasicDataRestrictInfo appends.
                    assr.Flag = true;
                    assr.Id = deptid;
                    assr.Type = DataRestrictType.Organization;
                    assr.WithChild = true;
                    assr.RightCode = fli.Id.ToString();
                    RightSet.ToDataRestrictInfo(drlist, new DBExchangeRightInfo(assr));
                }
                else if (fli.FormType == 11)
                {
                    // For form type 11 the RightSet's runtime type picks the record: a
                    // WriteRightSet gets the same AsssignRightInfo as the branch above, and any
                    // other RightSet gets a DataRestrictInfo.
                    if (RightSet is WriteRightSet)
                    {
                        AsssignRightInfo assr = new AsssignRightInfo();
                        assr.Flag = true;
                        assr.Id = deptid;
                        assr.Type = DataRestrictType.Organization;
                        assr.WithChild = true;
                        assr.RightCode = fli.Id.ToString();
                        RightSet.ToDataRestrictInfo(drlist, new DBExchangeRightInfo(assr));
                    }
                    else
                    {
                        // FormId and Flags are set by the initializer. The owner is the department
                        // id, with OwnerType stored as the enum name string rather than the enum
                        // value.
                        DataRestrictInfo dri = new DataRestrictInfo() { FormId = fli.Id, Flags = true };
                        dri.Ownerid = deptid;
                        dri.OwnerType = DataRestrictType.Organization.ToString();
                        dri.WithChild = true;
                        dri.Code = fli.Id.ToString();
                        RightSet.ToDataRestrictInfo(drlist, new DBExchangeRightInfo(dri));
                    }
                }
            }
            // Levels repeat the department logic with DataRestrictType.Level, so all
            // department-derived records come before any level-derived record in drlist.
            foreach (Guid levelid in _levels)
            {
                if (fli.FormType == 22 || fli.FormType == 21 || fli.FormType == 1 || fli.FormType == 2 || fli.FormType == 3)
                {
                    AsssignRightInfo assr = new AsssignRightInfo();
                    assr.Flag = true;
                    assr.Id = levelid;
                    assr.Type = DataRestrictType.Level;
                    assr.WithChild = true;
                    assr.RightCode = fli.Id.ToString();
                    RightSet.ToDataRestrictInfo(drlist, new DBExchangeRightInfo(assr));
                }
                else if (fli.FormType == 11)
                {
                    if (RightSet is WriteRightSet)
                    {
                        AsssignRightInfo assr = new AsssignRightInfo();
                        assr.Flag = true;
                        assr.Id = levelid;
                        assr.Type = DataRestrictType.Level;
                        assr.WithChild = true;
                        assr.RightCode = fli.Id.ToString();
                        RightSet.ToDataRestrictInfo(drlist, new DBExchangeRightInfo(assr));
                    }
                    else
                    {
                        DataRestrictInfo dri = new DataRestrictInfo() { FormId = fli.Id, Flags = true };
                        dri.Ownerid = levelid;
                        dri.OwnerType = DataRestrictType.Level.ToString();
                        dri.WithChild = true;
                        dri.Code = fli.Id.ToString();
                        RightSet.ToDataRestrictInfo(drlist, new DBExchangeRightInfo(dri));
                    }
                }
            }
            // The list is returned even when no id matched a handled form type, so callers get an
            // empty list rather than null.
            return drlist;
        }

        /// <summary>
        /// Emits one AsssignRightInfo per id for each function flag that isInclude reports as
        /// contained in fe. The flags are checked in the fixed order 新增, 查看, 导出, 打印, 修改, 删除, 作废,
        /// 取消作废, 导入. For each included flag, getRight maps fli and the flag to a Rights value, and
        /// departments are emitted before levels. Example: two depts, one level and an fe including
        /// two flags give (2 + 1) × 2 = 6 records, grouped by flag. Unlike ToDataRestrictInfo,
        /// records go straight into drlist without RightSet, and this method does not check
        /// fli.FormType.
        /// </summary>
        public override IList<DBExchangeRightInfo> ToBasicDataRestrictInfo(FunctionEnum fe,FormListInfo fli)
        {
            List<DBExchangeRightInfo> drlist = new List<DBExchangeRightInfo>();
            if (isInclude(FunctionEnum.新增, fe))
            {
                // getRight is evaluated separately for each helper call, so it runs twice per
                // included flag.
                createdept(drlist, fli, getRight(fli, FunctionEnum.新增));
                createlevel(drlist, fli, getRight(fli, FunctionEnum.新增));
            }
            if (isInclude(FunctionEnum.查看, fe))
            {
                createdept(drlist, fli, getRight(fli, FunctionEnum.查看));
                createlevel(drlist, fli, getRight(fli, FunctionEnum.查看));
            }
            if (isInclude(FunctionEnum.导出, fe))
            {
                createdept(drlist, fli, getRight(fli, FunctionEnum.导出));
                createlevel(drlist, fli, getRight(fli, FunctionEnum.导出));
            }
            if (isInclude(FunctionEnum.打印, fe))
            {
                createdept(drlist, fli, getRight(fli, FunctionEnum.打印));
                createlevel(drlist, fli, getRight(fli, FunctionEnum.打印));
            }
            if (isInclude(FunctionEnum.修改, fe))
            {
                createdept(drlist, fli, getRight(fli, FunctionEnum.修改));
                createlevel(drlist, fli, getRight(fli, FunctionEnum.修改));
            }
            if (isInclude(FunctionEnum.删除, fe))
            {
                createdept(drlist, fli, getRight(fli, FunctionEnum.删除));
                createlevel(drlist, fli, getRight(fli, FunctionEnum.删除));
            }
            if (isInclude(FunctionEnum.作废, fe))
            {
                createdept(drlist, fli, getRight(fli, FunctionEnum.作废));
                createlevel(drlist, fli, getRight(fli, FunctionEnum.作废));
            }
            if (isInclude(FunctionEnum.取消作废, fe))
            {
                createdept(drlist, fli, getRight(fli, FunctionEnum.取消作废));
                createlevel(drlist, fli, getRight(fli, FunctionEnum.取消作废));
            }
            if (isInclude(FunctionEnum.导入,fe))
            {
                createdept(drlist, fli, getRight(fli, FunctionEnum.导入));
                createlevel(drlist, fli, getRight(fli, FunctionEnum.导入));
            }
            return drlist;
        }
        /// <summary>
        /// Appends one Level-typed record per level id. WithChild is not set here, unlike in
        /// createdept and in ToDataRestrictInfo, so it keeps whatever default AsssignRightInfo
        /// gives it.
        /// </summary>
        private void createlevel(List<DBExchangeRightInfo> drlist,FormListInfo fli,Rights right)
        {
            foreach (Guid gLevel in _levels)
            {
                AsssignRightInfo assr = new AsssignRightInfo();
                assr.Id = gLevel;
                assr.Type = DataRestrictType.Level;
                // String concatenation calls right.ToString(), so the code is the form id text
                // followed directly by the Rights value's text, with no separator.
                assr.RightCode = fli.Id.ToString() + right;
                assr.Flag = true;
                drlist.Add(new DBExchangeRightInfo(assr));
            }
        }
        /// <summary>
        /// Appends one Organization-typed record per department id with WithChild set, using the
        /// same RightCode scheme as createlevel.
        /// </summary>
        private void createdept(List<DBExchangeRightInfo> drlist, FormListInfo fli, Rights right)
        {
            foreach (Guid gDept in _depts)
            {
                AsssignRightInfo assr = new AsssignRightInfo();
                assr.Id = gDept;
                assr.Type = DataRestrictType.Organization;
                assr.WithChild = true;
                assr.RightCode = fli.Id.ToString() + right;
                assr.Flag = true;
                drlist.Add(new DBExchangeRightInfo(assr));
            }
        }
        /// <summary>
        /// Fans dersrc out into one record per id. Each id gets its own result from
        /// RightSet.CloneDataRestrictInfo, whose DRI receives the id as Controlid and the restrict
        /// type name as ControlType. Departments are added first, then levels, and empty lists add
        /// nothing. drlist is appended to rather than cleared, so several sets can add to one list.
        /// </summary>
        public override void ToRelationship(List<DBExchangeRightInfo> drlist, DBExchangeRightInfo dersrc)
        {
            foreach (Guid gd in _depts)
            {
                DBExchangeRightInfo der = RightSet.CloneDataRestrictInfo(dersrc);
                DataRestrictInfo dr = der.DRI;
                dr.Controlid = gd;
                // ControlType is stored as the enum name string, matching how OwnerType is stored
                // in ToDataRestrictInfo.
                dr.ControlType = DataRestrictType.Organization.ToString();
                drlist.Add(der);
            }
            foreach (Guid gl in _levels)
            {
                DBExchangeRightInfo der = RightSet.CloneDataRestrictInfo(dersrc);
                DataRestrictInfo dr = der.DRI;
                dr.Controlid = gl;
                dr.ControlType = DataRestrictType.Level.ToString();
                drlist.Add(der);
            }
        }
    }
    /// <summary>
    /// Same shape as DeptAndLevelSet, but the second list holds station ids, which are recorded
    /// with DataRestrictType.Post.
    /// </summary>
    [Serializable]
    public class DeptAndStationSet : OrgSet
    {
        public override OrgType Type
        {
            get { return OrgType.按照部门或岗位职务; }
        }
        /// <summary>
        /// Both lists are created at construction, so the properties never return null; ids are
        /// filled through DeptList and StationList.
        /// </summary>
        private List<Guid> _deptlist = new List<Guid>();
        private List<Guid> _stationlist = new List<Guid>();
        public List<Guid> DeptList
        {
            get { return _deptlist; }
        }
        public List<Guid> StationList
        {
            get { return _stationlist; }
        }
        /// <summary>
        /// Uses the same layout as DeptAndLevelSet.ToString, with "dept:" and "station:" as the
        /// headers.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(Type.ToString());
            sb.AppendLine("dept:");
            foreach (Guid g in _deptlist)
            {
                sb.AppendLine(g.ToString());
            }
            sb.AppendLine("station:");
            foreach (Guid g in _stationlist)
            {
                sb.AppendLine(g.ToString());
            }
            sb.AppendLine(RightSet.ToString());
            return sb.ToString();
        }

        /// <summary>
        /// Applies the same branching on fli.FormType and RightSet type as
        /// DeptAndLevelSet.ToDataRestrictInfo. It iterates through the public properties, which
        /// return the same list objects as the fields.
        /// </summary>
        public override IList<DBExchangeRightInfo> ToDataRestrictInfo(FormListInfo fli)
        {
            List<DBExchangeRightInfo> drlist = new List<DBExchangeRightInfo>();
            foreach (Guid deptid in DeptList)
            {
                if (fli.FormType == 22 || fli.FormType == 21 || fli.FormType == 1 || fli.FormType == 2 || fli.FormType == 3)
                {
                    AsssignRightInfo assr = new AsssignRightInfo();
                    assr.Flag = true;
                    assr.Id = deptid;
                    assr.Type = DataRestrictType.Organization;
                    assr.WithChild = true;
                    assr.RightCode = fli.Id.ToString();
                    RightSet.ToDataRestrictInfo(drlist, new DBExchangeRightInfo(assr));
                }
                else if (fli.FormType == 11)
                {
                    if (RightSet is WriteRightSet)
                    {
                        AsssignRightInfo assr = new AsssignRightInfo();
                        assr.Flag = true;
                        assr.Id = deptid;
                        assr.Type = DataRestrictType.Organization;
                        assr.WithChild = true;
                        assr.RightCode = fli.Id.ToString();
                        RightSet.ToDataRestrictInfo(drlist, new DBExchangeRightInfo(assr));
                    }
                    else
                    {
                        DataRestrictInfo dri = new DataRestrictInfo() { FormId = fli.Id, Flags = true };
                        dri.Ownerid = deptid;
                        dri.OwnerType = DataRestrictType.Organization.ToString();
                        dri.WithChild = true;
                        dri.Code = fli.Id.ToString();
                        RightSet.ToDataRestrictInfo(drlist, new DBExchangeRightInfo(dri));
                    }
                }
            }
            // Station ids follow all department ids and are typed Post; here they also get
            // WithChild set, unlike in _createstation.
            foreach (Guid stationid in StationList)
            {
                if (fli.FormType == 22 || fli.FormType == 21 || fli.FormType == 1 || fli.FormType == 2 || fli.FormType == 3)
                {
                    AsssignRightInfo assr = new AsssignRightInfo();
                    assr.Flag = true;
                    assr.Id = stationid;
                    assr.Type = DataRestrictType.Post;
                    assr.WithChild = true;
                    assr.RightCode = fli.Id.ToString();
                    RightSet.ToDataRestrictInfo(drlist, new DBExchangeRightInfo(assr));
                }
                else if (fli.FormType == 11)
                {
                    if (RightSet is WriteRightSet)
                    {
                        AsssignRightInfo assr = new AsssignRightInfo();
                        assr.Flag = true;
                        assr.Id = stationid;
                        assr.Type = DataRestrictType.Post;
                        assr.WithChild = true;
                        assr.RightCode = fli.Id.ToString();
                        RightSet.ToDataRestrictInfo(drlist, new DBExchangeRightInfo(assr));
                    }
                    else
                    {
                        DataRestrictInfo dri = new DataRestrictInfo() { FormId = fli.Id, Flags = true };
                        dri.Ownerid = stationid;
                        dri.OwnerType = DataRestrictType.Post.ToString();
                        dri.WithChild = true;
                        dri.Code = fli.Id.ToString();
                        RightSet.ToDataRestrictInfo(drlist, new DBExchangeRightInfo(dri));
                    }
                }
            }
            return drlist;
        }
        /// <summary>
        /// Clones dersrc once per id as in DeptAndLevelSet.ToRelationship; department ids get
        /// ControlType Organization and station ids get ControlType Post.
        /// </summary>
        public override void ToRelationship(List<DBExchangeRightInfo> drlist, DBExchangeRightInfo dersrc)
        {
            foreach (Guid gd in DeptList)
            {
                DBExchangeRightInfo der = RightSet.CloneDataRestrictInfo(dersrc);
                DataRestrictInfo dr = der.DRI;
                dr.Controlid = gd;
                dr.ControlType = DataRestrictType.Organization.ToString();
                drlist.Add(der);
            }
            foreach (Guid gs in StationList)
            {
                DBExchangeRightInfo der = RightSet.CloneDataRestrictInfo(dersrc);
                DataRestrictInfo dr = der.DRI;
                dr.Controlid = gs;
                dr.ControlType = DataRestrictType.Post.ToString();
                drlist.Add(der);
            }
        }
        /// <summary>
        /// Uses the same flag order and per-flag getRight lookup as
        /// DeptAndLevelSet.ToBasicDataRestrictInfo, emitting department records and then station
        /// records for each included flag.
        /// </summary>
        public override IList<DBExchangeRightInfo> ToBasicDataRestrictInfo(FunctionEnum fe, FormListInfo fli)
        {
            List<DBExchangeRightInfo> drlist = new List<DBExchangeRightInfo>();
            if (isInclude(FunctionEnum.新增, fe))
            {
                _createdept(drlist, fli, getRight(fli, FunctionEnum.新增));
                _createstation(drlist, fli, getRight(fli, FunctionEnum.新增));
            }
            if (isInclude(FunctionEnum.查看, fe))
            {
                _createdept(drlist, fli, getRight(fli, FunctionEnum.查看));
                _createstation(drlist, fli, getRight(fli, FunctionEnum.查看));
            }
            if (isInclude(FunctionEnum.导出, fe))
            {
                _createdept(drlist, fli, getRight(fli, FunctionEnum.导出));
                _createstation(drlist, fli, getRight(fli, FunctionEnum.导出));
            }
            if (isInclude(FunctionEnum.打印, fe))
            {
                _createdept(drlist, fli, getRight(fli, FunctionEnum.打印));
                _createstation(drlist, fli, getRight(fli, FunctionEnum.打印));
            }
            if (isInclude(FunctionEnum.修改, fe))
            {
                _createdept(drlist, fli, getRight(fli, FunctionEnum.修改));
                _createstation(drlist, fli, getRight(fli, FunctionEnum.修改));
            }
            if (isInclude(FunctionEnum.删除, fe))
            {
                _createdept(drlist, fli, getRight(fli, FunctionEnum.删除));
                _createstation(drlist, fli, getRight(fli, FunctionEnum.删除));
            }
            if (isInclude(FunctionEnum.作废, fe))
            {
                _createdept(drlist, fli, getRight(fli, FunctionEnum.作废));
                _createstation(drlist, fli, getRight(fli, FunctionEnum.作废));
            }
            if (isInclude(FunctionEnum.取消作废, fe))
            {
                _createdept(drlist, fli, getRight(fli, FunctionEnum.取消作废));
                _createstation(drlist, fli, getRight(fli, FunctionEnum.取消作废));
            }
            if (isInclude(FunctionEnum.导入, fe))
            {
                _createdept(drlist, fli, getRight(fli, FunctionEnum.导入));
                _createstation(drlist, fli, getRight(fli, FunctionEnum.导入));
            }
            return drlist;
        }
        /// <summary>
        /// Appends one Post-typed record per station id, with RightCode set to the form id text
        /// plus the Rights text; WithChild is left unset.
        /// </summary>
        private void _createstation(List<DBExchangeRightInfo> drlist, FormListInfo fli, Rights right)
        {
            foreach (Guid gStation in _stationlist)
            {
                AsssignRightInfo assr = new AsssignRightInfo();
                assr.Id = gStation;
                assr.Type = DataRestrictType.Post;
                assr.RightCode = fli.Id.ToString() + right;
                assr.Flag = true;
                drlist.Add(new DBExchangeRightInfo(assr));
            }
        }
        /// <summary>
        /// Appends one Organization-typed record per department id with WithChild set; this mirrors
        /// createdept in DeptAndLevelSet.
        /// </summary>
        private void _createdept(List<DBExchangeRightInfo> drlist, FormListInfo fli, Rights right)
        {
            foreach (Guid gDept in _deptlist)
            {
                AsssignRightInfo assr = new AsssignRightInfo();
                assr.Id = gDept;
                assr.Type = DataRestrictType.Organization;
                assr.WithChild = true;
                assr.RightCode = fli.Id.ToString() + right;
                assr.Flag = true;
                drlist.Add(new DBExchangeRightInfo(assr));
            }
        }
    }
    /// <summary>
    /// Pairs group ids with post ids. Groups are recorded with DataRestrictType.Organization, the
    /// same type used for departments in the other two sets, and posts are recorded with
    /// DataRestrictType.Post.
    /// </summary>
    [Serializable]
    public class GroupAndPostSet : OrgSet
    {
        public override OrgType Type
        {
            get { return OrgType.按照组职务; }
        }
        /// <summary>
        /// Both lists are created at construction, and duplicates are kept, so a repeated id yields
        /// its own records each time.
        /// </summary>
        private List<Guid> _grouplist = new List<Guid>();
        private List<Guid> _postlist = new List<Guid>();
        public List<Guid> GroupList
        {
            get { return _grouplist; }
        }
        public List<Guid> PostList
        {
            get { return _postlist; }
        }

        /// <summary>
        /// Processes groups first, then posts, with the same form-type branching as the other two
        /// sets. Form types 1, 2, 3, 21 and 22, or 11 with a WriteRightSet, give an
        /// AsssignRightInfo. Form type 11 with any other RightSet gives a DataRestrictInfo, and any
        /// other form type gives nothing.
        /// </summary>
        public override IList<DBExchangeRightInfo> ToDataRestrictInfo(FormListInfo fli)
        {
            List<DBExchangeRightInfo> drlist = new List<DBExchangeRightInfo>();
            foreach (Guid groupid in GroupList)
            {
                if (fli.FormType == 22 || fli.FormType == 21 || fli.FormType == 1 || fli.FormType == 2 || fli.FormType == 3)
                {
                    AsssignRightInfo assr = new AsssignRightInfo();
                    assr.Flag = true;
                    assr.Id = groupid;
                    // A group id is written with the Organization restrict type and WithChild set,
                    // so its record cannot be told apart from a department record by Type.
                    assr.Type = DataRestrictType.Organization;
                    assr.WithChild = true;
                    assr.RightCode = fli.Id.ToString();
                    RightSet.ToDataRestrictInfo(drlist, new DBExchangeRightInfo(assr));
                }
                else if (fli.FormType == 11)
                {
                    if (RightSet is WriteRightSet)
                    {
                        AsssignRightInfo assr = new AsssignRightInfo();
                        assr.Flag = true;
                        assr.Id = groupid;
                        assr.Type = DataRestrictType.Organization;
                        assr.WithChild = true;
                        assr.RightCode = fli.Id.ToString();
                        RightSet.ToDataRestrictInfo(drlist, new DBExchangeRightInfo(assr));
                    }
                    else
                    {
                        DataRestrictInfo dri = new DataRestrictInfo() { FormId = fli.Id, Flags = true };
                        dri.Ownerid = groupid;
                        dri.OwnerType = DataRestrictType.Organization.ToString();
                        dri.WithChild = true;
                        dri.Code = fli.Id.ToString();
                        RightSet.ToDataRestrictInfo(drlist, new DBExchangeRightInfo(dri));
                    }
                }
            }
            // Post records follow all group records and use DataRestrictType.Post.
            foreach (Guid postid in PostList)
            {
                if (fli.FormType == 22 || fli.FormType == 21 || fli.FormType == 1 || fli.FormType == 2 || fli.FormType == 3)
                {
                    AsssignRightInfo assr = new AsssignRightInfo();
                    assr.Flag = true;
                    assr.Id = postid;
                    assr.Type = DataRestrictType.Post;
                    assr.WithChild = true;
                    assr.RightCode = fli.Id.ToString();
                    RightSet.ToDataRestrictInfo(drlist, new DBExchangeRightInfo(assr));
                }
                else if (fli.FormType == 11)
                {
                    if (RightSet is WriteRightSet)
                    {
                        AsssignRightInfo assr = new AsssignRightInfo();
                        assr.Flag = true;
                        assr.Id = postid;
                        assr.Type = DataRestrictType.Post;
                        assr.WithChild = true;
                        assr.RightCode = fli.Id.ToString();
                        RightSet.ToDataRestrictInfo(drlist, new DBExchangeRightInfo(assr));
                    }
                    else
                    {
                        DataRestrictInfo dri = new DataRestrictInfo() { FormId = fli.Id, Flags = true };
                        dri.Ownerid = postid;
                        dri.OwnerType = DataRestrictType.Post.ToString();
                        dri.WithChild = true;
                        dri.Code = fli.Id.ToString();
                        RightSet.ToDataRestrictInfo(drlist, new DBExchangeRightInfo(dri));
                    }
                }
            }
            return drlist;
        }
        /// <summary>
        /// Group ids become Organization controls and post ids become Post controls, each on its
        /// own clone of dersrc, with groups added first.
        /// </summary>
        public override void ToRelationship(List<DBExchangeRightInfo> drlist, DBExchangeRightInfo dersrc)
        {
            foreach (Guid gd in GroupList)
            {
                DBExchangeRightInfo der = RightSet.CloneDataRestrictInfo(dersrc);
                DataRestrictInfo dr = der.DRI;
                dr.Controlid = gd;
                dr.ControlType = DataRestrictType.Organization.ToString();
                drlist.Add(der);
            }
            foreach (Guid gs in PostList)
            {
                DBExchangeRightInfo der = RightSet.CloneDataRestrictInfo(dersrc);
                DataRestrictInfo dr = der.DRI;
                dr.Controlid = gs;
                dr.ControlType = DataRestrictType.Post.ToString();
                drlist.Add(der);
            }
        }
        /// <summary>
        /// Emits group records and then post records for every included flag in the fixed flag
        /// order. If isInclude is false for every flag, the returned list is empty.
        /// </summary>
        public override IList<DBExchangeRightInfo> ToBasicDataRestrictInfo(FunctionEnum fe, FormListInfo fli)
        {
            List<DBExchangeRightInfo> drlist = new List<DBExchangeRightInfo>();
            if (isInclude(FunctionEnum.新增, fe))
            {
                _creategroup(drlist, fli, getRight(fli, FunctionEnum.新增));
                _createpost(drlist, fli, getRight(fli, FunctionEnum.新增));
            }
            if (isInclude(FunctionEnum.查看, fe))
            {
                _creategroup(drlist, fli, getRight(fli, FunctionEnum.查看));
                _createpost(drlist, fli, getRight(fli, FunctionEnum.查看));
            }
            if (isInclude(FunctionEnum.导出, fe))
            {
                _creategroup(drlist, fli, getRight(fli, FunctionEnum.导出));
                _createpost(drlist, fli, getRight(fli, FunctionEnum.导出));
            }
            if (isInclude(FunctionEnum.打印, fe))
            {
                _creategroup(drlist, fli, getRight(fli, FunctionEnum.打印));
                _createpost(drlist, fli, getRight(fli, FunctionEnum.打印));
            }
            if (isInclude(FunctionEnum.修改, fe))
            {
                _creategroup(drlist, fli, getRight(fli, FunctionEnum.修改));
                _createpost(drlist, fli, getRight(fli, FunctionEnum.修改));
            }
            if (isInclude(FunctionEnum.删除, fe))
            {
                _creategroup(drlist, fli, getRight(fli, FunctionEnum.删除));
                _createpost(drlist, fli, getRight(fli, FunctionEnum.删除));
            }
            if (isInclude(FunctionEnum.作废, fe))
            {
                _creategroup(drlist, fli, getRight(fli, FunctionEnum.作废));
                _createpost(drlist, fli, getRight(fli, FunctionEnum.作废));
            }
            if (isInclude(FunctionEnum.取消作废, fe))
            {
                _creategroup(drlist, fli, getRight(fli, FunctionEnum.取消作废));
                _createpost(drlist, fli, getRight(fli, FunctionEnum.取消作废));
            }
            if (isInclude(FunctionEnum.导入, fe))
            {
                _creategroup(drlist, fli, getRight(fli, FunctionEnum.导入));
                _createpost(drlist, fli, getRight(fli, FunctionEnum.导入));
            }
            return drlist;
        }
        /// <summary>
        /// Appends one Post-typed record per post id; WithChild is left unset, unlike in
        /// _creategroup.
        /// </summary>
        private void _createpost(List<DBExchangeRightInfo> drlist, FormListInfo fli, Rights right)
        {
            foreach (Guid gPost in _postlist)
            {
                AsssignRightInfo assr = new AsssignRightInfo();
                assr.Id = gPost;
                assr.Type = DataRestrictType.Post;
                assr.RightCode = fli.Id.ToString() + right;
                assr.Flag = true;
                drlist.Add(new DBExchangeRightInfo(assr));
            }
        }
        /// <summary>
        /// Appends one Organization-typed record per group id with WithChild set; RightCode is the
        /// form id text directly followed by the Rights text.
        /// </summary>
        private void _creategroup(List<DBExchangeRightInfo> drlist, FormListInfo fli, Rights right)
        {
            foreach (Guid gGroup in _grouplist)
            {
                AsssignRightInfo assr = new AsssignRightInfo();
                assr.Id = gGroup;
                assr.Type = DataRestrictType.Organization;
                assr.WithChild = true;
                assr.RightCode = fli.Id.ToString() + right;
                assr.Flag = true;
                drlist.Add(new DBExchangeRightInfo(assr));
            }
        }
    }
}
