/*
 * Serializable deadline definition for an activity. Type chooses which fields apply: no limit, an
 * absolute DateTime, a relative length of RelativeTime in RelativeUnit, or a relative point. A
 * relative point is built from a zone size and unit, a start index inside the zone and a time of
 * day. Reminder settings live in a Remind object created with each instance, and HasRemind says
 * whether they apply. No deadline is computed here.
 */
using System;
using PELRILOR.Common;
using PELRILOR.SysManager;
using System.Runtime.Serialization;

namespace PELRILOR.Workflows
{
    /// <summary>
    /// 时限类型
    /// </summary>
    [Serializable]
    public class TimeLimit
    {
        /// <summary>
        /// Explicit numbers fix each member's value; a new TimeLimit has Type None because 0 is the
        /// default of the field.
        /// </summary>
        [DataContract]
        public enum LimitType { 
            /// <summary>
            /// 没有时限
            /// </summary>
            [EnumMemberAttribute()]
            None=0,
            /// <summary>
            /// 绝对时限（特定的时间）
            /// </summary>
            [EnumMemberAttribute()]
            Absolute = 1,
            /// <summary>
            /// 时限段（期限：10天）
            /// </summary>
            [EnumMemberAttribute()]
            RelativeLength = 2,
            /// <summary>
            /// 时限点（距某某时间多久）
            /// </summary>
            [EnumMemberAttribute()]
            RelativePoint = 3
        }
        int _relativeTime;
        /// <summary>
        /// _absoluteTime starts as DateTime.MinValue until an absolute time is assigned.
        /// </summary>
        DateTime _absoluteTime;
        bool hasRemind;
        public bool IsRuntimeAssign { get; set; }

        /// <summary>
        /// 相对时限区
        /// </summary>
        TimeUnit _relativeUnit;

        /// <summary>
        /// 区级
        /// </summary>
        int _Zone;

        /// <summary>
        /// 区时间单元
        /// </summary>
        TimeUnit _ZoneUnit;

        /// <summary>
        /// 区索引
        /// </summary>
        int _Zindex;

        /// <summary>
        /// 当天时间
        /// </summary>
        TimeSpan _Ztime;

        Remind _remind;

        LimitType _type;

        /// <summary>
        /// Remind is created here, so it is non-null on a new instance even while HasRemind is
        /// false; the setter can still replace it with null.
        /// </summary>
        public TimeLimit()
        {
            _remind = new Remind();
        }

        /// <summary>
        /// RelativeTime is paired with RelativeUnit for a relative length; for example, 10 with a
        /// unit of days expresses the ten-day term described for RelativeLength.
        /// </summary>
        public int RelativeTime
        {
            get
            {
                return _relativeTime;
            }
            set
            {
                _relativeTime = value;
            }
        }

        /// <summary>
        /// 相对时限单位
        /// </summary>
        public TimeUnit RelativeUnit
        {
            get
            {
                return _relativeUnit;
            }
            set
            {
                _relativeUnit = value;
            }
        }

        /// <summary>
        /// 绝对时限时间
        /// </summary>
        public DateTime AbsoluteTime
        {
            get
            {
                return _absoluteTime;
            }
            set
            {
                _absoluteTime = value;
            }
        }

        /// <summary>
        /// 相对区
        /// </summary>
        public int RelativeZone
        {
            get
            {
                return _Zone;
            }
            set
            {
                _Zone=value; 
            }
        }

        /// <summary>
        /// 相对区时间单位
        /// </summary>
        public TimeUnit RelativeZoneUnit
        {
            get
            {
                return _ZoneUnit;
            }
            set 
            {
                _ZoneUnit = value;
            }
        }

        /// <summary>
        /// 区时段开始索引
        /// 对于周的相对区指定的是星期几；对于月的相对区指定的是，几日；
        /// </summary>
        public int ZoneIndex {
            get {
                return _Zindex;
            }
            set { 
                _Zindex=value; 
            }
        }

        /// <summary>
        /// 相对区时间默认为0，如果该值有值（如18:00～21:00,20:30...21:20）表示根据Zone得到的区时间加上该值 
        /// </summary>
        public TimeSpan ZoneDayTime { 
            get{ 
                return _Ztime;
            }
            set {
                _Ztime=value; 
            }
        }

        /// <summary>
        /// 是否设置提醒
        /// </summary>
        public bool HasRemind { 
            get { 
                return hasRemind; 
            }
            set {
                hasRemind = value; 
            }
        }

        /// <summary>
        /// 提醒设置
        /// </summary>
        public Remind Remind {
            get { 
                return _remind; 
            }
            set { _remind = value; }
        }

        /// <summary>
        /// 时限类型
        /// </summary>
        public LimitType Type {
            get { return _type; }
            set { _type = value; }
        }
    }
}
