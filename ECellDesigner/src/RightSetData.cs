/*
 * Holds the permission settings edited in the designer and turns them into DBExchangeRightInfo
 * records for storage. Each RightSet subclass answers table and data-item checks by combining its
 * own item sets, and overrides ToDataRestrictInfo to append records to a list the caller owns. For
 * the browse and modify sets, conversion runs in stages: Relationship expands the base record and
 * stamps its restrict type, each result is deep-cloned, Context writes into the clone, then
 * HideSet and FunctionTree emit per-right records from it. CloneDataRestrictInfo is the shared
 * copying step that keeps later edits off the source records and gives advanced records fresh Ids.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections;
using System.IO;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;

namespace ECellDesigner
{
    /// <summary>
    /// Base of every permission set; marked serializable so instances and their nested sets can go
    /// through BinaryFormatter. With no override, both checks answer false and conversion adds
    /// nothing.
    /// </summary>
    [Serializable]
    public class RightSet
    {
        protected int _version = 1;

        #region 提供用于检测权限的公共函数接口
        /// <summary>
        /// 判断表个体是否具有指定表格的这个权限
        /// </summary>
        /// <param name="tableId"></param>
        public virtual  bool TableRight(Guid tableId)
        {
            // False means no permission is recorded for the table; subclasses replace this with
            // lookups in their own item sets.
            return false;
        }
        /// <summary>
        /// 判断指定表格中是否具有指定指标的这个权限
        /// </summary>
        /// <param name="dataitemId"></param>
        public virtual bool DataItemRight(Guid dataitemId)
        {
            return false;
        }
        #endregion

        #region 数据库权限转换
        /// <summary>
        /// Does nothing here, so a plain RightSet adds no records to derlist; subclasses append to
        /// derlist and read der as the template record.
        /// </summary>
        public virtual void ToDataRestrictInfo(IList<DBExchangeRightInfo> derlist,DBExchangeRightInfo der)
        {

        }

        /// <summary>
        /// Makes a deep copy by a BinaryFormatter round trip through memory. An advanced-permission
        /// record also gets a new DRI Id, and its Externals list is rebuilt from the source so each
        /// copied external gets a new Id that points at the new DRI. Records of any other type come
        /// back as plain deep copies with their Ids unchanged.
        /// </summary>
        public static DBExchangeRightInfo CloneDataRestrictInfo(DBExchangeRightInfo src)
        {
            MemoryStream ms = new MemoryStream();
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(ms,src);
            // The stream must be rewound after writing; deserializing from the end position would
            // find no data.
            ms.Position = 0;
            DBExchangeRightInfo edri = formatter.Deserialize(ms) as DBExchangeRightInfo;
            switch (edri.Type)
            {
                case DBExchangeRightInfo.DBType.高级权限:
                    //重新生成ID，否则当中所有引用的权限都是相同的
                    edri.DRI.Id = Guid.NewGuid();
                    //删除
                    if (edri.DRI.Externals != null)
                    {
                        // The externals copied by the first round trip still carry the old Id and
                        // RestrictId, so they are thrown away and each one is rebuilt from src,
                        // which stays unmodified.
                        edri.DRI.Externals.Clear();
                        foreach (ExternalRestrictInfo exri in src.DRI.Externals )
                        {
                            MemoryStream ms0 = new MemoryStream();
                            BinaryFormatter formatter0 = new BinaryFormatter();
                            formatter0.Serialize(ms0, exri);
                            ms0.Position = 0;
                            ExternalRestrictInfo exri0 = formatter0.Deserialize(ms0) as ExternalRestrictInfo;
                            exri0.Id = Guid.NewGuid();
                            // Ties the copied external to the clone's new DRI Id instead of the
                            // source's, so the two records do not share restrictions.
                            exri0.RestrictId = edri.DRI.Id;
                            edri.DRI.Externals.Add(exri0);
                        }
                    }
                    break;
                default:
                    break;
            }
            return edri;
        }
        #endregion
    }

    #region  读写权限
    /// <summary>
    /// Write permission, set as two item sets: items that can be edited and items that are hidden.
    /// </summary>
    [Serializable]
    public class WriteRightSet: RightSet
    {
        #region 提供用于检测权限的公共函数接口
        /// <summary>
        /// 判断当前内存中是否存在指定的表权限，
        /// 因为指标和表是分开设置的，因此当读取了一个表的定义时，首先要判断的是这个表是否禁止访问
        /// </summary>
        public override bool TableRight(Guid tableId)
        {
            // The result amounts to hide OR edit: hide true gives true whatever edit says; hide
            // false returns edit, so false and false is the only case that gives false.
            bool bHideTable = _hideSet.TableRight(tableId);
            bool bEditTable = _editSet.TableRight(tableId);
            if (bHideTable == false)
                return bEditTable;
            else
                return true;//当前数据表跟禁止的指标有关，渠道没有禁止所有，因此需要把表全部显示出来，并在所有指标检查时根据指标权限进行设置。

        }

        /// <summary>
        /// 判断当前内存中是否存在指定的指标权限，只读或者修改
        /// </summary>
        public override bool DataItemRight(Guid dataitemId)
        {
            // Same combination as TableRight, applied to a single data item.
            bool bHideItem = _hideSet.DataItemRight(dataitemId);
            bool bEditItem = _editSet.DataItemRight(dataitemId);
            if (bHideItem == false)
                return bEditItem;
            else
                return true;
        }
        #endregion

        /// <summary>
        /// Created once and exposed read-only, so callers fill this instance rather than replacing
        /// it.
        /// </summary>
        private DataItemSet _editSet = new DataItemSet();
        public DataItemSet EditSet
        {
            get { return _editSet; }
        }

        private DataItemSet _hideSet = new DataItemSet();
        public DataItemSet HideSet
        {
            get { return _hideSet; }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("_hideSet:");
            sb.AppendLine(_hideSet.ToString());
            sb.AppendLine("_editSet:");
            sb.AppendLine(_editSet.ToString());
            return sb.ToString();
        }

        #region 数据库权限转换
        public override void ToDataRestrictInfo(IList<DBExchangeRightInfo> derlist, DBExchangeRightInfo der)
        {
            // Edit items are emitted as FormAdd records and hidden items as FormView records, with
            // true and false respectively as the last argument; both write into the same derlist
            // from the same der template.
            this.EditSet.ToDataRestrictInfo(derlist, der, Rights.FormAdd, true);
            this.HideSet.ToDataRestrictInfo(derlist, der, Rights.FormView, false);
        }
        #endregion

    }
    #endregion

    #region 浏览权限的基类 和 两个子类
    /// <summary>
    /// 浏览权限设置类
    /// </summary>
    [Serializable]
    public class LookOverAndModifyRightSet: RightSet
    {
        /// <summary>
        /// 判断当前内存中是否存在指定的表权限，不存在则返回false
        /// </summary>
        public override bool TableRight(Guid tableId)
        {
            // Only the hide set is consulted for tables; Context is used for data items alone.
            return _hideSet.TableRight(tableId);
        }
        #region 提供用于检测权限的公共函数接口
        /// <summary>
        /// 判断当前内存中是否存在指定的指标权限，不存在则返回false
        /// </summary>
        public override bool DataItemRight(Guid dataitemId)
        {
            // Context OR hide set: the item counts as recorded if either holds it, and is false
            // only when both return false.
            bool bUser = this._Context.DataItemRight(dataitemId);
            bool bhideitem = this._hideSet.DataItemRight(dataitemId);
            if (bUser == false)
                return bhideitem;
            else
                return true;
        }

        #endregion

        private DataItemSet _hideSet = new DataItemSet();
        public DataItemSet HideSet
        {
            get { return _hideSet; }
        }

        #region 从属关系 功能点 字段部分
        private Relationship _relationship = new Relationship();
        public Relationship Relationship
        {
            get { return _relationship; }
        }
        private FunctionTree _functionTree = new FunctionTree();
        public FunctionTree FunctionTree
        {
            get { return _functionTree; }
        }

        /// <summary>
        /// The only member with a setter; replacing it changes both DataItemRight and the Context
        /// step during conversion in the subclasses.
        /// </summary>
        private DataContext _Context = new DataContext();
        public DataContext Context
        {
            get { return _Context; }
            set { _Context = value; }
        }
        #endregion

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("_hideSet:");
            sb.AppendLine(_hideSet.ToString());
            sb.AppendLine("_relationship:");
            sb.AppendLine(_relationship.ToString());
            return sb.ToString();
        }
    }

    /// <summary>
    /// Browse permission: emits query-type rights for each relationship record and also adds one
    /// assignment record per right for the owner.
    /// </summary>
    [Serializable]
    public class LookOverRightSet : LookOverAndModifyRightSet
    {
        #region  将权限集合转换成数据库存储 DBExchangeRightInfo
        /// <summary>
        /// 将权限集合转换成数据库存储 DBExchangeRightInfo
        /// </summary>
        /// <param name="derlist"></param>
        /// <param name="der"></param>
        public override void ToDataRestrictInfo(IList<DBExchangeRightInfo> derlist, DBExchangeRightInfo der)
        {
            // With SelectAll the list holds only FormQuery, which the loop below expands into
            // FormExport, FormPrint and FormView; otherwise the rights come from FunctionList via
            // GetBillRights.
            List<Rights> rl = null;
            if (this.FunctionTree.SelectAll)
            {
                rl = new List<Rights>();
                rl.Add(Rights.FormQuery);
            }
            else
            {
                rl = this.FunctionTree.GetBillRights();
            }
            // Relationship may return several base records (one per allowed organization) or none;
            // each is cloned so that the Context step below cannot change the record it came from.
            List<DBExchangeRightInfo> derl = this.Relationship.ToDataRestrictInfo(der);
            foreach (DBExchangeRightInfo derinfo in derl)
            {
                DBExchangeRightInfo edri = RightSet.CloneDataRestrictInfo(derinfo);

                // Context must write into the clone before HideSet and FunctionTree copy it, so
                // that every record derived from this clone carries the data restrictions.
                this.Context.ToDataRestrictInfo(edri.DRI);
                foreach (Rights r in rl)
                {
                    // FormQuery is a composite right: each hidden item gets export, print and view
                    // records instead of a single query record.
                    if (r == Rights.FormQuery)
                    {
                        this.HideSet.ToDataRestrictInfo(derlist, edri, Rights.FormExport, false);
                        this.HideSet.ToDataRestrictInfo(derlist, edri, Rights.FormPrint, false);
                        this.HideSet.ToDataRestrictInfo(derlist, edri, Rights.FormView, false);
                    }
                    else
                        this.HideSet.ToDataRestrictInfo(derlist, edri, r, false);
                }
                // Adds one more copy of edri per right in rl with the right name appended to its
                // code; under SelectAll that name is FormQuery, not the three expanded rights.
                FunctionTree.ToDataRestrictInfo(derlist, edri, rl);

            }

            // Runs once for the whole set, not per relationship record. For example Code "X" with
            // FormQuery gives RightCode "XFormQuery". OwnerType must be the exact name of a
            // DataRestrictType member, or Enum.Parse throws.
            foreach (Rights r in rl)
            {
                AsssignRightInfo ari = new AsssignRightInfo();
                ari.Id = der.DRI.Ownerid;
                ari.Type = (DataRestrictType)Enum.Parse(typeof(DataRestrictType), der.DRI.OwnerType);
                ari.WithChild = true;
                ari.Flag = true;
                ari.RightCode = der.DRI.Code + r.ToString();
                DBExchangeRightInfo dbeari = new DBExchangeRightInfo(ari);
                derlist.Add(dbeari);
            }

        }
        #endregion
    }

    /// <summary>
    /// Modify permission: same stages as LookOverRightSet with edit-type rights, and it adds no
    /// owner assignment records.
    /// </summary>
    [Serializable]
    public class ModifyRightSet : LookOverAndModifyRightSet
    {
        #region  将权限集合转换成数据库存储 DBExchangeRightInfo
        /// <summary>
        /// 将权限集合转换成数据库存储 DBExchangeRightInfo
        /// </summary>
        /// <param name="derlist"></param>
        /// <param name="der"></param>
        public override void ToDataRestrictInfo(IList<DBExchangeRightInfo> derlist, DBExchangeRightInfo der)
        {
            // With SelectAll the list holds only FormAlledit, which the loop expands into
            // FormImport, FormEdit, FormDelete, FormReusable and FormUnusable for hidden items.
            List<Rights> rl = null;
            if (this.FunctionTree.SelectAll)
            {
                rl = new List<Rights>();
                rl.Add(Rights.FormAlledit);
            }
            else
            {
                rl = this.FunctionTree.GetBillRights();
            }
            List<DBExchangeRightInfo> derl = this.Relationship.ToDataRestrictInfo(der);
            foreach (DBExchangeRightInfo derinfo in derl)
            {
                DBExchangeRightInfo edri = RightSet.CloneDataRestrictInfo(derinfo);
                // Same order as in LookOverRightSet: the clone receives the context restrictions
                // before any per-right copies are taken from it.
                this.Context.ToDataRestrictInfo(edri.DRI);
                foreach (Rights r in rl)
                {
                    if (r == Rights.FormAlledit)
                    {
                        this.HideSet.ToDataRestrictInfo(derlist, edri, Rights.FormImport, false);
                        this.HideSet.ToDataRestrictInfo(derlist, edri, Rights.FormEdit, false);
                        this.HideSet.ToDataRestrictInfo(derlist, edri, Rights.FormDelete, false);
                        this.HideSet.ToDataRestrictInfo(derlist, edri, Rights.FormReusable, false);
                        this.HideSet.ToDataRestrictInfo(derlist, edri, Rights.FormUnusable, false);
                    }
                    else
                        this.HideSet.ToDataRestrictInfo(derlist, edri, r, false);
                }
                FunctionTree.ToDataRestrictInfo(derlist, edri, rl);
            }

        }
        #endregion
    }
    #endregion

    #region 功能点
    /// <summary>
    /// Holds the functions (view, print, edit…) chosen for a permission and maps them to Rights
    /// values for the bill, archive or report area.
    /// </summary>
    [Serializable]
    public class FunctionTree
    {
        protected int _version = 1;

        private bool _selectAll = false;
        /// <summary>
        /// 点击<全部>后，其余权限失效
        /// </summary>
        public bool SelectAll
        {
            get { return _selectAll; }
            set { _selectAll = value; }
        }

        /// <summary>
        /// Exposed read-only; callers add to this list. Entries are mapped in list order, and a
        /// duplicate entry yields a duplicate right.
        /// </summary>
        private List<FunctionEnum> _functionList = new List<FunctionEnum>();
        /// <summary>
        /// 需要检查的权限集
        /// </summary>
        public List<FunctionEnum> FunctionList
        {
            get { return _functionList; }
        }

        private string _strToolTip;
        public string ToopTip
        {
            get
            {
                return _strToolTip;
            }
            set
            {
                _strToolTip = value;
            }
        }

        /// <summary>
        /// 数据库权限转换，将当前完成的权限组合dersrc，按照rl中的每个权限转换成数据库权限，存入到derlist中
        /// </summary>
        /// <param name="derlist">存储到数据库中的权限集合</param>
        /// <param name="dersrc">当前已经的权限集合，通过datacontext、relationship等转换成的初步的权限集合，该权限集合中没有表体相关的权限</param>
        /// <param name="rl">需要生成的基本权限集合</param>
        public void ToDataRestrictInfo(IList<DBExchangeRightInfo> derlist, DBExchangeRightInfo dersrc, List<Rights> rl)
        {
            // One clone per right. DRI wins over ARI when both are set, and a clone with neither
            // is dropped. For example Code "A" with FormEdit becomes "AFormEdit". An empty rl adds
            // nothing.
            foreach (Rights r in rl)
            {
                DBExchangeRightInfo erid = RightSet.CloneDataRestrictInfo(dersrc);
                if (erid.DRI != null)
                {
                    DataRestrictInfo dri = erid.DRI;
                    dri.Code = dri.Code + r.ToString();
                    derlist.Add(erid);
                }
                else if (erid.ARI != null)
                {
                    AsssignRightInfo ari = erid.ARI;
                    ari.RightCode = ari.RightCode + r.ToString();
                    derlist.Add(erid);
                }
            }
        }

        /// <summary>
        /// Archive mapping: 全部, 作废 and 取消作废 produce no right, so a list holding only those yields
        /// an empty result.
        /// </summary>
        internal List<Rights> GetBaseDataRights()
        {
            List<Rights> rl = new List<Rights>();
            foreach (FunctionEnum f in this.FunctionList)
            {
                switch (f)
                {
                    case FunctionEnum.全部:
                    break;
                    case FunctionEnum.查看:
                    rl.Add(Rights.ArchivesView);
                    break;
                    case FunctionEnum.打印:
                    rl.Add(Rights.ArchivesPrint);
                    break;
                    case FunctionEnum.导出:
                    rl.Add(Rights.ArchivesExport);
                    break;
                    case FunctionEnum.作废:
                    break;
                    case FunctionEnum.取消作废:
                    break;
                    case FunctionEnum.修改:
                    rl.Add(Rights.ArchivesEdit);
                    break;
                    case FunctionEnum.删除:
                    rl.Add(Rights.ArchivesDelete);
                    break;
                    case FunctionEnum.新增:
                    rl.Add(Rights.ArchivesAdd);
                    break;
                    case FunctionEnum.导入:
                    rl.Add(Rights.ArchivesImport);
                    break;
                    default:
                    break;
                }
            }
            return rl;
        }
        /// <summary>
        /// Report mapping: 全部, 作废, 取消作废 and 导入 produce no right.
        /// </summary>
        internal List<Rights> GetReportingRights()
        {
            List<Rights> rl = new List<Rights>();
            foreach (FunctionEnum f in this.FunctionList)
            {
                switch (f)
                {
                    case FunctionEnum.全部:
                    break;
                    case FunctionEnum.查看:
                    rl.Add(Rights.ReportView);
                    break;
                    case FunctionEnum.打印:
                    rl.Add(Rights.ReportPrint);
                    break;
                    case FunctionEnum.导出:
                    rl.Add(Rights.ReportExport);
                    break;
                    case FunctionEnum.作废:
                    break;
                    case FunctionEnum.取消作废:
                    break;
                    case FunctionEnum.修改:
                    rl.Add(Rights.ReportEdit);
                    break;
                    case FunctionEnum.删除:
                    rl.Add(Rights.ReportDelete);
                    break;
                    case FunctionEnum.新增:
                    rl.Add(Rights.ReportAdd);
                    break;
                    case FunctionEnum.导入:
                    break;
                    default:
                    break;
                }
            }
            return rl;
        }
        /// <summary>
        /// Bill mapping used by both browse and modify conversion: every listed function except 全部
        /// maps to a Form right, including 作废 to FormUnusable and 取消作废 to FormReusable.
        /// </summary>
        internal List<Rights> GetBillRights()
        {
            List<Rights> rl = new List<Rights>();
            foreach (FunctionEnum f in this.FunctionList)
            {
                switch (f)
                {
                    case FunctionEnum.全部:
                    break;
                    case FunctionEnum.查看:
                    rl.Add(Rights.FormView);
                    break;
                    case FunctionEnum.打印:
                    rl.Add(Rights.FormPrint);
                    break;
                    case FunctionEnum.导出:
                    rl.Add(Rights.FormExport);
                    break;
                    case FunctionEnum.作废:
                    rl.Add(Rights.FormUnusable);
                    break;
                    case FunctionEnum.取消作废:
                    rl.Add(Rights.FormReusable);
                    break;
                    case FunctionEnum.修改:
                    rl.Add(Rights.FormEdit);
                    break;
                    case FunctionEnum.删除:
                    rl.Add(Rights.FormDelete);
                    break;
                    case FunctionEnum.新增:
                    rl.Add(Rights.FormAdd);
                    break;
                    case FunctionEnum.导入:
                    rl.Add(Rights.FormImport);
                    break;
                    default:
                    break;
                }
            }
            return rl;
        }
    }
    #endregion

    #region 从属关系
    /// <summary>
    /// 选定授权对象所属授权主体中与授权主体具有数据关系
    /// </summary>
    [Serializable]
    public class Relationship
    {
        /// <summary>
        /// 对应数据权限中的数据关系
        /// </summary>
        public enum RelationshipType
        {
            /// <summary>
            /// Each value maps to one RestrictType in typeConvert; only 查看指定组织填报的数据 uses AllowSet.
            /// </summary>
            所有数据,
            查看本人填报数据,
            查看本组织所有人填报数据,
            查看本组织直接上级填报数据,
            查看本组织直接下级填报数据,
            查看本组织全部下级填报数据,
            查看指定组织填报的数据,
        }


        protected int _version = 1;

        private RelationshipType _type;
        public RelationshipType Type
        {
            get { return _type; }
            // Setting any type other than 查看指定组织填报的数据 replaces AllowSet with a new empty OrgSet,
            // so chosen organizations are lost and do not return if the type is switched back. Set
            // Type before filling AllowSet.
            set
            {
                _type = value;
                if (value != RelationshipType.查看指定组织填报的数据)
                {
                    _AllowSet = new OrgSet();
                }
            }
        }

        /// <summary>
        /// Only read during conversion and ToString when Type is 查看指定组织填报的数据.
        /// </summary>
        private OrgSet _AllowSet = new OrgSet();
        public OrgSet AllowSet
        {
            get
            {
                return _AllowSet;
            }
            set
            {
                _AllowSet = value;
            }
        }

        public override string ToString()
        {
            // The organization list appears in the text only for the specified-organization type,
            // matching the rule that AllowSet is reset for all other types.
            if (_type != RelationshipType.查看指定组织填报的数据)
                return _type.ToString();
            else
                return _type.ToString() + _AllowSet.ToString();
        }

        #region 数据权限转换
        /// <summary>
        /// The chosen RestrictType is stored later as its name string in DRI.RestrictType.
        /// </summary>
        private RestrictType typeConvert()
        {
            // Any value not listed falls back to All.
            switch (Type)
            {
                case RelationshipType.所有数据:
                    return RestrictType.All;
                case RelationshipType.查看本人填报数据: //我
                    return RestrictType.Self;
                case RelationshipType.查看本组织所有人填报数据://同组成员
                    return  RestrictType.Equal;
                case RelationshipType.查看本组织直接上级填报数据://上级
                    return RestrictType.Superior;
                case RelationshipType.查看本组织直接下级填报数据://下级
                    return RestrictType.Junior;
                case RelationshipType.查看本组织全部下级填报数据:
                    return RestrictType.AllJunior;
                case RelationshipType.查看指定组织填报的数据:
                    return RestrictType.UserDefine;
                default: return RestrictType.All;
            }
        }
        /// <summary>
        /// 将从属组织转换成数据库存储 DBExchangeRightInfo
        /// </summary>
        /// <param name="dersrc"></param>
        internal List<DBExchangeRightInfo> ToDataRestrictInfo(DBExchangeRightInfo dersrc)
        {
            // For specified organizations the source is cloned, stamped UserDefine and expanded by
            // AllowSet into derl; if the clone is not an advanced-permission record the list stays
            // empty and callers emit nothing for it. For other types the caller's dersrc itself is
            // stamped and returned as the only entry.
            List<DBExchangeRightInfo> derl = new List<DBExchangeRightInfo>();
            if (Type == RelationshipType.查看指定组织填报的数据)
            {
                DBExchangeRightInfo d = RightSet.CloneDataRestrictInfo(dersrc);
                if (d.Type == DBExchangeRightInfo.DBType.高级权限)
                {
                    d.DRI.RestrictType = this.typeConvert().ToString();
                    this.AllowSet.ToRelationship(derl, d);
                }
            }
            else
            {
                // Changes the caller's record in place; for example 查看本人填报数据 sets RestrictType to
                // "Self" on dersrc.DRI, which must therefore be non-null.
                dersrc.DRI.RestrictType = this.typeConvert().ToString();
                derl.Add(dersrc);
            }
            return derl;
        }
        #endregion
    }



  
    #endregion
}
