/*
 * Declares a WCF contract that links menus to owners and groups by Guid, with the owner type as a
 * plain int, and supports removing owners or groups and querying groups, a group's owners and an
 * owner's type.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace MelveTor
{
    [ServiceContract]
    public interface IMenuTree
    {
        [OperationContract]
        void AddMenuTree(System.Guid MenuFlag, int OwnerType, Guid MenuInfo);
        [OperationContract]
        void RemoveOwner(Guid OwnerID);
        [OperationContract]
        void RemoveGroup(Guid GroupID);
        [OperationContract]
        List<Guid> GetGroups();
        [OperationContract]
        List<Guid> GetOwnerByGroupID(Guid GroupID);
        [OperationContract]
        int GetOwnerTypeByID(Guid OwnerID);
    }
}
