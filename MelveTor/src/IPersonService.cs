/*
 * Declares the WCF contract for persons: batch edits, lookup by id, listing all persons, reading a
 * person's posts, primary organization, post organizations and groups, assigning or unassigning
 * posts, and checking whether a login id exists. PersonService implements it on top of an IPerson
 * instance.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using PELRILOR.Model;
using PELRILOR.SysManager.Model;

namespace MelveTor
{
    [ServiceContract]
    public interface IPersonService
    {
        [OperationContract(Name="SavePersons")]
        void Save(IEnumerable<PersonInfo> data);
        [OperationContract(Name="AddPersons")]
        void Add(IEnumerable<PersonInfo> data);
        [OperationContract(Name="UpdatePersons")]
        void Update(IEnumerable<PersonInfo> data);
        [OperationContract(Name="RemovePersons")]
        void Remove(IEnumerable<PersonInfo> data);
        [OperationContract]
        PersonInfo getUserById(Guid id);
        [OperationContract]
        IList<PersonInfo> getAllUser();
        /// <summary>
        /// These four queries take the whole PersonInfo, which the implementation sets as the
        /// current person before reading the related records.
        /// </summary>
        [OperationContract]
        IList<PostInfo> getUserPosts(PersonInfo person);
        [OperationContract]
        OrganizationInfo getUserPrimOrganization(PersonInfo person);
        [OperationContract]
        IList<OrganizationInfo> getUserPostOrganization(PersonInfo person);
        [OperationContract]
        IList<GroupInfo> getUserBelongGroup(PersonInfo person);
        [OperationContract]
        void AddUserPosts(PersonInfo person, IEnumerable<PostInfo> data);
        [OperationContract]
        void RemoveUserPosts(PersonInfo person, IEnumerable<PostInfo> data);
        /// <summary>
        /// Returns whether the given login id exists according to the IPerson implementation.
        /// </summary>
        [OperationContract]
        bool hasLoginId(string loginId);
    }
}
