/*
 * Declares the WCF contract for organizations: batch edits, lookup by OrganizationType and id, the
 * company record, tree roots and children, and the posts and persons attached to an organization.
 * Lookups that read one organization's posts, persons or children take the whole OrganizationInfo
 * instead of an id. AddOrgPersons and RemoveOrgPersons change which persons belong to a given
 * organization.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using PELRILOR.Model;
using PELRILOR.SysManager.Model;
using PELRILOR.SysManager;

namespace MelveTor
{
    /// <summary>
    /// Registers DepartementInfo, GroupInfo and CompanyInfo so the serializer can carry these
    /// concrete types where the operations declare other types, such as OrganizationInfo.
    /// </summary>
    [ServiceKnownType(typeof(DepartementInfo))]
    [ServiceKnownType(typeof(GroupInfo))]
    [ServiceKnownType(typeof(CompanyInfo))]
    [ServiceContract]
    public interface IOrganizationServer
    {
        [OperationContract(Name = "SaveOrganizations")]
        void Save(IEnumerable<OrganizationInfo> data);
        [OperationContract(Name = "AddOrganizations")]
        void Add(IEnumerable<OrganizationInfo> data);
        [OperationContract(Name = "UpdateOrganizations")]
        void Update(IEnumerable<OrganizationInfo> data);
        [OperationContract(Name = "RemoveOrganizations")]
        void Remove(IEnumerable<OrganizationInfo> data);
        /// <summary>
        /// Both the OrganizationType and the id are required; the type picks which kind of
        /// organization the id is looked up in.
        /// </summary>
        [OperationContract]
        OrganizationInfo getOrganizationById(OrganizationType type,Guid id);
        [OperationContract]
        IList<OrganizationInfo> getAllOrganization(OrganizationType type);
        [OperationContract]
        CompanyInfo getCompanyInfo();
        /// <summary>
        /// Each of these four queries has a plain and a "Belong" variant over the same
        /// OrganizationInfo argument.
        /// </summary>
        [OperationContract]
        IList<PostInfo> getOrganizationPosts(OrganizationInfo info);
        [OperationContract]
        IList<PostInfo> getBelongOrganizationPosts(OrganizationInfo info);
        [OperationContract]
        IList<PersonInfo> getOrganizationPersons(OrganizationInfo info);
        [OperationContract]
        IList<PersonInfo> getBelongOrganizationPersons(OrganizationInfo info);
        /// <summary>
        /// The parameterless form is exposed as CreateOrgRoot and the one taking an existing
        /// organization as CreateOneOrgRoot, since WCF cannot tell overloads apart by parameters.
        /// </summary>
        [OperationContract]
        OrganizationInfo CreateOrgRoot();
        [OperationContract(Name="CreateOneOrgRoot")]
        OrganizationInfo CreateOrgRoot(OrganizationInfo info);
        [OperationContract]
        IList<OrganizationInfo> getOrgChilds(OrganizationInfo info);
        [OperationContract]
        IList<OrganizationInfo> getOrgBelongChilds(OrganizationInfo info);
        [OperationContract]
        void AddOrgPersons(OrganizationInfo info, IEnumerable<PersonInfo> data);
        [OperationContract]
        void RemoveOrgPersons(OrganizationInfo info, IEnumerable<PersonInfo> data);
    }
}
