/*
 * Serializable reminder settings: an amount with a TimeUnit for an advance reminder and,
 * separately, an amount with a TimeUnit for a delayed reminder. WithAlternate flags whether the
 * delayed reminder is wanted. The class only stores values and computes no times.
 */
using System;
using PELRILOR.SysManager;
using PELRILOR.Common.Exceptions;
using PELRILOR.Common;

namespace PELRILOR.Workflows
{
    /// <summary>
    /// 提前提醒及延时提醒
    /// </summary>
    [Serializable]
    public class Remind
    {
        /// <summary>
        /// IsRuntimeAssign is a plain flag, false unless set.
        /// </summary>
        public bool IsRuntimeAssign { get; set; }

        /// <summary>
        /// 提前
        /// </summary>
        int _forward;

        /// <summary>
        /// 延时提醒
        /// </summary>
        int _alternation;

        /// <summary>
        /// All fields start at zero or false, so a new Remind has a zero advance and no delayed
        /// reminder.
        /// </summary>
        bool _withAlternate;
        TimeUnit _ForwardUnit;
        TimeUnit _AlternationUnit;

        /// <summary>
        /// 提前时间
        /// </summary>
        public int Forward
        {
            get
            {
                return _forward;
            }
            set
            {
                _forward = value;
            }
        }

        /// <summary>
        /// 时间类型
        /// </summary>
        public TimeUnit ForwardUnit
        {
            get { return _ForwardUnit; }
            set { _ForwardUnit = value; }
        }

        /// <summary>
        /// 是否需要设置延时提醒
        /// </summary>
        public bool WithAlternate
        {
            get
            {
                return _withAlternate;
            }
            set
            {
                _withAlternate = value;
            }
        }

        /// <summary>
        /// 延时提醒
        /// </summary>
        public int Alternation 
        {
            get 
            { 
                return _alternation; 
            }
            set 
            {
                _alternation = value; 
            }
        }

        /// <summary>
        /// 延时时间单位
        /// </summary>
        public TimeUnit AlternationUnit
        {
            get { return _AlternationUnit; }
            set { _AlternationUnit = value; }
        }
    }
}
