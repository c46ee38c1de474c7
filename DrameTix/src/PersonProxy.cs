/*
 * Wraps the server's person operations and keeps one current person whose related data is loaded
 * on demand. The current person comes from the constructor, the CurrentInstanceInfo setter or
 * getInstance; the last two go through Initialize, which drops every cached list when the person
 * changes, so the next read of PostCollection, PrimOrganization, PostOrganization or BelongGroup
 * asks the server again. The write methods send a List copy of their input and ignore null. The
 * right checks pass only rights and package or form identifiers, so their answers do not depend on
 * the current person.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using PELRILOR.Common;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;

namespace DrameTix
{
    /// <summary>
    /// 提供对人员的操作
    /// </summary>
    public class PersonProxy : IDoubleCommand<PersonInfo>, IDoubleSave<PersonInfo>,
        IDoubleEdit<PersonInfo>,IState<PersonInfo>,IDbQuery<PersonInfo,Guid>
    {
        /// <summary>
        /// Current person, null until set; every cached field below belongs to this person.
        /// </summary>
        PersonInfo _person;
        private Type _rightType;
        /// <summary>
        /// Caches filled on first read of the matching property; Initialize clears them together
        /// whenever the current person changes.
        /// </summary>
        private IEntryList<RightInfo> _useright;
        private IEntryList<PostInfo> _userpost;
        private OrganizationInfo _userprmorg;
        private IList<OrganizationInfo> _userpostOrganziation;  
        IList<GroupInfo> _belongGroup;
        SystemPlatReference.IClientProxy _client;

        /// <summary>
        /// 初始化类PersonProxy的实例
        /// </summary>
        /// <param name="client">代理管道</param>
        public PersonProxy(SystemPlatReference.IClientProxy client)
        {
            _client = client;
        }
        /// <summary>
        /// 初始化类PersonProxy的实例
        /// </summary>
        /// <param name="client">代理管道</param>
        /// <param name="person">人员</param>
        public PersonProxy(SystemPlatReference.IClientProxy client, PersonInfo person)
            : this(client)
        {
            // Set directly rather than through Initialize; at construction the caches are all
            // still null, so there is nothing to clear.
            _person = person;
        }
        private void Initialize(PersonInfo person)
        {
            // Uses PersonInfo's != comparison, so setting the same person again keeps the caches,
            // while a different person or null resets all five.
            if (_person != person)
            {                
                _useright = null;
                _userpost = null;
                _userprmorg = null;
                _belongGroup = null;
                _userpostOrganziation = null;
            }
            // Assigned after the check so that the comparison above still sees the old person.
            _person = person;
        }
        /// <summary>
        /// 设置或获取当前用户
        /// </summary>
        public PersonInfo CurrentInstanceInfo
        {
            get
            {
                return _person;
            }
            set
            {
                this.Initialize(value);
            }
        }

        /// <summary>
        /// 根据Guid获取人员
        /// </summary>
        /// <param name="Id">Guid类型的Id标识</param>
        /// <returns>返回获取的人员</returns>
        public PersonInfo getInstance(Guid Id)
        {
            // Initialize compares the fetched person with the current one and clears the cached
            // data when they differ.
            PersonInfo person = _client.SystemServer.getUserById(Id);
            this.Initialize(person);
            return _person;
        }
        /// <summary>
        /// 获取所有人员
        /// </summary>
        /// <returns>返回获取的所有人员</returns>
        public IList<PersonInfo> GetAll()
        {
            return _client.SystemServer.getAllUser();
        }
        /// <summary>
        /// 保存人员
        /// </summary>
        /// <param name="data">要保存的人员</param>
        public void Save(IEnumerable<PersonInfo> data)
        {
            // Null is ignored with no server call; an empty sequence still goes out as an empty
            // list.
            if (data != null)
                _client.SystemServer.SavePersons(data.ToList());
        }
        /// <summary>
        /// 添加人员
        /// </summary>
        /// <param name="data">要添加的人员</param>
        public void Add(IEnumerable<PersonInfo> data)
        {
            if (data != null)
                _client.SystemServer.AddPersons(data.ToList());
        }
        /// <summary>
        /// 修改人员
        /// </summary>
        /// <param name="data">要修改的人员</param>
        public void Update(IEnumerable<PersonInfo> data)
        {
            if (data != null)
                _client.SystemServer.UpdatePersons(data.ToList());
        }
        /// <summary>
        /// 删除人员
        /// </summary>
        /// <param name="data">要删除的人员</param>
        public void Remove(IEnumerable<PersonInfo> data)
        {
            if (data != null)
                _client.SystemServer.RemovePersons(data.ToList());
        }
        /// <summary>
        /// 获取人员一个岗位集合
        /// </summary>
        public IEntryList<PostInfo> PostCollection
        {
            get
            {
                // With no current person this returns null rather than an empty list and caches
                // nothing.
                if (_person == null)
                    return null;
                if (_userpost == null)
                {
                    // The edit proxy is bound to the person current at load time; after a person
                    // change Initialize clears this list, and the next read builds a new one for
                    // the new person.
                    _userpost = EntryList<PostInfo>.Parse(_client.SystemServer.getUserPosts(_person), new UserPostProxy(_client,_person),false);
                }
                return _userpost;
            }
            set
            {
                // Replaces the cached list as given, with no server call; assigning null makes the
                // next read reload it from the server.
                _userpost = value;
            }
        }
        /// <summary>
        /// 获取主单位信息
        /// </summary>
        public OrganizationInfo PrimOrganization
        {
            get
            {
                // Unlike PostCollection and BelongGroup there is no null check on _person here, so
                // the current value, null included, is passed to the server. A null reply is not
                // cached, so each later read asks again.
                if (_userprmorg == null)
                {
                  
                    _userprmorg = _client.SystemServer.getUserPrimOrganization(_person);
                }
                return _userprmorg;
            }
        }
        /// <summary>
        /// 获取岗位的单位
        /// </summary>
        public IList<OrganizationInfo> PostOrganization
        {
            get
            { 
                // Same pattern as PrimOrganization: the server is queried until it returns a
                // non-null list, which is then kept until the person changes.
                if(_userpostOrganziation==null)
                {
                     _userpostOrganziation = _client.SystemServer.getUserPostOrganization(_person);
                    
                }		
                return _userpostOrganziation;
            }
        }
        /// <summary>
        /// 获取人员一个组集合
        /// </summary>
        public IList<GroupInfo> BelongGroup
        {
            get
            {
                // Both conditions must hold to call the server; with no current person the getter
                // returns null and stores nothing.
                if (_belongGroup == null && _person!=null)
                {
                    _belongGroup = _client.SystemServer.getUserBelongGroup(_person);
                }
                return _belongGroup;
            }
        }
       /// <summary>
       /// 判断登录名是否已存在
       /// </summary>
        /// <param name="loginId">要判断的登录名</param>
        /// <returns>返回true或false,true为存在,false为不存在</returns>
        public bool hasLoginId(string loginId)
        {
            // Asks the server on every call; nothing is cached and the current person is not used.
            return _client.SystemServer.hasLoginId(loginId);
        }
        /// <summary>
        /// 判断登录人当前窗体是否有某个权限
        /// </summary>
        /// <param name="right">权限枚举</param>
        /// <returns>返回true或false,true为有,false为没有</returns>
        public bool hasRight(Rights right)
        {
            // The four single-right overloads are chosen by argument type: no scope, a package
            // Guid, a form string, or a RightInfo, each mapping to its own server call.
            return _client.SystemServer.hasBaseRight(right);
        }
        /// <summary>
        /// 判断登录人当前窗体是否有某些权限
        /// </summary>
        /// <param name="right">权限枚举集合</param>
        /// <returns>返回true或false的集合,true为有,false为没有</returns>
        public IList<bool> hasRights(params Rights[] right)
        {
            // ToList copies the params array for the server; passing an explicit null array throws
            // ArgumentNullException from ToList before any call, while calling with no rights
            // sends an empty list.
            return _client.SystemServer.hasBaseRights(right.ToList());
        }
        /// <summary>
        /// 判断登录人指定业务数据模块是否有某个权限
        /// </summary>
        /// <param name="packageId">业务数据模块Id</param>
        /// <param name="right">权限枚举</param>
        /// <returns>返回true或false,true为有,false为没有</returns>
        public bool hasRight(Guid packageId, Rights right)
        {
            return _client.SystemServer.hasPackageRight(packageId, right);
        }
        /// <summary>
        /// 判断登录人指定业务数据模块是否有某些权限
        /// </summary>
        /// <param name="packageId">业务数据模块Id</param>
        /// <param name="right">权限枚举集合</param>
        /// <returns>返回true或false的集合,true为有,false为没有</returns>
        public IList<bool> hasRights(Guid packageId, params Rights[] right)
        {
            return _client.SystemServer.hasPackageRights(packageId, right.ToList());
        }
        /// <summary>
        /// 判断登录人指定窗体是否有某个权限
        /// </summary>
        /// <param name="formId">指定窗体Id</param>
        /// <param name="right">权限枚举</param>
        /// <returns>返回true或false,true为有,false为没有</returns>
        public bool hasRight(string formId, Rights right)
        {
            return _client.SystemServer.hasFormRight(formId, right);
        }
        /// <summary>
        /// 判断登录人指定窗体是否有某些权限
        /// </summary>
        /// <param name="formId">指定窗体Id</param>
        /// <param name="rights">权限枚举集合</param>
        /// <returns>返回true或false的集合,true为有,false为没有</returns>
        public IList<bool> hasRights(string formId, params Rights[] rights)
        {
            return _client.SystemServer.hasFormRights(formId, rights.ToList());
        }
        /// <summary>
        /// 判断登录人是否有某个上公共权限
        /// </summary>
        /// <param name="right">公共权限</param>
        /// <returns>返回true或false,true为有,false为没有</returns>
        public bool hasRight(RightInfo right)
        {
            return _client.SystemServer.hasRight(right);
        }
        /// <summary>
        /// 判断登录人是否有上某些公共权限
        /// </summary>
        /// <param name="rights">公共权限集合</param>
        /// <returns>返回true或false的集合,true为有,false为没有</returns>
        public IList<bool> hasRights(params RightInfo[] rights)
        {
            return _client.SystemServer.hasRights(rights.ToList());
        }
    }
}
