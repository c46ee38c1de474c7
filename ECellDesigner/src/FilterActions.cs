/*
 * Filter conditions pair a relational operator with zero to two string parameters and copy
 * themselves to and from stored ReferFilterInfo and ReportFilterInfo records. ParamCount fixes how
 * many parameters each operator needs. Save writes only when the collected Params match that
 * count, while Load appends whatever non-empty values the record holds without checking it. Typed
 * subclasses set a kind code for string, date or number and add overloads that format values into
 * parameters.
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
    public class FilterCondition
    {
        protected OpSignType _op;
        /// <summary>
        /// Kind code: 0 string, 1 date, 2 number; it stays -1 when built through the base
        /// constructors, so all three Is tests return false.
        /// </summary>
        protected int _type = -1;

        private List<ConditionParam> _params = new List<ConditionParam>();

        /// <summary>
        /// Shared instance holding OpSignType.Empty; reading its ParamCount throws.
        /// </summary>
        public static FilterCondition S_Empty = new FilterCondition();

        private FilterCondition()
        {
            _op = OpSignType.Empty;
        }

        public FilterCondition(OpSignType op)
        {
            this._op = op;
        }

        public OpSignType Op
        {
            get { return _op; }
            set { _op = value; }
        }

        public bool IsString()
        {
            return _type == 0;
        }

        public bool IsDate()
        {
            return _type == 1;
        }

        public bool IsDigital()
        {
            return _type == 2;
        }


        /// <summary>
        /// The operators listed map to 1, 2 or 0 parameters; any other value, OpSignType.Empty
        /// included, reaches the throw, so both Save overloads throw for such an operator too.
        /// </summary>
        public int ParamCount
        {
            get 
            {
                switch (_op)
                { 
                    case OpSignType.Day:
                    case OpSignType.Month:
                    case OpSignType.Year:
                    case OpSignType.WeekDay:
                    case OpSignType.IntervalHour:
                    case OpSignType.IntervalMinute:
                    case OpSignType.IntervalSecond:
                    case OpSignType.IntervalDays:
                    case OpSignType.等于:
                    case OpSignType.不等于:
                    case OpSignType.大于:
                    case OpSignType.大于或等于:
                    case OpSignType.小于:
                    case OpSignType.小于或等于:
                        return 1;
                    case OpSignType.IntervalMonth:
                    case OpSignType.IntervalYears:
                        return 2;
                    case OpSignType.空值:
                    case OpSignType.非空值:
                    case OpSignType.空字符:
                    case OpSignType.非空字符:
                    case OpSignType.今天:
                    case OpSignType.明天:
                    case OpSignType.本周:
                    case OpSignType.本月:
                    case OpSignType.InRecentWeek:
                    case OpSignType.InRecentMonth:
                    case OpSignType.InRecentQuarter:
                    case OpSignType.InRecentYear:
                    case OpSignType.昨天:
                    case OpSignType.BeforeYesterday:
                    case OpSignType.上周:
                    case OpSignType.上月:
                    case OpSignType.InThisWeek:
                    case OpSignType.InThisMonth:
                    case OpSignType.InThisQuarter:
                    case OpSignType.InThisYear:
                    case OpSignType.InLastWeek:
                    case OpSignType.InLastMonth:
                    case OpSignType.InLastQuarter:
                    case OpSignType.InLastYear:
                    case OpSignType.上季度:
                    case OpSignType.去年:
                    case OpSignType.本季度:
                    case OpSignType.今年:
                    case OpSignType.Yearly:
                    case OpSignType.Quarterly:
                    case OpSignType.Monthly:
                    case OpSignType.Weekly:
                    case OpSignType.Daily:
                        return 0;
                }
                throw new Exception("未知的关系操作符!");
            }
        }

        public List<ConditionParam> Params
        {
            get { return _params; }
        }

        /// <summary>
        /// The type code is stored as given and is later written to V1Type or V2Type by Save.
        /// </summary>
        public void AddParam(string ss, short type)
        {
            Params.Add(new ConditionParam(ss, type));
        }

        public void Save(ReferFilterInfo referFilter)
        {
                // A mismatch leaves the record untouched: for example, 等于 with no parameters
                // returns silently rather than clearing the stored values.
                if (ParamCount != this.Params.Count)
                {
                    return;
                }
                // Both values are cleared first so a one-parameter operator doesn't leave an old
                // Value2 behind; the type fields are not reset, so with zero parameters V1Type and
                // V2Type keep whatever they held.
                referFilter.Value1 = string.Empty;
                referFilter.Value2 = string.Empty;
                referFilter.Operate = (Int16)Op;

                switch (this.Params.Count)
                {
                    case 1:
                        referFilter.Value1 = Params[0].Value;
                        referFilter.V1Type = Params[0].Type;
                        break;
                    case 2:
                        referFilter.Value1 = Params[0].Value;
                        referFilter.V1Type = Params[0].Type;
                        referFilter.Value2 = Params[1].Value;
                        referFilter.V2Type = Params[1].Type;
                        break;
                }
        }

        /// <summary>
        /// Parameters are appended to the existing list without clearing it, so loading twice into
        /// one condition doubles them; use a fresh instance.
        /// </summary>
        public void Load(ReferFilterInfo referFilter)
        {
            Op = (OpSignType)referFilter.Operate;

            if (!String.IsNullOrEmpty(referFilter.Value1))
            {
                Params.Add(new ConditionParam(referFilter.Value1, referFilter.V1Type));
                // Value2 is read only when Value1 is non-empty, so a record with just Value2 set
                // loads no parameters at all.
                if (!string.IsNullOrEmpty(referFilter.Value2))
                {
                    Params.Add(new ConditionParam(referFilter.Value2, referFilter.V2Type));
                }
            }
        }


        /// <summary>
        /// Mirrors the ReferFilterInfo overload, but the operator goes to OperSign instead of
        /// Operate.
        /// </summary>
        public void Save(ReportFilterInfo report)
        {
            if (ParamCount != this.Params.Count)
            {
                return;
            }
            report.Value1 = string.Empty;
            report.Value2 = string.Empty;
            report.OperSign = (Int16)Op;

            switch (this.Params.Count)
            {
                case 1:
                    report.Value1 = Params[0].Value;
                    report.V1Type = Params[0].Type;
                    break;
                case 2:
                    report.Value1 = Params[0].Value;
                    report.V1Type = Params[0].Type;

                    report.Value2 = Params[1].Value;
                    report.V2Type = Params[1].Type;
                    break;
            }
        }

        public void Load(ReportFilterInfo report)
        {
            Op = (OpSignType)report.OperSign;

            // Same nesting rule as the other Load: an empty Value1 means no parameters are added,
            // whatever Value2 holds.
            if (!String.IsNullOrEmpty(report.Value1))
            {
                Params.Add(new ConditionParam(report.Value1, report.V1Type));
                if (!string.IsNullOrEmpty(report.Value2))
                {
                    Params.Add(new ConditionParam(report.Value2, report.V2Type));
                }
            }
        }
     }

    /// <summary>
    /// One parameter's text and its type code; SetValue is the only way to change them after
    /// construction.
    /// </summary>
    public class ConditionParam
    {
        private string _value;

        private short _type;
        public ConditionParam(string ss, short type)
        {
            SetValue(ss, type);
        }

        private ConditionParam() { }

        public short Type
        {
            get { return _type; }
        }

        public string Value
        {
            get { return _value; }
        }
        public void SetValue(string ss, short type)
        {
            _value = ss;
            _type = type;
        }
    }

    public class BrDateCondition : FilterCondition
    {
        public BrDateCondition(OpSignType op) : base(op)
        {
            // Marks the condition as a date so IsDate returns true.
            _type = 1;
        }

        public void AddParam(DateTime dt)
        {
            // Formats with DateTime.ToString() under the current culture and tags the parameter
            // with type code 0, not the condition's kind code.
            Params.Add(new ConditionParam(dt.ToString(), 0));
        }
    }
    public class BrStringCondition : FilterCondition
    {
        public BrStringCondition(OpSignType op) : base(op)
        {
            // Marks the condition as a string so IsString returns true; values are added through
            // the base AddParam.
            _type = 0;
        }
    }

    public class BrDoubleCondition : FilterCondition
    {
        public BrDoubleCondition(OpSignType op) : base(op)
        {
            _type = 2;
        }

        public void AddParam(double dt)
        {
            // Formats with double.ToString() under the current culture; the parameter type code is
            // 0 here as well.
            Params.Add(new ConditionParam(dt.ToString(), 0));
        }
    }
}
