/*
 * Implements the WCF person contract by passing each call to one IPerson object obtained from the
 * system factory when the service is constructed. Queries about a given person first set that
 * person as the IPerson's current instance and then read a related property, so the result always
 * depends on that assignment made just before. Post assignment methods use the same pattern and
 * then write the post collection back with a single Update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.Common;
using PELRILOR.Factory;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using PELRILOR.BusinessPackage;
using PELRILOR.Model;

namespace MelveTor
{
    public class PersonService : IPersonService
    {
        /// <summary>
        /// Created once per service instance and shared by every method; CurrentInstanceInfo on it
        /// acts as the selected-person state for the query and post methods.
        /// </summary>
        private IPerson _person;
        public PersonService()
        {
            // The cast fails with InvalidCastException unless SystemFactory.Instance is a
            // SysFactory, so construction depends on that factory type.
            _person = ((SysFactory)SystemFactory.Instance).CreatPerson();
        }
        #region IDoubleEdit<PersonInfo> 成员

        /// <summary>
        /// The single-item overloads are members of this class only and do not appear in
        /// IPersonService, so they are not service operations.
        /// </summary>
        public void Save(PersonInfo item)
        {
            _person.Save(item);
        }

        public void Save(IEnumerable<PersonInfo> data)
        {
            _person.Save(data);
        }

        public void Add(PersonInfo item)
        {
            _person.Add(item);
        }

        public void Add(IEnumerable<PersonInfo> data)
        {
            _person.Add(data);
        }

        public void Update(PersonInfo item)
        {
            _person.Update(item);
        }

        public void Update(IEnumerable<PersonInfo> data)
        {
            _person.Update(data);
        }

        public void Remove(PersonInfo item)
        {
            _person.Remove(item);
        }

        public void Remove(IEnumerable<PersonInfo> data)
        {
            _person.Remove(data);
        }
        #endregion IDoubleEdit<PersonInfo> 成员
        #region IDbQuery<PersonInfo,Guid> 成员

        public PersonInfo getUserById(Guid id)
        {
            // Returns whatever getInstance yields for the id; nothing here handles an unknown id.
            return _person.getInstance(id);
        }

        public IList<PersonInfo> getAllUser()
        {
            return _person.GetAll();
        }

        public IList<PostInfo> getUserPosts(PersonInfo person)
        {
            // This assignment must come before reading PostCollection, or the posts of whichever
            // person was selected last would be returned.
            _person.CurrentInstanceInfo = person;
            // ToList copies the collection into a new list, so callers do not receive the live
            // collection.
            return _person.PostCollection.ToList<PostInfo>();
        }
        public OrganizationInfo getUserPrimOrganization(PersonInfo person)
        {
            _person.CurrentInstanceInfo = person;
            return _person.PrimOrganization;
        }
        public IList<OrganizationInfo> getUserPostOrganization(PersonInfo person)
        {
            _person.CurrentInstanceInfo = person;
            return _person.PostOrganization;
        }
        public IList<GroupInfo> getUserBelongGroup(PersonInfo person)
        {
            _person.CurrentInstanceInfo = person;
            return _person.BelongGroup.ToList<GroupInfo>();
        }
        /// <summary>
        /// Login has no entry in IPersonService, so it can be called only directly on this class.
        /// </summary>
        public PersonInfo Login(string loginId,string passwd)
        {
            return _person.Login(loginId, passwd);
        }
        #endregion IDbQuery<PersonInfo,Guid> 成员

        public void AddUserPost(PersonInfo person, PostInfo post)
        {
            _person.CurrentInstanceInfo=person;
            // Update runs only when the post is missing, so assigning an already assigned post
            // writes nothing.
            if (!_person.PostCollection.Contains(post))
            {
                _person.PostCollection.Add(post);
                _person.PostCollection.Update();
            }
        }
        public void AddUserPosts(PersonInfo person, IEnumerable<PostInfo> data)
        {
            _person.CurrentInstanceInfo=person;
            // Example: if the person already has B and data is [B, C], Contains skips B and only C
            // is added before the single Update; a null data throws at the foreach before any
            // change.
            foreach (PostInfo g in data)
            {
                if (!_person.PostCollection.Contains(g))
                {
                    _person.PostCollection.Add(g);
                }
            }
            // Update runs once after the loop, even when no post was added, including for an empty
            // data.
            _person.PostCollection.Update();
        }
        public void RemoveUserPost(PersonInfo person, PostInfo post)
        {
            _person.CurrentInstanceInfo = person;
            // Removing a post the person does not hold does nothing and skips Update.
            if (_person.PostCollection.Contains(post))
            {
                _person.PostCollection.Remove(post);
                _person.PostCollection.Update();
            }
        }
        public void RemoveUserPosts(PersonInfo person, IEnumerable<PostInfo> data)
        {
            _person.CurrentInstanceInfo = person;
            foreach (PostInfo g in data)
            {
                // Posts in data that the person does not hold are skipped, and the one Update
                // below still runs.
                if (_person.PostCollection.Contains(g))
                {
                    _person.PostCollection.Remove(g);
                }
            }
            _person.PostCollection.Update();
        }
        public bool hasLoginId(string loginId)
        {
            // Passes the login id straight to IPerson; no trimming or case folding is applied
            // here.
            return _person.hasLoginId(loginId);
        }
    }
}
