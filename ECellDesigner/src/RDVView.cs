/*
 * Hosts a BillOne canvas on which a database view is designed. Each data source is drawn as a
 * column of label parts, a header plus one label per field, and the user draws line parts between
 * field labels to define join conditions. Part names encode Guids (S_Guid2PartName) and every
 * label carries its source id as the dataSourceId extend, so canvas events map back to _tables,
 * _aliasList, _tableLink and _joinList. A drawn or edited line runs setLink (dialog) and then
 * afterSetLink (records the condition), and the GetThe2nd..5thParam methods and LoadData turn that
 * state into save lists and back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BILLONELib;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using PELRILOR.BusinessPackage;

namespace ECellDesigner
{
    public class RDVView : UserControl
    {
        //业务表，所有关联数据源及其字段放到这里保存
        //string:数据源ID, list<FieldMapInfo>:此数据源的字段信息
        //_tables不含计算视图
        private Dictionary<string, List<FieldMapInfo>> _tables = new Dictionary<string, List<FieldMapInfo>>();

        /// <summary>
        /// The view record being designed: init creates a fresh one and LoadData replaces it with
        /// the stored one. Its Id becomes the Tableid of alias fields and the Viewid of columns,
        /// and DBView fills its BillOneData from the canvas.
        /// </summary>
        private TableMapInfo _dbView = null;
        /// <summary>
        /// Left edge for the next data source column. AddFieldMap advances it by width plus 10
        /// after each successful add, so the first source sits at 10 and the second at 220; nothing
        /// resets it.
        /// </summary>
        int x = 10;//x坐标方向影响布局, 数据源一个跟着一个

        /// <summary>
        /// Join conditions keyed by ViewOnInfo.Id. The same id is written on the line part under
        /// the link-condition extend key, which is how a line finds its condition again.
        /// </summary>
        private Dictionary<Guid, ViewOnInfo> _tableLink = new Dictionary<Guid, ViewOnInfo>();
        /// <summary>
        /// Join records between pairs of data sources; findJoin finds a pair in either order, so
        /// every line between fields of the same two sources registers with one shared instance.
        /// </summary>
        private List<ViewJoinInfoEx> _joinList = new List<ViewJoinInfoEx>();
        /// <summary>
        /// Aliases keyed by the source field's Id (the alias's ParentId); the value is the view's
        /// own field built by cloneAlias or loaded by LoadData.
        /// </summary>
        private Dictionary<Guid, FieldMapInfo> _aliasList = new Dictionary<Guid, FieldMapInfo>();

        private System.ComponentModel.IContainer components = null;
        private AxBILLONELib.AxBillOne axBillOne1;

        /// <summary>
        /// InitializeComponent must run first because it creates the canvas that the login call,
        /// init's event wiring and NewBill all use.
        /// </summary>
        public RDVView()
        {
            InitializeComponent();

            //激活控件：区域添加判断方式
            axBillOne1.Login("cellsoft", "LICENSE_ID", "LICENSE_KEY");
            //初始化控件 
            init();
        }

        /// <summary>
        /// Records the business package that owns the view; _dbView exists from construction, and a
        /// later call to either overload overwrites Oid and IdType.
        /// </summary>
        public void SetViewOId(BusinessPackageInfo bpi)
        {
            _dbView.Oid = bpi.Id;
            _dbView.IdType = (short)IdType.Bp;
        }

        /// <summary>
        /// Same as the other overload, but the owner is a data source and IdType is marked
        /// accordingly.
        /// </summary>
        public void SetViewOId(DataSourceInfo dsi)
        {
            _dbView.Oid = dsi.Id;
            _dbView.IdType = (short)IdType.Ds;
        }

        /// <summary>
        /// Builds a new view record whose true name is "V" plus the Id in N format (32 hex digits,
        /// no hyphens), wires all canvas events, and starts a blank bill of 2300 by 2000.
        /// </summary>
        private void init()
        {
            _dbView = new TableMapInfo();
            _dbView.Id = Guid.NewGuid();
            _dbView.TableType = (short)TableType.View;
            _dbView.Name = "新建视图";
            _dbView.TrueName = "V" + _dbView.Id.ToString("N");   // 库中视图的名称（表单的表为"T"+Id）
            _dbView.TableType = (short)TableType.View;

            axBillOne1.AutoExpandBillSize = true;
            axBillOne1.AskLink += axBillOne1_AskLink;
            axBillOne1.PartAdded += axBillOne1_PartAdded;
            axBillOne1.PartRemoved += axBillOne1_PartRemoved;
            axBillOne1.PartRemoving += axBillOne1_PartRemoving;
            axBillOne1.PartPosChanged += axBillOne1_PartPosChanged;
            axBillOne1.PartSizeChanged += axBillOne1_PartSizeChanged;
            axBillOne1.PartLButtonDblClk += axBillOne1_PartLButtonDblClk;
            axBillOne1.PartLButtonClk += axBillOne1_PartLButtonClk;

            axBillOne1.NewBill();
            axBillOne1.BillHeight = 2000;
            axBillOne1.BillWidth = 2300;
        }

        #region padding

        /// <summary>
        /// 添加数据源及其字段，并显示之
        /// </summary>
        /// <param name="strName">TableMap.Name</param>
        /// <param name="dataSourceId">业务表ID</param>
        /// <param name="fieldList">字段信息</param>
        public void AddFieldMap(string strName, Guid dataSourceId, List<FieldMapInfo> fieldList)
        {
            // Collects every part id created here so that a failure can remove all of them and a
            // success can put all of them in one move group.
            List<int> aParts = new List<int>();

            int y = 10;
            int w = 200;

            //添加数据源
            int part = axBillOne1.AddPart(S_Guid2PartName(dataSourceId), PartFlags.Labelex, x, y, w, 20);
            // The header is named from the source Guid. Its allowlink=false extend lets AskLink
            // refuse lines ending on it, and dataSourceId lets any event map the part back to
            // _tables.
            aParts.Add(part);
            axBillOne1.SetPartValueString(part, strName);
            axBillOne1.SetPartFitFontMode(part, 1);
            axBillOne1.SetPartBkColor(part, (UInt32)ColorTranslator.ToWin32(Color.MediumSlateBlue));
            axBillOne1.SetPartTextColor(part, (UInt32)ColorTranslator.ToWin32(Color.White));
            axBillOne1.SetPartBorderColor(part, (UInt32)ColorTranslator.ToWin32(Color.LightSlateGray));
            axBillOne1.SetPartExtend(part, "allowlink", "false");
            axBillOne1.SetPartExtend(part, "dataSourceId", dataSourceId.ToString());

            // Rows are 20 high: with three fields the header is at y=10 and the fields at 30, 50
            // and 70.
            y += 20;
            //添加数据源所有字段
            foreach (FieldMapInfo info in fieldList)
            {
                // Naming the label "Z"+field Guid lets S_PartName2Guid recover the field id from
                // any line end.
                part = axBillOne1.AddPart(S_Guid2PartName(info.Id), PartFlags.Labelex, x, y, w, 20);//一定要这个标记, 才能连线
                aParts.Add(part);
                // Text is the field name, the alias in brackets when it differs from the default,
                // then a tab and the type category.
                axBillOne1.SetPartValueString(part, S_FormatLabelText(info, _aliasList));
                axBillOne1.SetPartTextAlignH(part, 0);
                axBillOne1.SetPartFitFontMode(part, 1);
                axBillOne1.SetPartExtend(part, "dataSourceId", dataSourceId.ToString());
                axBillOne1.SetPartBorderColor(part, (UInt32)ColorTranslator.ToWin32(Color.LightSlateGray));
                axBillOne1.SetPartFontName(part, "Verdana"); //英文系统字体
                axBillOne1.SetPartFontStyle(part, 3);//粗体

                y += 20;
            }

            // AddPart returning 0 counts as failure: every part already drawn is removed, x is not
            // advanced, and the source is not added to _tables.
            if (aParts.Count(p => p == 0) > 0)
            {
                RadUIUtility.S_ShowMessageBox("构建数据项失败！请与数据库管理员联系");
                foreach (var p in aParts)
                    axBillOne1.RemovePart(p);
                return;
            }

            //表与表的距离
            x += w + 10;

            //指定移动联动组
            foreach (var p in aParts)
            {
                // All parts join a group named after the display name, so dragging the column
                // moves it as one; two sources with the same display name would share a group.
                axBillOne1.SetPartBindMoveGroup(p, strName);
            }

            // Dictionary.Add throws if this data source id is already present, after its parts
            // have been drawn.
            _tables.Add(dataSourceId.ToString(), fieldList);
        }

        #endregion

        /// <summary>
        /// Puts the canvas in line-adding mode; the next drawn line raises PartAdded with mode 0,
        /// which opens the link dialog.
        /// </summary>
        internal void SetLinkTool()
        {
            axBillOne1.SetPartAdding(PartFlags.Lineex);
        }

        #region helper

        /// <summary>
        /// Returns null for an unknown id, including the empty string returned for a part without a
        /// dataSourceId extend.
        /// </summary>
        private List<FieldMapInfo> getFieldMapInfoList(string dataSourceId)
        {
            List<FieldMapInfo> list = null;
            _tables.TryGetValue(dataSourceId, out list);
            return list;
        }

        /// <summary>
        /// Searches every source in dictionary order and returns the first match, or null.
        /// </summary>
        private FieldMapInfo getFieldMapInfo(Guid id)
        {
            FieldMapInfo info = null;
            foreach (var p in _tables)
            {
                info = getFieldMapInfo(p.Value, id);
                if (info != null)
                    break;
            }
            return info;
        }

        /// <summary>
        /// Returns a field only when exactly one entry has the id; none or duplicates both give
        /// null.
        /// </summary>
        private FieldMapInfo getFieldMapInfo(List<FieldMapInfo> field, Guid id)
        {
            FieldMapInfo info = null;
            var result = field.Where(p => p.Id == id);
            if (result.Count() == 1)
            {
                foreach (var p in result)
                {
                    info = p; break;
                }
            }
            return info;
        }

        /// <summary>
        /// Each join decides for itself whether it held this line.
        /// </summary>
        private void unregistLineEx(int partid)
        {
            foreach (ViewJoinInfoEx info in _joinList)
            {
                info.UnregistLineEx(partid);
            }
        }

        //用一个view on找表间连接原型
        private ViewJoinInfoEx findJoin(ViewOnInfo viewon)
        {
            ViewJoinInfoEx viewEx = null;

            // Matches the join whose Id equals the condition's Vjid; returns null unless exactly
            // one matches.
            var result = _joinList.Where(p => p.Id == viewon.Vjid);
            if (result.Count() == 1)
            {
                foreach (var p in result)
                {
                    viewEx = p; break;
                }
            }
            return viewEx;
        }

        //用两个数据源的id找表间连接原型
        private ViewJoinInfoEx findJoin(Guid left, Guid right)
        {
            ViewJoinInfoEx viewEx = null;

            // Tries the stored order (Tableid1=left, Tableid2=right) first, then the reverse, so a
            // pair is found however it was first recorded; callers pass (right, left).
            var result = _joinList.Where(p => p.Tableid1 == left && p.Tableid2 == right);
            if (result.Count() == 1)
            {
                foreach (var p in result)
                {
                    viewEx = p; break;
                }
                return viewEx;
            }

            result = _joinList.Where(p => p.Tableid1 == right && p.Tableid2 == left);
            if (result.Count() == 1)
            {
                foreach (var p in result)
                {
                    viewEx = p; break;
                }
            }

            return viewEx;
        }

        private FieldMapInfo findAlias(Guid id)
        {
            FieldMapInfo info = null;
            _aliasList.TryGetValue(id, out info);
            return info;
        }

        /// <summary>
        /// Builds a view field that copies the source field's type and flags (not its true name). The source field must
        /// be present in _tables, otherwise info_t is null and the copy throws.
        /// </summary>
        private FieldMapInfo cloneAlias(Guid id, string name)
        {
            FieldMapInfo info = new FieldMapInfo();
            info.Id = Guid.NewGuid();
            info.Name = name;
            info.Tableid = _dbView.Id;
            info.ParentId = id;
            var info_t = getFieldMapInfo(id);
            info.DataType = info_t.DataType;
            info.DefaultValue = info_t.DefaultValue;
            info.IsCalculate = info_t.IsCalculate;
            info.IsNull = info_t.IsNull;
            info.IsPk = info_t.IsPk;
            info.State = info_t.State;   // 实际名空着：保存时取"F"+别名（两表的同名字段在视图中不重名）
            return info;
        }

        /// <summary>
        /// Exact, case-sensitive comparison against every alias name, including the alias of the
        /// field being edited.
        /// </summary>
        private bool existAliasName(string name)
        {
            return _aliasList.Where(p => p.Value.Name == name).Count() > 0;
        }

        /// <summary>
        /// Drops a line's condition and unregisters the line from the joins. When called with null,
        /// the condition is found through the line's extend; a line that was never confirmed has
        /// none, so only the unregister step acts. The join record itself stays in _joinList, and
        /// GetThe3rdParam filters it by IsUsed.
        /// </summary>
        private void lineExPartDeleted(int partid, ViewOnInfo viewon)
        {
            if (viewon == null)
            {
                string id = axBillOne1.GetPartExtend(partid, "表间连接条件");
                if (!string.IsNullOrEmpty(id))
                {
                    _tableLink.TryGetValue(new Guid(id), out viewon);
                }
            }

            if (viewon != null)
            {
                _tableLink.Remove(viewon.Id);
            }

            unregistLineEx(partid);
        }

        #endregion

        #region LineEx event handle

        /// <summary>
        /// Opens the link dialog for a line. It reads the arrow-end and tail-end field names, their
        /// sources' dataSourceId extends, and the current arrow mode as LinkType; an empty extend
        /// gives Guid.Empty.
        /// </summary>
        private void setLink(int partid)
        {
            LinkPropertyDlg link = new LinkPropertyDlg(_tables, _aliasList);
            string strLeft = axBillOne1.GetPartLineExArrowLabelExName(partid);
            string strRight = axBillOne1.GetPartLineExTailLabelExName(partid);

            int iLeft = axBillOne1.GetPartID(strLeft);
            int iRight = axBillOne1.GetPartID(strRight);

            string dataSourceIdLeft = axBillOne1.GetPartExtend(iLeft, "dataSourceId");
            string dataSourceIdRight = axBillOne1.GetPartExtend(iRight, "dataSourceId");

            link.LinkType = axBillOne1.GetPartLineExDrawArrow(partid);

            //配置连接属性对话框
            Guid dataSourceIdLeftGuid = Guid.Empty;
            if (!string.IsNullOrEmpty(dataSourceIdLeft))//null
            {
                dataSourceIdLeftGuid = new Guid(dataSourceIdLeft);
            }

            Guid dataSourceIdRightGuid = Guid.Empty;
            if (!string.IsNullOrEmpty(dataSourceIdRight))
            {
                dataSourceIdRightGuid = new Guid(dataSourceIdRight);
            }

            //要显示的连接, 此连接可能已经设置过, 如果只是挪动一下左右两个节点, 没有这个连接, 因此,
            //用两个数据源节点的Guid号, 查找对应到连接原型
            ViewJoinInfoEx viewEx = findJoin(dataSourceIdRightGuid, dataSourceIdLeftGuid);
            // For a pair with no join yet, LinkType 0 or 1 puts the tail field on the left and the
            // arrow field on the right, and 2 swaps them. For an existing join, the sides follow
            // its stored Tableid1/Tableid2, so the dialog shows the tables in the order they were
            // first joined.
            if (viewEx == null)//新连接，换方向
            {
                switch (link.LinkType)
                {
                    case 0:
                    case 1:
                        link.SetLeft(dataSourceIdRight, S_PartName2Guid(strRight).ToString());
                        link.SetRight(dataSourceIdLeft, S_PartName2Guid(strLeft).ToString());
                        break;
                    case 2:
                        link.SetRight(dataSourceIdRight, S_PartName2Guid(strRight).ToString());
                        link.SetLeft(dataSourceIdLeft, S_PartName2Guid(strLeft).ToString());
                        break;
                }
            }
            else//modify
            {
                if (viewEx.Tableid1 == dataSourceIdRightGuid && viewEx.Tableid2 == dataSourceIdLeftGuid)
                {
                    link.SetLeft(dataSourceIdRight, S_PartName2Guid(strRight).ToString());
                    link.SetRight(dataSourceIdLeft, S_PartName2Guid(strLeft).ToString());
                }
                else if (viewEx.Tableid1 == dataSourceIdLeftGuid && viewEx.Tableid2 == dataSourceIdRightGuid)
                {
                    link.SetRight(dataSourceIdRight, S_PartName2Guid(strRight).ToString());
                    link.SetLeft(dataSourceIdLeft, S_PartName2Guid(strLeft).ToString());
                }
            }

            // On OK the line is re-pointed with the same mapping used before the dialog (0/1
            // versus 2), and LinkType becomes the arrow mode. On cancel the line is left as it is,
            // and callers still run afterSetLink.
            if (link.ShowDialog(this) == DialogResult.OK)
            {
                switch (link.LinkType)
                {
                    case 0:
                    case 1:
                        axBillOne1.SetPartLineExLink(partid, S_Guid2PartName(new Guid(link.RightId)), S_Guid2PartName(new Guid(link.LeftId)));
                        break;
                    case 2:
                        axBillOne1.SetPartLineExLink(partid, S_Guid2PartName(new Guid(link.LeftId)), S_Guid2PartName(new Guid(link.RightId)));
                        break;
                }
                axBillOne1.SetPartLineExDrawArrow(partid, link.LinkType);
            }
        }

        /// <summary>
        /// Turns a line into a recorded condition, or removes the line if either end is unattached.
        /// Both end labels must carry a dataSourceId extend, since new Guid throws on an empty
        /// string.
        /// </summary>
        private void afterSetLink(int partid)
        {
            string strLeft = axBillOne1.GetPartLineExArrowLabelExName(partid);
            string strRight = axBillOne1.GetPartLineExTailLabelExName(partid);

            ViewOnInfo viewon = null;
            string viewid = axBillOne1.GetPartExtend(partid, "表间连接条件");
            if (!string.IsNullOrEmpty(viewid))
            {
                _tableLink.TryGetValue(new Guid(viewid), out viewon);
            }

            //两端可能未指定 连接点, this not a error!--明确指定! -- force
            if (string.IsNullOrEmpty(strLeft) || string.IsNullOrEmpty(strRight))
            {
                axBillOne1.RemovePart(partid);
                axBillOne1.Invalidate();
                lineExPartDeleted(partid, viewon);
                return;
            }

            short drawArrow = (short)axBillOne1.GetPartLineExDrawArrow(partid);
            int id = axBillOne1.GetPartID(strLeft);
            int itail = axBillOne1.GetPartID(strRight);

            string strLeftDataId = axBillOne1.GetPartExtend(id, "dataSourceId");
            string strRightDataId = axBillOne1.GetPartExtend(itail, "dataSourceId");

            Guid guidLeftDataId = new Guid(strLeftDataId);
            Guid guidRightDataId = new Guid(strRightDataId);


            //新连接
            if (viewon == null)
            {
                // A new condition defaults to equality joined by "and". It reuses the join for
                // this pair or creates one with the tail source first and the arrow source second.
                // The line is then registered with the join, the condition id is stored on the
                // line and the condition is added to _tableLink.
                viewon = new ViewOnInfo();
                viewon.Id = Guid.NewGuid();
                viewon.Operate = (short)JoinType.Eq;
                viewon.Relation = "and";


                //创建统一连接点
                ViewJoinInfoEx viewEx = findJoin(guidRightDataId, guidLeftDataId);
                if (viewEx == null)
                {
                    viewEx = new ViewJoinInfoEx(axBillOne1, Guid.NewGuid(), _dbView.Id, guidRightDataId, drawArrow, guidLeftDataId);
                    _joinList.Add(viewEx);
                }
                viewon.Vjid = viewEx.Id;
                viewEx.RegistLineEx(partid);

                //注册这个连接
                axBillOne1.SetPartExtend(partid, "表间连接条件", viewon.Id.ToString());
                _tableLink.Add(viewon.Id, viewon);
                viewEx.SetJoinSign(drawArrow, guidRightDataId, guidLeftDataId);
            }
            else//修改连接
            {
                ViewJoinInfoEx viewEx = findJoin(viewon);
                // For an existing condition only the join's sign is refreshed from the current
                // arrow mode and direction.
                viewEx.SetJoinSign(drawArrow, guidRightDataId, guidLeftDataId);
            }

            // Refreshed on every call, so moving a line end updates the condition: FrontField is
            // the arrow-end field and BackField the tail-end field.
            viewon.FrontField = S_PartName2Guid(strLeft);
            viewon.BackField = S_PartName2Guid(strRight);
        }

        /// <summary>
        /// Finds the first line whose arrow and tail field ids equal the condition's, removes it
        /// and clears its condition and registration.
        /// </summary>
        private void removeViewOn(ViewOnInfo vo)
        {
            if (vo == null)
            {
                return;
            }

            int part = 0;
            axBillOne1.FindFirstPartType(PartFlags.Lineex);
            do
            {
                part = axBillOne1.FindNextPart();
                if (part == 0) break;
                //表间约束条件, 匹配前面的编码
                string left = axBillOne1.GetPartLineExArrowLabelExName(part);
                string tail = axBillOne1.GetPartLineExTailLabelExName(part);
                if (vo.FrontField == S_PartName2Guid(left) && vo.BackField == S_PartName2Guid(tail))
                {
                    break;
                }
            } while (true);
            // part is 0 only when the scan ended without a match; then nothing is removed and the
            // condition stays.
            if (part == 0) return;

            axBillOne1.RemovePart(part);
            lineExPartDeleted(part, vo);
        }

        #endregion

        //根据箭头外的节点名称，查找ViewOnInfo
        private ViewOnInfo findViewOn(string strArrowOrTailName)
        {
            // Returns the first condition, in dictionary order, that uses the field at either end,
            // or null.
            Guid guidName = S_PartName2Guid(strArrowOrTailName);
            foreach (var p in _tableLink)
            {
                if (p.Value.FrontField == guidName || p.Value.BackField == guidName)
                {
                    return p.Value;
                }
            }
            return null;
        }

        #region axBillOne1 event handle

        private void axBillOne1_AskLink(object sender, AxBILLONELib._DBillOneEvents_AskLinkEvent e)
        {
            // Headers carry allowlink=false, so a line can never end on one.
            string s = axBillOne1.GetPartExtend(e.lLabelExPartID, "allowlink");
            if (s == "false")
            {
                e.pbConfirm = false;
            }

            int iLineExPartID = e.lLineExPartID;
            // When the label being attached is the arrow end, the other field is at the tail, and
            // otherwise at the arrow end. The link is refused when both fields are known and their
            // type categories differ: a datetime joined to nvarchar gives a date and a string
            // category and is refused, while two types outside the three categories both give an
            // empty category and are allowed.
            if (e.isArrow)
            {
                string labelExName = axBillOne1.GetPartLineExTailLabelExName(iLineExPartID);
                int labelExPartId = axBillOne1.GetPartID(labelExName);
                string dataSourceId = axBillOne1.GetPartExtend(labelExPartId, "dataSourceId");
                List<FieldMapInfo> infoList = getFieldMapInfoList(dataSourceId);
                if (infoList != null)
                {
                    FieldMapInfo info1 = getFieldMapInfo(infoList, S_PartName2Guid(labelExName));
                    string ds = axBillOne1.GetPartExtend(e.lLabelExPartID, "dataSourceId");
                    List<FieldMapInfo> list = getFieldMapInfoList(ds);
                    string pn = axBillOne1.GetPartName(e.lLabelExPartID);
                    FieldMapInfo info2 = list == null ? null : getFieldMapInfo(list, S_PartName2Guid(pn));
                    // S_GetType also lowercases DataType on both field objects as a side effect.
                    if (info1 != null && info2 != null && S_GetType(info1) != S_GetType(info2))
                    {
                        e.pbConfirm = false;
                        return;
                    }
                }
            }
            else
            {
                string labelExName = axBillOne1.GetPartLineExArrowLabelExName(iLineExPartID);
                int labelExPartId = axBillOne1.GetPartID(labelExName);
                string dataSourceId = axBillOne1.GetPartExtend(labelExPartId, "dataSourceId");
                List<FieldMapInfo> infoList = getFieldMapInfoList(dataSourceId);
                if (infoList != null)
                {
                    FieldMapInfo info1 = getFieldMapInfo(infoList, S_PartName2Guid(labelExName));
                    string ds = axBillOne1.GetPartExtend(e.lLabelExPartID, "dataSourceId");
                    List<FieldMapInfo> list = getFieldMapInfoList(ds);
                    string pn = axBillOne1.GetPartName(e.lLabelExPartID);
                    FieldMapInfo info2 = list == null ? null : getFieldMapInfo(list, S_PartName2Guid(pn));
                    if (info1 != null && info2 != null && S_GetType(info1) != S_GetType(info2))
                    {
                        e.pbConfirm = false;
                    }
                }
            }
        }

        //线诞生
        private void axBillOne1_PartAdded(object sender, AxBILLONELib._DBillOneEvents_PartAddedEvent e)
        {
            // Only lines added in mode 0 are handled. They are styled without arrow at width 2,
            // the dialog is shown, and the condition is recorded in that order.
            if (e.lAddMode == 0 && axBillOne1.GetPartType(e.lPartID) == (int)PartFlags.Lineex)
            {
                axBillOne1.SetPartLineExDrawArrow(e.lPartID, 0);
                axBillOne1.SetPartLineWidth(e.lPartID, 2);
                axBillOne1.SetPartBorderColor(e.lPartID, (UInt32)ColorTranslator.ToWin32(Color.LightSlateGray));
                setLink(e.lPartID);
                afterSetLink(e.lPartID);
            }
        }

        //部件己被删除
        private void axBillOne1_PartRemoved(object sender, AxBILLONELib._DBillOneEvents_PartRemovedEvent e)
        {

        }

        //部件正在删除
        private void axBillOne1_PartRemoving(object sender, AxBILLONELib._DBillOneEvents_PartRemovingEvent e)
        {
            // Only remove mode 0 is handled. A label drops the _tables entry named by its
            // dataSourceId and then removes one condition that uses its part's Guid.
            if (e.lRemoveMode == 0)
            {
                int partType = axBillOne1.GetPartType(e.lPartID);
                if (partType == (int)PartFlags.Labelex)
                {
                    string id = axBillOne1.GetPartExtend(e.lPartID, "dataSourceId");
                    _tables.Remove(id);

                    string pn = axBillOne1.GetPartName(e.lPartID);
                    ViewOnInfo vo = findViewOn(pn);
                    removeViewOn(vo);
                }
                else if (partType == (int)PartFlags.Lineex)
                {
                    // A line removed directly has its condition looked up from its own extend.
                    lineExPartDeleted(e.lPartID, null);
                }
            }
        }
        //部件被移动
        private void axBillOne1_PartPosChanged(object sender, AxBILLONELib._DBillOneEvents_PartPosChangedEvent e)
        {

        }

        //大小被改变
        private void axBillOne1_PartSizeChanged(object sender, AxBILLONELib._DBillOneEvents_PartSizeChangedEvent e)
        {

        }

        //鼠标左击双击
        private void axBillOne1_PartLButtonDblClk(object sender, AxBILLONELib._DBillOneEvents_PartLButtonDblClkEvent e)
        {
            // Double-clicking a line reopens its dialog. Double-clicking a field label edits its
            // alias; a header's Guid is not a field id, so getFieldMapInfo returns null and
            // nothing happens.
            int partType = axBillOne1.GetPartType(e.lPartID);
            if (partType == (int)PartFlags.Lineex)
            {
                setLink(e.lPartID);
                afterSetLink(e.lPartID);
            }
            else if (partType == (int)PartFlags.Labelex)
            {
                string pn = axBillOne1.GetPartName(e.lPartID);
                Guid partid = S_PartName2Guid(pn);

                string did = axBillOne1.GetPartExtend(e.lPartID, "dataSourceId");
                List<FieldMapInfo> list = getFieldMapInfoList(did);
                if (list == null) return;

                FieldMapInfo info1 = getFieldMapInfo(list, partid);

                if (info1 != null)
                {
                    Input1Dlg dlg = Input1Dlg.Singleton;
                    dlg.IgnoreEmpty = true;

                    FieldMapInfo info2;
                    // Repeats until the user confirms a non-empty name not used by any alias, or
                    // cancels, which returns with nothing changed.
                    while (true)
                    {
                        info2 = findAlias(partid);
                        if (info2 != null)
                        {
                            dlg.Input = info2.Name;
                        }

                        dlg.Text = "输入别名";
                        dlg.Title = "别名";
                        if (dlg.ShowDialog(MainForm.Instance) == DialogResult.OK)
                        {
                            if (!string.IsNullOrEmpty(dlg.Input) && existAliasName(dlg.Input))//别名已存在
                            {
                                RadUIUtility.S_ShowMessageBox("别名不能重复！请重新输入");
                                continue;
                            }
                            else if (string.IsNullOrEmpty(dlg.Input))
                            {
                                RadUIUtility.S_ShowMessageBox("别名不能为空！请重新输入");
                                continue;
                            }
                            else break;
                        }
                        else return;
                    }

                    // An existing alias is renamed in place; otherwise a new alias field is cloned
                    // from the source field and keyed by the field id. Either way the label text
                    // is rebuilt.
                    if (info2 != null)
                    {
                        info2.Name = dlg.Input;
                    }
                    else
                    {
                        info2 = cloneAlias(partid, dlg.Input);
                        _aliasList.Add(partid, info2);
                    }
                    axBillOne1.SetPartValueString(e.lPartID, S_FormatLabelText(info1, _aliasList));
                }
            }
        }

        //鼠标左击
        private void axBillOne1_PartLButtonClk(object sender, AxBILLONELib._DBillOneEvents_PartLButtonClkEvent e)
        {
            // Acts only when lUpDn is 1 and the part is a line. The dialog opens first only if an
            // end is unattached; afterSetLink always runs, so a line still missing an end is
            // removed.
            if (e.lUpDn == 1)
            {
                int partType = axBillOne1.GetPartType(e.lPartID);
                if (partType == (int)PartFlags.Lineex) //lineEx
                {
                    int id = e.lPartID;
                    string nameArrow = axBillOne1.GetPartLineExArrowLabelExName(id); //arrow
                    string nameTail = axBillOne1.GetPartLineExTailLabelExName(id);
                    //两端可能未指定 连接点
                    if (string.IsNullOrEmpty(nameArrow) || string.IsNullOrEmpty(nameTail))
                    {
                        setLink(e.lPartID);
                    }
                    afterSetLink(e.lPartID);
                }
            }
        }
        #endregion

        #region Transfrom helper

        /// <summary>
        /// "Z" plus the Guid's hyphenated form with hyphens turned into underscores, 37 characters
        /// in all. The leading letter and the underscores make the name usable as a part name.
        /// </summary>
        public static string S_Guid2PartName(Guid guid)
        {
            StringBuilder stb = new StringBuilder("Z");
            stb.Append(guid.ToString());
            stb.Replace('-', '_');
            return stb.ToString();
        }

        /// <summary>
        /// Reverses S_Guid2PartName by dropping the first character and turning underscores back
        /// into hyphens. An empty name gives Guid.Empty, and any name not built that way makes the
        /// Guid constructor throw.
        /// </summary>
        public static Guid S_PartName2Guid(string strPartName)
        {
            if (string.IsNullOrEmpty(strPartName)) return Guid.Empty;

            StringBuilder stb = new StringBuilder(strPartName);
            stb.Remove(0, 1);
            stb.Replace('_', '-');
            return new Guid(stb.ToString());
        }

        /// <summary>
        /// Matches on prefix after lowercasing DataType in place: "datetime2" maps to date,
        /// "nvarchar(50)" to string and "decimal(18,2)" to number. "varchar" matches nothing
        /// because its match is not at index 0, and any other type gives the empty string.
        /// </summary>
        public static string S_GetType(FieldMapInfo info)
        {
            info.DataType = info.DataType.ToLower();
            if (info.DataType.IndexOf("datetime") == 0)
            {
                return "日期";
            }
            else if (info.DataType.IndexOf("nvarchar") == 0)
            {
                return "字符串";
            }
            else if (info.DataType.IndexOf("decimal") == 0)
            {
                return "数字";
            }

            return string.Empty;
        }

        /// <summary>
        /// For field Qty with alias Total, when Total differs from the default name, the result is
        /// "Qty(Total)" followed by a tab and the type category.
        /// </summary>
        public static string S_FormatLabelText(FieldMapInfo info, Dictionary<Guid, FieldMapInfo> aliasList)
        {
            StringBuilder stb = new StringBuilder();
            stb.Append(info.Name);

            FieldMapInfo ftmp;
            // Hiding the default alias keeps labels short; the check asks the server for the table
            // name on each call.
            if (aliasList.TryGetValue(info.Id, out ftmp) && ftmp.Name != S_GetDefaultAliasName(info))
            {
                stb.AppendFormat("({0})", ftmp.Name);
            }

            stb.AppendFormat("\t{0}", S_GetType(info));
            return stb.ToString();
        }

        /// <summary>
        /// Table name from the server, an underscore, then the field name: table Order with field
        /// Qty gives "Order_Qty". info.Tableid is the source table.
        /// </summary>
        public static string S_GetDefaultAliasName(FieldMapInfo info)
        {
            StringBuilder stb = new StringBuilder();
            stb.Append(ServerHelper.Instance.BillServer.GetTableMap(info.Tableid).Name);
            stb.Append("_");
            stb.Append(info.Name);

            return stb.ToString();
        }

        #endregion

        /// <summary>
        /// Each read serializes the current canvas into BillOneData in format 2, the same format
        /// LoadData restores.
        /// </summary>
        public TableMapInfo DBView
        {
            get
            {
                _dbView.BillOneData = axBillOne1.GetBillXml(2);
                return _dbView;
            }
        }

        /// <summary>
        /// Returns one alias per field of every source. Fields with no alias get one with the
        /// default name, stored in _aliasList, so calling this before GetThe5thParam gives every
        /// field an alias.
        /// </summary>
        public List<FieldMapInfo> GetThe2ndParam()
        {
            List<FieldMapInfo> fields = new List<FieldMapInfo>();
            FieldMapInfo info;
            foreach (var ds in _tables)
            {
                foreach (FieldMapInfo fmi in ds.Value)
                {
                    info = findAlias(fmi.Id);
                    if (info == null)
                    {
                        info = cloneAlias(fmi.Id, S_GetDefaultAliasName(fmi));
                        _aliasList.Add(fmi.Id, info);
                    }
                    fields.Add(info);
                }
            }

            return fields;
        }

        //表间连接详细
        public List<ViewJoinInfo> GetThe3rdParam()
        {
            List<ViewJoinInfo> joins = new List<ViewJoinInfo>();
            foreach (var p in _joinList)
            {
                // Joins with no registered lines left are excluded by IsUsed.
                if (p.IsUsed)
                    joins.Add(p.Info);
            }
            return joins;
        }

        //表间约束条件
        public List<ViewOnInfo> GetThe4thParam()
        {
            // Every recorded condition, in dictionary order.
            List<ViewOnInfo> tableOns = new List<ViewOnInfo>();
            foreach (var p in _tableLink)
            {
                tableOns.Add(p.Value);
            }

            return tableOns;
        }

        //注意：输出、别名未处理
        public List<ViewColInfo> GetThe5thParam()
        {
            // One column per source field, linking the source field id to its alias field id, with
            // a new column Id on every call.
            List<ViewColInfo> list = new List<ViewColInfo>();
            FieldMapInfo info;
            ViewColInfo col;
            foreach (var ds in _tables)
            {
                foreach (FieldMapInfo fmi in ds.Value)
                {
                    info = findAlias(fmi.Id);
                    // A field without an alias shows a message and ends the scan of its own source
                    // only; the other sources are still processed.
                    if (info == null) { RadUIUtility.S_ShowMessageBox("找wxy联系, 记下弹了多少次！"); break; }

                    col = new ViewColInfo();
                    col.Id = Guid.NewGuid();
                    col.Viewid = _dbView.Id;
                    col.Sfieldid = fmi.Id;
                    col.Dfieldid = info.Id;
                    list.Add(col);
                }
            }
            return list;
        }

        /// <summary>
        /// Restores a stored view. It checks the type, replaces _dbView, reloads the canvas XML,
        /// and then rebuilds sources, conditions and aliases from the server. Dictionary.Add throws
        /// on keys already present, so the dictionaries must still be empty, as in a newly
        /// constructed control.
        /// </summary>
        public bool LoadData(TableMapInfo tmi)
        {
            if ((TableType)tmi.TableType != TableType.View)
            {
                throw new Exception("不是视图");
            }

            _dbView = tmi;
            axBillOne1.SetBillXml(tmi.BillOneData, 2);

            //加载所有依赖的表
            List<FieldMapInfo> listFields = ServerHelper.Instance.BillServer.GetListWithCalculate(tmi.Id);//连接原型会视作表参与数据源选择
            List<ViewJoinInfo> listJoins = ServerHelper.Instance.BillServer.GetViewJoinList(tmi.Id);
            List<ViewColInfo> listColumns = ServerHelper.Instance.BillServer.GetViewColList(tmi.Id);

            // Each distinct source field leads to its table, and each table's full field list is
            // loaded once.
            var result = listColumns.Select(p => p.Sfieldid).Distinct();//取数据源
            FieldMapInfo fmi;
            Guid tableId;
            foreach (Guid id in result)
            {
                fmi = ServerHelper.Instance.BillServer.GetFieldMap(id);
                if (fmi != null)
                {
                    tableId = fmi.Tableid;
                    if (!_tables.ContainsKey(tableId.ToString()))
                    {
                        _tables.Add(tableId.ToString(), ServerHelper.Instance.BillServer.GetListByTableId(tableId));
                    }
                }
            }

            //加载所有依赖的连接
            List<ViewOnInfo> listvon;
            foreach (var info in listJoins)
            {
                listvon = ServerHelper.Instance.BillServer.GetViewOnList(info.Id);
                foreach (var viewOn in listvon)
                {
                    _tableLink.Add(viewOn.Id, viewOn);
                }
            }

            //别名
            foreach (FieldMapInfo info in listFields)
            {
                // Only fields with IsCalculate 0 are taken as aliases, keyed by ParentId, the
                // source field they copy.
                if (info.IsCalculate == 0) //未知是否有数据库赋值
                {
                    _aliasList.Add(info.ParentId, info);
                }
            }

            //显示连接原型
            if (axBillOne1.FindFirstPartType(PartFlags.Lineex))
            {
                // Walks every line part that carries a condition id. The line is registered with
                // the join for its pair, and a join object is created from the stored join the
                // first time the pair is met.
                int partid = axBillOne1.FindNextPart();
                do
                {
                    string viewOnId = axBillOne1.GetPartExtend(partid, "表间连接条件");
                    if (!string.IsNullOrEmpty(viewOnId))
                    {
                        Guid guidViewOnId = new Guid(viewOnId);
                        if (_tableLink.ContainsKey(guidViewOnId))
                        {
                            ViewOnInfo vo = _tableLink[guidViewOnId];

                            //注册
                            var resultJoin = listJoins.Where(p => p.Id == vo.Vjid);
                            if (resultJoin.Count() == 1)
                            {
                                ViewJoinInfo info = null;
                                foreach (var p in resultJoin)
                                {
                                    info = p;
                                    break;
                                }

                                string partname1 = S_Guid2PartName(vo.FrontField);//from 一个数据源
                                string partname2 = S_Guid2PartName(vo.BackField);

                                int partid1 = axBillOne1.GetPartID(partname1);//from 表
                                int partid2 = axBillOne1.GetPartID(partname2);

                                string strDataId1 = axBillOne1.GetPartExtend(partid1, "dataSourceId");
                                string strDataId2 = axBillOne1.GetPartExtend(partid2, "dataSourceId");

                                Guid dataId1 = new Guid(strDataId1);
                                Guid dataId2 = new Guid(strDataId2);

                                // The pair is looked up as (tail source, arrow source), the same
                                // order afterSetLink uses, so lines restored here share joins with
                                // lines drawn later.
                                ViewJoinInfoEx viewEx = findJoin(dataId2, dataId1);
                                if (viewEx == null)
                                {
                                    viewEx = new ViewJoinInfoEx(axBillOne1, info);
                                    _joinList.Add(viewEx);
                                }

                                viewEx.RegistLineEx(partid);
                            }
                        }
                    }

                    partid = axBillOne1.FindNextPart();
                } while (partid != 0);
            }

            return true;
        }

        private void RDVView_SizeChanged(object sender, EventArgs e)
        {
            // Scroll bar mode 2 is reapplied on every resize.
            axBillOne1.ScrollBarMode = 2;   //修改滚动条方式， 始终显示
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The canvas fills the control, and its initial state is read from the control's
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RDVView));
            this.axBillOne1 = new AxBILLONELib.AxBillOne();
            ((System.ComponentModel.ISupportInitialize)(this.axBillOne1)).BeginInit();
            this.SuspendLayout();
            // 
            // axBillOne1
            // 
            this.axBillOne1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axBillOne1.Enabled = true;
            this.axBillOne1.Location = new System.Drawing.Point(0, 0);
            this.axBillOne1.Name = "axBillOne1";
            this.axBillOne1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axBillOne1.OcxState")));
            this.axBillOne1.Size = new System.Drawing.Size(618, 533);
            this.axBillOne1.TabIndex = 0;
            // 
            // RDVView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.axBillOne1);
            this.Name = "RDVView";
            this.Size = new System.Drawing.Size(618, 533);
            this.SizeChanged += new System.EventHandler(this.RDVView_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.axBillOne1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
