/*
 * Serializable holder for one kind of rights information. The constructor used decides Type and
 * fills only its matching field, so the other fields stay null. Type therefore tells which one of
 * ROI, ARI, DRI or XXX carries a value.
 */
using System;
using System.Collections.Generic;

namespace ECellDesigner
{
    [Serializable]
    public class DBExchangeRightInfo
    {
        /// <summary>
        /// Each constructor sets one member, in declaration order.
        /// </summary>
        public enum DBType
        {
            没设置权限,
            设置简单权限,
            高级权限,
            表单的简单权限需要为后台补充的内容
        }
        /// <summary>
        /// Filled only by the constructor that takes a RightState and a string; otherwise null.
        /// </summary>
        private List<string> _xxxlist;
        private string _roi;
        private PELRILOR.SysManager.AsssignRightInfo _ari;
        private PELRILOR.SysManager.Model.DataRestrictInfo _dri;
        private DBType _type;
        public DBExchangeRightInfo( string roi )
        {
            _type = DBType.没设置权限;
            _roi = roi;
        }
        public DBExchangeRightInfo( PELRILOR.SysManager.AsssignRightInfo ari )
        {
            _type = DBType.设置简单权限;
            _ari = ari;
        }
        public DBExchangeRightInfo( PELRILOR.SysManager.Model.DataRestrictInfo dri )
        {
            _type = DBType.高级权限;
            _dri = dri;
        }
        /// <summary>
        /// Stores ss as the only entry of a new list, which XXX returns.
        /// </summary>
        public DBExchangeRightInfo( PELRILOR.SysManager.RightState Open,string ss)
        {
            _type = DBType.表单的简单权限需要为后台补充的内容;
            _xxxlist = new List<string>();
            _xxxlist.Add(ss);
        }
        public List<string> XXX
        {
            get { return _xxxlist; }
        }
        public string ROI
        {
            get { return _roi; }
        }

        public PELRILOR.SysManager.AsssignRightInfo ARI
        {
            get
            {
                return _ari;
            }
        }

        public PELRILOR.SysManager.Model.DataRestrictInfo DRI
        {
            get
            {
                return _dri;
            }
        }

        public DBType Type
        {
            get
            {
                return _type;
            }
        }
    }
}
