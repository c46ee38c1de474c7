/*
 * Declares access to user functions: a current UserFunInfo, a same-form check by function name and
 * id, lookup by function id, and deletion by function id.
 */
using System;
using DrameTix;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;

namespace ECellDesigner
{
    public interface IUserFun
    {
        UserFunInfo UserFunInfo
        {
            get;
            set;
        }
        bool IsExistInSameForm( string funname , Guid id );
        UserFunInfo GetUserFunByFunID( Guid funid );
        void DelteByFunId( Guid funid );
    }
}
