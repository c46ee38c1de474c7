/*
 * The abstract base of runtime rights: each subclass turns itself into a list of database right
 * records for a given form.
 */
using System;
using System.Collections.Generic;
using PELRILOR.Model;

namespace ECellDesigner
{
    /// <summary>
    /// 运行时（填报、查看、报表、基础档案）权限的基类；保存时转换成数据库权限
    /// </summary>
    [Serializable]
    public abstract class RTRight
    {
        /// <summary>
        /// Protected so that subclasses can read it. As a field of a [Serializable] class, it
        /// travels with every binary copy.
        /// </summary>
        protected int _version = 1;

        /// <summary>
        /// 权限列表
        /// </summary>
        public abstract IList<DBExchangeRightInfo> ToDataRestrictInfo(FormListInfo fli);
    }
}
