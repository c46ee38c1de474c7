/*
 * Represents a cell function that looks up a field in a referenced data source and fills the cell
 * as a radio group, drop-down list or drop-down tree. It has two states. In the temporary state
 * (_userFun null), every property reads and writes plain backing fields. Temp2Instance later
 * builds the UserFunctionsInfo, its return parameter, its filters and its condition parameters
 * from those fields. In the instance state the same properties work on those server objects, and
 * SetCellFun2 turns the parameter list into a function definition plus a secondary formula on the
 * AxCell control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AxCELL50Lib_ECELL;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;

namespace ECellDesigner
{
    /// <summary>
    /// 关联系统平台字段函数定义
    /// </summary>
    [Serializable]
    public class UserDefineFun2 : CellExtendType
    {
        /// <summary>
        /// Backing values used only while temporary; Temp2Instance copies them into the server
        /// objects, and InvalidateInstance clears the field and condition ones when the source
        /// changes.
        /// </summary>
        Guid _sourceid;
        short _source;
        Guid _fieldId;
        string _strFillType;
        bool _bDistinct;
        string _strCondition;
        Guid _conditionId;
        OpSignType _conditionOperate;

        /// <summary>
        /// Cell position of the function; not serialized, so it reads 0 after deserialization until
        /// SetCellFun2 (temporary state) or UpdateColRow sets it.
        /// </summary>
        [NonSerialized]
        int _col;
        [NonSerialized]
        int _row;

        /// <summary>
        /// Instance-state objects: _funReturn carries the target field id as text,
        /// _funParameterList holds only condition parameters, and filter [0] is the one
        /// SetCondition and the condition properties work on.
        /// </summary>
        UserFunctionsInfo _userFun;
        List<FunFilterInfo> _funFilterList;
        List<FunParameterInfo> _funParameterList;
        FunParameterInfo _funReturn;

        /// <summary>
        /// State switch for every member below: a null _userFun means temporary.
        /// </summary>
        bool IsTemporary
        {
            get { return null == _userFun; }
        }

        /// <summary>
        /// Returns an empty string when not temporary or when both source and field are set;
        /// otherwise returns a message naming the cell from _col and _row, so a caller can report
        /// the problem before calling Temp2Instance.
        /// </summary>
        public string CheckTemp2Instance()
        {
            if (!IsTemporary)
                return string.Empty;
            StringBuilder sb = new StringBuilder();
            if (Guid.Empty == _sourceid || Guid.Empty == _fieldId)
                sb.AppendFormat("单元格{0}的引用数据表信息不完整", PickerHelp.S_Instance.ColRowToRefStr(_col, _row, false, false));
            return sb.ToString();
        }

        public bool Temp2Instance(FormListInfo form, AxCell cell)
        {
            if (!IsTemporary)
                return true;
            // Without a source or field the function cannot be built, so this returns false and
            // the object stays temporary.
            if (Guid.Empty == _sourceid || Guid.Empty == _fieldId)
                return false;
            // Assigning _userFun first ends the temporary state, so the IsDistinct and ReturnBy
            // setters below write into the server objects rather than into the backing fields.
            _userFun = ServerHelper.Instance.BillServer.InitUserFun(_id);
            _userFun.IsQuery = 2;
            _userFun.FormId = form.Id;
            IsDistinct = _bDistinct;
            _userFun.Source = _source;
            _userFun.SourceId = _sourceid;
            // Maps the fill-type label to its stored code (radio 3, list 1, tree 2); any other
            // label throws.
            switch (_strFillType)
            {
                case "单选钮":
                    _userFun.FillType = 3;
                    break;
                case "下拉列表":
                    _userFun.FillType = 1;
                    break;
                case "下拉树":
                    _userFun.FillType = 2;
                    break;
                default:
                    throw new Exception("类型不对");
            }
            _funFilterList = new List<FunFilterInfo>();
            _funParameterList = new List<FunParameterInfo>();
            // Return parameter: IsReturn 1, ParamType 1, named "fanhui". It must exist before
            // ReturnBy is set, because that setter writes its ParamValue.
            _funReturn = new FunParameterInfo();
            _funReturn.Id = Guid.NewGuid();
            _funReturn.FunId = _userFun.Id;
            _funReturn.IsReturn = 1;
            _funReturn.Name = "fanhui";
            _funReturn.ParamType = 1;
            ReturnBy = _fieldId;
            _userFun.Name = RDVView.S_Guid2PartName(_userFun.Id);
            // A filter is added only if both the condition id and the condition text are present;
            // SetCellFun2 then builds the formula from the parameters this call created.
            AddCondition(cell, _conditionId, _strCondition);
            SetCellFun2(cell, _col, _row);
            // ConditionOperate indexes filter [0], so it is applied only when a filter was
            // actually added.
            if (ConditionCount > 0)
                ConditionOperate = _conditionOperate;
            return true;
        }
        
        /// <summary>
        /// Id reported while temporary; the full constructor gives the instance its own new id, and
        /// the load constructor copies the stored one.
        /// </summary>
        Guid _id = Guid.NewGuid();
        /// <summary>
        /// 函数在临时状态下的构造函数，临时状态值用于传递属性栏的参数入口
        /// </summary>
        public UserDefineFun2(Guid sourceid, short source, string szType)
        {
            // Temporary constructor: only the source and the fill-type label are known here.
            // Field, condition and cell position arrive later through the properties, AddCondition
            // and SetCellFun2.
            _sourceid = sourceid;
            _source = source;
            _strFillType = szType;
            
            _strCellVar = _defineCellVarName();
        }

        /// <summary>
        /// 根据所引用的源数据是否变化使该函数正式失效
        /// </summary>
        /// <param name="sourceid"></param>
        public void InvalidateInstance(Guid sourceid, short source)
        {
            // Temporary: only the field and condition are cleared, and only when the source
            // differs; the stored source id itself is not updated here.
            if (IsTemporary)
            {
                if (_sourceid != sourceid)
                {
                    ReturnBy = Guid.Empty;
                    _conditionId = Guid.Empty;
                    _strCondition = string.Empty;
                }
            }
            else
            {
                // Instance: dropping _userFun puts the object back into the temporary state, where
                // the properties read the backing fields again.
                if (SourceId != sourceid)
                {
                    _userFun = null;
                    _funFilterList.Clear();
                    _funParameterList.Clear();
                    _funReturn = null;
                }
            }
        }

        /// <summary>
        /// Only an instance has a function registered with the control, so only then is the
        /// definition removed by name and the given cell's secondary formula blanked.
        /// </summary>
        public override void PreRemove(AxCell cell,int col,int row)
        {
            if (!IsTemporary)
            {
                cell.DelUserFunction(_userFun.Name);
                cell.SetSecondFormula(col, row, 0, "");
            }
        }

        /// <summary>
        /// 是否下拉树类型
        /// </summary>
        public bool IsDropDownTree
        {
            get
            {
                // Besides the fill code, IsQuery must be 2, the value both constructors and
                // Temp2Instance set.
                if (!IsTemporary)
                    return _userFun.IsQuery == 2 && _userFun.FillType == 2;
                else
                    return "下拉树" == _strFillType;
            }
        }

        /// <summary>
        /// 是否下拉列表类型
        /// </summary>
        public bool IsDropDownList
        {
            get
            {
                if (!IsTemporary)
                    return _userFun.IsQuery == 2 && _userFun.FillType == 1;
                else
                    return "下拉列表" == _strFillType;
            }
        }

        /// <summary>
        /// 是否单选类型
        /// </summary>
        public bool IsRadio
        {
            get
            {
                if (!IsTemporary)
                    return _userFun.IsQuery == 2 && _userFun.FillType == 3;
                else
                    return "单选钮" == _strFillType;
            }
        }

        /// <summary>
        /// 函数构造函数
        /// </summary>
        public UserDefineFun2(FormListInfo form, Guid sourceid, short source, Guid fieldId, string strFillType, bool bDistinct)
        {
            // Builds the instance state directly with a fresh function id, using the same steps as
            // Temp2Instance but adding no condition and writing no formula; the caller must use
            // AddCondition and SetCellFun2 for those.
            _userFun = ServerHelper.Instance.BillServer.InitUserFun(Guid.NewGuid());
            _userFun.IsQuery = 2;
            _userFun.FormId = form.Id;
            IsDistinct = bDistinct;
            _userFun.Source = source;
            _userFun.SourceId = sourceid;
            switch (strFillType)
            {
                case "单选钮":
                    _userFun.FillType = 3;
                    break;
                case "下拉列表":
                    _userFun.FillType = 1;
                    break;
                case "下拉树":
                    _userFun.FillType = 2;
                    break;
                default:
                    throw new Exception("类型不对");
            }
            _funFilterList = new List<FunFilterInfo>();
            _funParameterList = new List<FunParameterInfo>();
            _funReturn = new FunParameterInfo();
            _funReturn.Id = Guid.NewGuid();
            _funReturn.FunId = _userFun.Id;
            _funReturn.IsReturn = 1;
            _funReturn.Name = "fanhui";
            _funReturn.ParamType = 1;
            ReturnBy = fieldId;
            _strCellVar = _defineCellVarName();
            _userFun.Name = RDVView.S_Guid2PartName(_userFun.Id);
        }
        /// <summary>
        /// 函数下拉列表属性设置
        /// </summary>
        public string FillType
        {
            get {
                if (IsTemporary)
                    return _strFillType;
                else
                {
                    // Converts the codes 3, 1 and 2 back to their labels and throws on any other
                    // code.
                    switch (_userFun.FillType)
                    {
                        case 3:
                            return "单选钮";
                        case 1:
                            return "下拉列表";
                        case 2:
                            return "下拉树";
                        default:
                            throw new Exception("类型不对");
                    }
                } 
            }
            set {
                if (IsTemporary)
                    _strFillType = value;
                else
                {
                    switch (value)
                    {
                        case "单选钮":
                            _userFun.FillType = 3;
                            break;
                        case "下拉列表":
                            _userFun.FillType = 1;
                            break;
                        case "下拉树":
                            _userFun.FillType = 2;
                            break;
                        default:
                            throw new Exception("类型不对");
                    }
                }
            }
        }

        /// <summary>
        /// 函数引用的目标字段
        /// </summary>
        public Guid ReturnBy
        {
            // The instance state stores the field id as a string in the return parameter and
            // parses it back; a null or non-GUID ParamValue makes new Guid throw.
            get {
                if (IsTemporary)
                    return _fieldId;
                else
                    return new Guid(_funReturn.ParamValue);
            }
            set {
                if (IsTemporary)
                    _fieldId = value;
                else
                    _funReturn.ParamValue = value.ToString();
            }
        }

        /// <summary>
        /// 是否取不重复值
        /// </summary>        
        public bool IsDistinct
        {
            get {
                if (IsTemporary)
                    return _bDistinct;
                else
                    return _userFun.IsDistinct == 1;
            }
            // Stored as short 1 or 0.
            set {
                if (IsTemporary)
                    _bDistinct = value;
                else
                    _userFun.IsDistinct = (short)(value ? 1 : 0); 
            }
        }

        /// <summary>
        /// Writes the condition into the parameter linked by filter [0]; in the instance state at
        /// least one filter must exist or the indexing throws.
        /// </summary>
        public void SetCondition(AxCell cell, string strCondition)
        {
            if (IsTemporary)
            {
                _strCondition = strCondition;
                return;
            }
            int col = 0;
            int row = 0;
            bool bEqu = true;
            // Text such as "=B3" that parses as a cell reference becomes a cell parameter
            // (ParamType 0). Anything else stays a literal (ParamType 2) stored unchanged,
            // including "=" followed by an unparsable reference.
            if (strCondition.Length >= 1 && '=' == strCondition[0])
            {
                string refstr = strCondition.Remove(0, 1);
                bool bAbsoluteCol;
                bool bAbsoluteRow;
                bEqu = !PickerHelp.S_Instance.RefStrToColRow(refstr, out col, out row, out bAbsoluteCol, out bAbsoluteRow);
            }
            FunFilterInfo condition = _funFilterList[0];
            if (bEqu)
            {
                // First condition for this filter: creates a literal parameter and links it
                // through ParamId.
                if (condition.ParamId == Guid.Empty)
                {
                    FunParameterInfo con = new FunParameterInfo();
                    con.Id = Guid.NewGuid();
                    con.FunId = _userFun.Id;
                    con.ParamType = 2;
                    con.IsReturn = 0;
                    con.ParamValue = strCondition;
                    con.OrderNo = 0;
                    condition.ParamId = con.Id;
                    _funParameterList.Add(con);
                }
                else
                {
                    // Updates the existing parameter only when exactly one matches; a cell
                    // parameter is turned into a literal.
                    IEnumerable<FunParameterInfo> cons = _funParameterList.Where(p => p.Id == condition.ParamId);
                    if (cons.Count() == 1)
                    {
                        foreach (FunParameterInfo p in cons)
                        {
                            if (0 == p.ParamType)
                            {
                                p.ParamType = 2;
                                p.ParamValue = strCondition;
                            }
                            else if (2 == p.ParamType)
                                p.ParamValue = strCondition;
                            p.OrderNo = 0;
                            break;
                        }//end foreach
                    }
                }
            }
            else
            {
                // Cell-reference branch: the parameter is tied to a cell variable instead of
                // holding a value.
                CellWrap cellWrap = new CellWrap(cell);
                if (condition.ParamId == Guid.Empty)
                {
                    FunParameterInfo con = new FunParameterInfo();
                    con.Id = Guid.NewGuid();
                    con.FunId = _userFun.Id;
                    // Reuses a "Fun_" variable already defined on that cell. Otherwise it defines
                    // a new one from ParamCellVar at col, row on sheet 0, so functions referring
                    // to the same cell share one variable.
                    string varcell = cellWrap.FindVar("Fun_", col, row);
                    if (!string.IsNullOrEmpty(varcell))
                    {
                        con.Name = varcell;
                    }
                    else
                    {
                        varcell = ParamCellVar();
                        cell.DefineCellVar(varcell, col, row, 0);
                        con.Name = varcell;
                    }
                    con.ParamType = 0;
                    con.IsReturn = 0;
                    con.ParamValue = strCondition;
                    con.OrderNo = 0;
                    condition.ParamId = con.Id;
                    _funParameterList.Add(con);
                }
                else
                {
                    IEnumerable<FunParameterInfo> cons = _funParameterList.Where(p => p.Id == condition.ParamId);
                    if (cons.Count() == 1)
                    {
                        foreach (FunParameterInfo p in cons)
                        {
                            // An existing cell parameter has its variable repointed to the new
                            // cell.
                            if (0 == p.ParamType)
                            {
                                string varname = cellWrap.FindVar("Fun_", col, row);
                                if (!string.IsNullOrEmpty(varname))
                                    p.Name = varname;
                                else
                                {
                                    varname = ParamCellVar();
                                    cell.DefineCellVar(varname, col, row, 0);
                                    p.Name = varname;
                                }
                                p.ParamValue = strCondition;
                                p.OrderNo = 0;
                                break;
                            }//end if
                            else if (2 == p.ParamType)
                            {
                                // A literal parameter is converted into a cell parameter, with its
                                // variable found or defined the same way.
                                p.ParamType = 0;
                                p.ParamValue = strCondition;
                                string varname = cellWrap.FindVar("Fun_", col, row);
                                if (!string.IsNullOrEmpty(varname))
                                    p.Name = varname;
                                else
                                {
                                    varname = ParamCellVar();
                                    cell.DefineCellVar(varname, col, row, 0);
                                    p.Name = varname;
                                }
                                p.OrderNo = 0;
                                break;
                            }//end else if
                            break;
                        }//end foreach
                    }
                }
            }
        }


        /// <summary>
        /// 函数根据的字段
        /// </summary>
        public Guid ConditionId
        {
            // The instance state reads and writes filter [0] only, so that filter must exist.
            get {
                if (IsTemporary)
                    return _conditionId;
                else
                {
                    FunFilterInfo condition = _funFilterList[0];
                    return condition.Fieldid;
                }
            }
            set {
                if (IsTemporary)
                    _conditionId = value;
                else
                {
                    FunFilterInfo condition = _funFilterList[0];
                    condition.Fieldid = value;
                }
            }
        }

        /// <summary>
        /// 函数字段运算符
        /// </summary>
        public OpSignType ConditionOperate
        {
            get {
                if (IsTemporary)
                    return _conditionOperate;
                else
                {
                    FunFilterInfo condition = _funFilterList[0];
                    // Stored as short and cast back to OpSignType.
                    return (OpSignType)(condition.Operate); 
                }
            }
            set {
                if (IsTemporary)
                    _conditionOperate = value;
                else
                {
                    FunFilterInfo condition = _funFilterList[0];
                    condition.Operate = (short)value;
                }
            }
        }

        public string GetReferSourceName()
        {
            // Queries the server with the current source id and type, whichever state is active.
            return ServerHelper.Instance.BillServer.GetReferSourceName(SourceId, SourceType);
        }

        public string GetDataFieldName()
        {
            // Returns the name of the first field whose id equals ReturnBy, or an empty string
            // when none matches.
            var ls = ServerHelper.Instance.BillServer.GetReferFieldList(SourceId, SourceType);
            var targetFile = (from p in ls
                             where p.Id == ReturnBy
                             select p).ToArray();
            if (targetFile.Count() > 0)
                return targetFile[0].Name;
            return string.Empty;
        }

        /// <summary>
        /// Rebuilds the condition text as it would be entered, in either state.
        /// </summary>
        public string GetCondition(AxCell cell)
        {
            if (IsTemporary)
                return _strCondition;

            FunFilterInfo condition = _funFilterList[0];
            IEnumerable<FunParameterInfo> paras = _funParameterList.Where(p => p.Id == condition.ParamId);
            if (paras.Count() == 1)
            {
                foreach (FunParameterInfo p in paras)
                {
                    // Literal parameters are returned exactly as stored.
                    if (2 == p.ParamType)
                        return p.ParamValue;
                    else if (0 == p.ParamType)
                    {
                        int col = 0;
                        int row = 0;
                        int sheet = 0;
                        // Cell parameters use the variable's current position, so a moved cell
                        // shows its new address, while the absolute flags come from the stored
                        // text after its leading '='. For example, stored "=$B3" with the variable
                        // moved down gives a reference with the absolute column and the new row.
                        if (cell.GetCellVar(p.Name, ref col, ref row, ref sheet))
                        {
                            int colpre = 0;
                            int rowpre = 0;
                            bool bAbsoluteCol = false;
                            bool bAbsoluteRow = false;
                            PickerHelp.S_Instance.RefStrToColRow(p.ParamValue.Remove(0, 1), out colpre, out rowpre, out bAbsoluteCol, out bAbsoluteRow);
                            return "=" + PickerHelp.S_Instance.ColRowToRefStr(col, row, bAbsoluteCol, bAbsoluteRow);
                        }
                        else
                            return string.Empty;
                    }
                    break;
                }//foreach
            }

            // Also returns empty when the link does not match exactly one parameter, or when the
            // parameter type is neither 0 nor 2.
            return string.Empty;
        }

        public int ConditionCount
        {
            get {
                // The temporary state reports one condition even when none is set; Temp2Instance
                // checks the real count after converting.
                if (IsTemporary)
                    return 1;
                return _funFilterList.Count;
            }
        }

        public Guid SourceId
        {
            get {
                if (IsTemporary)
                    return _sourceid;
                else
                    return _userFun.SourceId;
            }
        }

        public short SourceType
        {
            get {
                if (IsTemporary)
                    return _source;
                else
                    return _userFun.Source;
            }
        }

        /// <summary>
        /// This overload and the next store one half of the condition and reuse the other half
        /// already held.
        /// </summary>
        public void AddCondition(AxCell cell, string strCondition)
        {
            _strCondition = strCondition;
            AddCondition(cell, _conditionId, _strCondition);
        }

        public void AddCondition(AxCell cell, Guid conditionId)
        {
            _conditionId = conditionId;
            AddCondition(cell, _conditionId, _strCondition);
        }

        public void AddCondition(AxCell cell, Guid conditionId, string strCondition)
        {
            // Temporary: only remembers both halves.
            if (IsTemporary)
            {
                _strCondition = strCondition;
                _conditionId = conditionId;
                return;
            }
            // Instance: both halves are required. Each accepted call appends a new filter with
            // operator 0, while SetCondition only ever updates filter [0].
            if (conditionId == Guid.Empty || string.IsNullOrEmpty(strCondition))
                return;
            FunFilterInfo condition = new FunFilterInfo();
            condition.Id = Guid.NewGuid();
            condition.Operate = 0;
            condition.FunId = _userFun.Id;
            condition.Fieldid = conditionId;
            _funFilterList.Add(condition);
            SetCondition(cell, strCondition);
        }

        public void SetCellFun2(AxCell cell, int col, int row)
        {
            // Temporary: only remembers the position, which CheckTemp2Instance and Temp2Instance
            // use later.
            if (IsTemporary)
            {
                _col = col;
                _row = row;
                return;
            }
            // The definition lists one typed slot per parameter in list order. The call passes
            // literals in double quotes and cell parameters as references at their variable's
            // current position.
            string cellfunDef = "'函数2' any " + _userFun.Name + "(";
            string cellfunCall = _userFun.Name + "(";
            foreach (FunParameterInfo para in _funParameterList)
            {
                if (2 == para.ParamType)
                {
                    cellfunDef += "any ,";
                    cellfunCall += "\"" + para.ParamValue + "\",";
                }
                else if (0 == para.ParamType)
                {
                    cellfunDef += "cell ,";
                    int paraCol = 0;
                    int paraRow = 0;
                    int paraSheet = 0;
                    if (cell.GetCellVar(para.Name, ref paraCol, ref paraRow, ref paraSheet))
                    {
                        int pcol = 0;
                        int prow = 0;
                        bool bAbsoluteCol = false;
                        bool bAbsoluteRow = false;
                        PickerHelp.S_Instance.RefStrToColRow(para.ParamValue.Remove(0, 1), out pcol, out prow, out bAbsoluteCol, out bAbsoluteRow);
                        cellfunCall += PickerHelp.S_Instance.ColRowToRefStr(paraCol, paraRow, bAbsoluteCol, bAbsoluteRow) + ",";
                    }
                }
            }
            // Example: for a function named N with a literal "abc" then a cell parameter, the
            // definition ends as '函数2' any N(any ,cell ) and the call as N("abc",ref). With no
            // parameters both end in "()", because TrimEnd strips only commas.
            cellfunDef = cellfunDef.TrimEnd(new char[] { ',' });
            cellfunCall = cellfunCall.TrimEnd(new char[] { ',' });
            cellfunDef += ")";
            cellfunCall += ")";
            // The old definition is deleted before defining again, so a repeated call redefines
            // the same name after a condition change.
            cell.DelUserFunction(_userFun.Name);
            {
                int result = cell.DefineFunctions(cellfunDef);
                // The control's result codes are only written to the console and are not checked.
                Console.WriteLine(string.Format("定义公式成功？结果{0}", result.ToString()));
                result = cell.SetSecondFormula(col, row, 0, cellfunCall);
                Console.WriteLine(string.Format("设置公式成功？结果{0}", result.ToString()));
            }
        }

        /// <summary>
        /// Load constructor: rebuilds the instance state from the server. Single throws unless
        /// exactly one parameter is marked as the return, and every other parameter becomes a
        /// condition parameter.
        /// </summary>
        public UserDefineFun2(UserFunctionsInfo userfun)
        {
            _id = userfun.Id;
            _userFun = userfun;
            _funParameterList = new List<FunParameterInfo>();
            var paras = ServerHelper.Instance.BillServer.GetFunParamList(_userFun.Id);
            _funReturn = (from p in paras
                          where p.IsReturn == 1
                          select p).Single();
            IEnumerable<FunParameterInfo> cons = from p in paras
                                                 where p.IsReturn == 0
                                                 select p;
            foreach (FunParameterInfo p in cons)
            {
                _funParameterList.Add(p);
            }
            _funFilterList = ServerHelper.Instance.BillServer.GetFunFilterList(_userFun.Id);
            _strCellVar = _defineCellVarName();
        }

        public UserFunctionsInfo FunInfo
        {
            get
            {
                return _userFun;
            }
        }


        /// <summary>
        /// Appends into the caller's list and returns that same list, so several functions can
        /// collect into one list.
        /// </summary>
        public List<FunFilterInfo> GetFilters(List<FunFilterInfo> ls)
        {
            foreach (FunFilterInfo info in _funFilterList)
            {
                ls.Add(info);
            }
            return ls;
        }

        public List<FunParameterInfo> GetParams(List<FunParameterInfo> ps)
        {
            // The return parameter goes first, then the condition parameters in list order.
            ps.Add(_funReturn);
            foreach (FunParameterInfo info in _funParameterList)
            {
                ps.Add(info);
            }
            return ps;
        }

        public override Guid Id
        {
            get
            {
                // A temporary object has no server record yet, so it reports the local _id.
                if (IsTemporary)
                    return _id;
                return _userFun.Id;
            }
        }

        /// <summary>
        /// The "Fun_" prefix matches the one SetCondition passes to FindVar, which lets later
        /// conditions reuse variables made here.
        /// </summary>
        public static string ParamCellVar()
        {
            return "Fun_" + Guid.NewGuid().ToString();
        }

        public override void UpdateColRow(CellWrap cellwrap)
        {
            // Refreshes the non-serialized position by looking up CellVar on the control and
            // copying its column and row into _col and _row.
            int tcol = int.MinValue;
            int trow = int.MinValue;
            int tsheet = int.MinValue;
            cellwrap.CellControl.GetCellVar(CellVar, ref tcol, ref trow, ref tsheet);
            _col = tcol;
            _row = trow;
        }
    }
}
