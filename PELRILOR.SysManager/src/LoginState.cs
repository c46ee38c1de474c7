/*
 * Carries the outcome of a login: success flag, message, activation and licence-limit flags. It
 * can be serialized either through [Serializable] or as a data contract. It converts implicitly to
 * bool and explicitly from bool. Equality and hashing use only Enable and Message, so IsActived
 * and IsFull never affect whether two states are equal.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.SysManager
{
    /// <summary>
    /// 登录状态
    /// </summary>
    [Serializable]
    [DataContract]
    public class LoginState
    {
        private bool _Enable;

        /// <summary>
        /// true:成功 false:失败-
        /// </summary>
        [DataMember]
        public bool Enable
        {
            get { return _Enable; }
            set { _Enable = value; }
        }

        /// <summary>
        /// Starts as an empty string, so ToString and GetHashCode work on a fresh instance.
        /// </summary>
        private string _Message = "";

        /// <summary>
        /// 登录提示信息
        /// </summary>
        [DataMember]
        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }
        /// <summary>
        /// 是否激活
        /// </summary>
        [DataMember]
        public bool IsActived { get; internal set; }
        /// <summary>
        /// 授权是否到上限
        /// </summary>
        [DataMember]
        public bool IsFull { get; internal set; }

        /// <summary>
        /// Lets a LoginState be used directly in a condition. A null reference throws
        /// NullReferenceException here.
        /// </summary>
        public static implicit operator bool(LoginState value)
        {
            return value.Enable;
        }

        /// <summary>
        /// The resulting state has an empty message, and IsActived and IsFull are false.
        /// </summary>
        public static explicit operator LoginState(bool value)
        { 
            return new LoginState()
            {
                Enable =value,
                Message =""
            };
        }

        public override string ToString()
        {
            // The parts are joined with no separators, and the bools print as True or False.
            return "登陆结果:" + Enable + "登陆提示：" + Message + "激活状态:"+IsActived;
        }

        /// <summary>
        /// The exact-type check means a derived instance never equals a base instance, even with
        /// the same fields.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(this, obj))
                return true;
            if (obj == null || obj.GetType() != this.GetType())
                return false;
            LoginState p = (LoginState)obj;
            return p._Enable == this._Enable && p._Message == this._Message;
        }

        public override int GetHashCode()
        {
            // Because false.GetHashCode() is 0, every disabled state hashes to 0. An enabled state
            // hashes to 1539 (57 × 27) times the message hash, wrapping on overflow in an
            // unchecked context.
            int hash = 57;
            hash = hash * 27 * _Enable.GetHashCode() * _Message.GetHashCode();
            return hash;
        }
    }
}
