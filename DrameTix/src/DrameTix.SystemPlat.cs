/*
 * These classes are client-side wrappers that pass post, membership, login, dictionary and
 * permission operations through to _client.SystemServer. PostProxy holds one current PostInfo and
 * lazily caches a post tree and a person list, dropping both when the current post changes. Its
 * tree builder is handed the proxy itself, so tree building can call back into the root and child
 * queries defined here. OrganizationUserProxy and UserPostProxy each bind one organization or
 * person and turn Add and Remove into membership calls on the server. SystemPlatProxy lazily
 * caches the current user's posts, organizations, groups, levels and maps until Refresh clears
 * them, while permission and dictionary calls are never cached.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.Common;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;

namespace DrameTix
{
    /// <summary>
    /// Serves both as the data source for post trees and as the command target for saving and
    /// editing posts; its cached views always belong to whichever post is current.
    /// </summary>
    public class PostProxy 
    :IDoubleCommand<PostInfo> , IDoubleSave<PostInfo> , IDoubleEdit<PostInfo>, IState<PostInfo>,
      IDbQuery<PostInfo,Guid>,ITreeCreator<PostInfo>
    {
        /// <summary>
        /// Current post; null until set through CurrentInstanceInfo or loaded by getInstance, and
        /// every change goes through initial so the caches below stay in step with it.
        /// </summary>
        PostInfo _postinfo;
        /// <summary>
        /// Created with this proxy for both constructor arguments; replacing it through SetBuilder
        /// does not clear an already cached _postMap.
        /// </summary>
        IComponentBuilder<PostInfo> _builder;
        /// <summary>
        /// Tree cached by PostMap and cleared by initial when the current post changes.
        /// </summary>
        IComponent<PostInfo> _postMap;


        /// <summary>
        /// People holding the current post, built on first read of PersonCollection and cleared by
        /// initial.
        /// </summary>
        IEntryList<PersonInfo> _persons;

        IClientProxy _client;

        public PostProxy(IClientProxy client)
        {
            _client = client;
            _builder = new DbComponentBuilder<PostInfo>(this, this);
        }
        public PostProxy(IClientProxy client, Guid id)
            : this(client)
        {
            // Loads the post from the server and makes it current through initial, so a post proxy
            // built from an id starts with fresh caches.
            this.getInstance(id);
        }

        #region IPost 成员

        public IComponent<PostInfo> PostMap
        {
            get 
            {
                // Built with the parameterless BuildTree, which uses the builder's default tree
                // rather than a tree rooted at _postinfo, and reused until initial sees a
                // different post.
                if (_postMap == null)
                {
                    _postMap = BuildTree();
                }
                return this._postMap;
            }
        }

        /// <summary>
        /// 获得人员的职位
        /// </summary>
        /// <param name="person"></param>
        /// <returns></returns>
        public IList<PostInfo> GetPersonPosts(PersonInfo person)
        {
            return _client.SystemServer.getUserPosts(person);
        }

        /// <summary>
        /// 获得同级职位
        /// </summary>
        /// <param name="levelid"></param>
        /// <returns></returns>
        public IList<PostInfo> GetSameLevelPost(Guid levelid)
        {
            return _client.SystemServer.GetSameLevelPost(levelid);
        }

        /// <summary>
        /// 获得最高级的职位
        /// </summary>
        /// <param name="posts"></param>
        /// <returns></returns>
        public IList<PostInfo> GetTopLevelPost(IList<PostInfo> posts)
        {
            // A null argument returns a new empty list without contacting the server; otherwise
            // the sequence is copied into a List for the service call.
            if (posts != null)
            {
                return _client.SystemServer.GetTopLevelPost(posts.ToList<PostInfo>());
            }
            return new List<PostInfo>();
        }

        public IEntryList<PersonInfo> PersonCollection
        {
            get 
            {
                if (_persons == null)
                {
                    // Without a current post there is nothing to query; null is returned and
                    // nothing is cached, so a read after a post is set will load the list.
                    if (_postinfo == null)
                    {
                        return null;
                    }
                    // The returned list is paired with a PostUserProxy bound to this client and
                    // the current post, so that proxy handles edits made through the list.
                    _persons = EntryList<PersonInfo>.Parse(_client.SystemServer.getPostPersons(_postinfo), new PostUserProxy(_client, _postinfo),false);
                }
                return _persons;
            }
        }

        /// <summary>
        /// If info differs from the current post by !=, both cached views are dropped so they are
        /// rebuilt for the new post; assigning the same post keeps them, and assigning null clears
        /// them when a post was set.
        /// </summary>
        private void initial(PostInfo info)
        {
            if (_postinfo != info)
            {
                this._postMap = null;
                this._persons = null;
            }
            _postinfo = info;
        }

        #endregion

        #region IPost 成员


        public PostInfo CurrentInstanceInfo
        {
            get
            {
                return _postinfo;
            }
            set
            {
                initial(value);
            }
        }

        #endregion

        #region IPost 成员


        public PostInfo getInstance(Guid Id)
        {
            // Whatever getPostById returns, null included, becomes the current post, and the same
            // value is returned.
            initial(_client.SystemServer.getPostById(Id));
            return _postinfo;
        }

        #endregion

        #region IDbQuery<PostInfo,Guid> 成员

        public IList<PostInfo> GetAll()
        {
            return _client.SystemServer.getAllPost();
        }

        #endregion

        #region ISave<PostInfo> 成员

        public void Save(IEnumerable<PostInfo> data)
        {
            if (data != null)
            {
                // A null sequence is ignored; otherwise it is copied into a List before being
                // sent. Add, Update and Remove below follow the same rule.
                _client.SystemServer.SavePosts(data.ToList<PostInfo>());
            }
        }

        #endregion

        #region ISave<PostInfo> 成员


        public void Add(IEnumerable<PostInfo> data)
        {
            if (data != null)
            {
                _client.SystemServer.AddPosts(data.ToList<PostInfo>());
            }
        }

        #endregion

        #region IEdit<PostInfo,Guid> 成员

        public void Update(IEnumerable<PostInfo> data)
        {
            if (data != null)
            {
                _client.SystemServer.UpdatePosts(data.ToList<PostInfo>());
            }
        }

        public void Remove(IEnumerable<PostInfo> data)
        {
            if (data != null)
            {
                _client.SystemServer.RemovePosts(data.ToList<PostInfo>());
            }
        }

        #endregion

        #region ITreeIterator<PostInfo> 成员
        
        /// <summary>
        /// Builds a fresh tree on every call; only the PostMap property caches its result.
        /// </summary>
        public IComponent<PostInfo> BuildTree()
        {
            return _builder.DefaultTree();
        }

        /// <summary>
        /// Same as BuildTree() but starts from the given post instead of the builder's default
        /// root.
        /// </summary>
        public IComponent<PostInfo> BuildTree(PostInfo root)
        {
            return _builder.DefaultTree(root);
        }

        /// <summary>
        /// Takes effect for later BuildTree calls only; a tree already cached in _postMap is kept
        /// until initial clears it.
        /// </summary>
        public void SetBuilder(IComponentBuilder<PostInfo> builder)
        {
            _builder = builder;
        }

        #endregion

        #region ITreeRoot<PostInfo> 成员

        public PostInfo CreateRoot()
        {
            return _client.SystemServer.CreatePostRoot();
        }

        public PostInfo GetRoot(PostInfo root)
        {
            return _client.SystemServer.CreateOnePostRoot(root);
        }

        #endregion

        #region ICreateTree<PostInfo> 成员

        public IList<PostInfo> GetChilds(PostInfo parent)
        {
            return _client.SystemServer.getPostChilds(parent);
        }

        #endregion

        /// <summary>
        /// Two proxies are equal when they have the same runtime type, an equal client and an equal
        /// current post; because _postinfo can change, equality between two instances can change
        /// over time.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (this == obj)
            {
                return true;
            }
            if (obj == null || obj.GetType() != this.GetType())
            {
                return false;
            }

            PostProxy post = (PostProxy)obj;
            return object.Equals(_client, post._client) && object.Equals(_postinfo, post._postinfo);
        }

        public override int GetHashCode()
        {
            // Uses only _client, so proxies that are equal by Equals, which requires equal
            // clients, always share a hash code. The client's hash is multiplied by 1539, and in
            // the default unchecked context overflow wraps instead of throwing.
            return 27 * 57 * _client.GetHashCode();
        }
    }

    /// <summary>
    /// Binds one organization at construction; Add and Remove send the given people to that
    /// organization's membership calls, and a null sequence is ignored.
    /// </summary>
    public class OrganizationUserProxy 
        : IDoubleCommand<PersonInfo>,
          IDoubleSave<PersonInfo>,
          IDoubleEdit<PersonInfo>
    {
        IClientProxy _client;
        OrganizationInfo _info;

        public OrganizationUserProxy(IClientProxy client, OrganizationInfo info)
        {
            _client = client;
            _info = info;
        }

        #region ISave<PersonInfo> 成员

        public void Save(IEnumerable<PersonInfo> data)
        {
        }
        
        #endregion

        #region IEdit<PersonInfo,Guid> 成员

        public void Add(IEnumerable<PersonInfo> data)
        {
            if (data != null)
            {
                _client.SystemServer.AddOrgPersons(_info, data.ToList<PersonInfo>());
            }
        }

        public void Update(IEnumerable<PersonInfo> data)
        {
        }

        public void Remove(IEnumerable<PersonInfo> data)
        {
            if (data != null)
            {
                _client.SystemServer.RemoveOrgPersons(_info, data.ToList<PersonInfo>());
            }
        }

        #endregion
    }

    /// <summary>
    /// Binds one person at construction; Add and Remove assign or withdraw the given posts for that
    /// person, and a null sequence is ignored.
    /// </summary>
    public class UserPostProxy 
        : IDoubleCommand<PostInfo>,
          IDoubleSave<PostInfo>,
          IDoubleEdit<PostInfo>
    {
        
        IClientProxy _client;
        PersonInfo _info;

        public UserPostProxy(IClientProxy client, PersonInfo info)
        {
            _client = client;
            _info = info;
        }

        #region ISave<PostInfo> 成员

        public void Save(IEnumerable<PostInfo> data)
        {
        }

        #endregion

        #region IEdit<PostInfo,Guid> 成员

        public void Add(IEnumerable<PostInfo> data)
        {
            if (data != null)
            {
                _client.SystemServer.AddUserPosts(_info, data.ToList<PostInfo>());
            }
        }

        public void Update(IEnumerable<PostInfo> data)
        {
        }

        public void Remove(IEnumerable<PostInfo> data)
        {
            if (data != null)
            {
                _client.SystemServer.RemoveUserPosts(_info, data.ToList<PostInfo>());
            }
        }

        #endregion
    }
    
    /// <summary>
    /// Entry point for the logged-in user's platform data; every cached field here is cleared
    /// together by Refresh.
    /// </summary>
    public class SystemPlatProxy
    {
        IClientProxy _client;
        IComponent<PostInfo> _PostMap;
        OrganizationProxy _OrganizationProxy;
        IComponent<OrganizationInfo> _OrganizationMap;
        IList<PostInfo> _userPost;
        OrganizationInfo _primOrg;
        IList<OrganizationInfo> _userpostOrg;
        IList<GroupInfo> _BelongGroup;
        IEntryList<LevelInfo> _LevelCollection;

        public SystemPlatProxy(IClientProxy client)
        {
            _client = client;
        }

        public PersonInfo getCurrentUser()
        {
            return _client.SystemServer.getCurrentUser();
        }

        /// <summary>
        /// 修改用户自己密码
        /// </summary>
        /// <param name="loginId"></param>
        /// <param name="passwd"></param>
        /// <param name="newpasswd"></param>
        public void ChangePassword(string loginId, string passwd, string newpasswd)
        {
            _client.SystemServer.ChangePassword(loginId, passwd, newpasswd);
        }

        public String FindPassword()
        {
            return _client.SystemServer.FindPassword();
        }

        #region ISystemPlat 成员

        public LoginState Loginning(String loginId, String passwd)
        {
            // Reports the client as WindowForm, along with the version of the assembly that
            // defines this instance's runtime type, so a subclass in another assembly would send
            // that assembly's version.
            LoginState state = _client.SystemServer.Loginning(loginId, passwd
                , ClientType.WindowForm, this.GetType().Assembly.GetName().Version);

                return state;
        }

        public IComponent<PostInfo> PostMap
        {
            get { 
                if (_PostMap == null)
                {
                    // A throwaway PostProxy is created only to get its default tree; the tree is
                    // kept here, so that proxy's own cache is not reused.
                    _PostMap = new PostProxy(_client).PostMap;
                }
                return _PostMap;
            }
        }

        public OrganizationProxy OrganizationProxy
        {
            get
            {
                if (_OrganizationProxy == null)
                {
                    // The organization proxy is always created for OrganizationType.Company.
                    _OrganizationProxy = new OrganizationProxy(_client, OrganizationType.Company);
                }
                return _OrganizationProxy;
            }
        }

        public IComponent<OrganizationInfo> OrganizationMap
        {
            get
            {
                if (_OrganizationMap == null)
                {
                    // Cached apart from _OrganizationProxy, so Refresh must clear both fields or a
                    // stale map would remain.
                    _OrganizationMap = this.OrganizationProxy.OrganizationMap;
                }
                return _OrganizationMap;
            }
        }

        /// <summary>
        /// 职位级别集合
        /// </summary>
        public IEntryList<LevelInfo> LevelCollection
        {
            get
            {
                if (_LevelCollection == null)
                {
                    // The list is paired with a LevelProxy bound to this client, which handles
                    // edits made through the level list.
                    _LevelCollection = 
                    EntryList<LevelInfo>.Parse(_client.SystemServer.getAllLevel(), new LevelProxy(_client),false);
                }
                return _LevelCollection;
            }
        }


        #endregion

        /// <summary>
        /// 当前用户的职位集合
        /// </summary>
        public IList<PostInfo> UserPosts
        {
            get
            {
                // If the server returns null, nothing is cached and each read asks again;
                // PrimOrganization, PostOrganization and BelongGroup behave the same way.
                if (_userPost == null)
                {
                    _userPost = _client.SystemServer.CurrentUserPosts();
                }
                return _userPost;
            }
        }

        /// <summary>
        /// 用户的主组织
        /// </summary>
        public OrganizationInfo PrimOrganization
        {
            get
            {
                if (_primOrg == null)
                {
                    _primOrg = _client.SystemServer.CurrentUserPrimOrganization();
                }
                return _primOrg;
            }
        }

        /// <summary>
        /// 当前用户的兼职集合
        /// </summary>
        public IList<OrganizationInfo> PostOrganization
        {
            get
            {
                if (_userpostOrg == null)
                {
                    _userpostOrg = _client.SystemServer.CurrentUserPostOrganization();
                }
                return _userpostOrg;
            }
        }

        /// <summary>
        /// 当前用户所在的组
        /// </summary>
        public IList<GroupInfo> BelongGroup
        {
            get
            {
                if (_BelongGroup == null)
                {
                    _BelongGroup = _client.SystemServer.CurrentUserBelongGroup();
                }
                return _BelongGroup;
            }
        }

        public Dictionary<String, String> getDictionary(String name)
        {
            return _client.SystemServer.getDictionary(name);
        }

        public void AddDictionary(String name, String key, String value)
        {
            _client.SystemServer.AddDictionary(name,key,value);
        }

        public void UpdateDictionary(String name, String key, String value)
        {
            _client.SystemServer.UpdateDictionary(name,key,value);
        }

        public void RemoveDictionary(String name, String key)
        {
            _client.SystemServer.RemoveDictionary(name,key);
        }

        public Boolean hasRight(Rights right)
        {
            return _client.SystemServer.hasBaseRight(right);
        }

        public IList<Boolean> hasRights(params String[] rightcode)
        {
            return _client.SystemServer.hasCodeRights(new List<String>(rightcode));
        }

        public Boolean hasOrgRight(Guid orgid, Rights right)
        {
            return _client.SystemServer.hasOrgRight(orgid, right);
        }

        public IList<Boolean> hasOrgRights(Guid orgid, params Rights[] right)
        {
            return _client.SystemServer.hasOrgRights(orgid, new List<Rights>(right));
        }

        #region ISystemPlatForm 成员

        /// <summary>
        /// The hasRight and hasRights overloads are chosen by their first parameter: none checks
        /// base rights, a Guid checks package rights, a string form id checks form rights, and
        /// RightInfo checks the given rights directly.
        /// </summary>
        public IList<Boolean> hasRights(params Rights[] right)
        {
            List<Rights> _list = new List<Rights>(right);
            return _client.SystemServer.hasBaseRights(_list);
        }

        public Boolean hasRight(Guid packageId, Rights right)
        {
            return _client.SystemServer.hasPackageRight(packageId,right);
        }

        public IList<Boolean> hasRights(Guid packageId, params Rights[] right)
        {
            List<Rights> _list = new List<Rights>(right);
            return _client.SystemServer.hasPackageRights(packageId, _list);
        }

        public Boolean hasRight(String formId, Rights right)
        {
            return _client.SystemServer.hasFormRight(formId, right);
        }

        public IList<Boolean> hasRights(String formId, params Rights[] rights)
        {
            List<Rights> _list = new List<Rights>(rights);
            return _client.SystemServer.hasFormRights(formId, _list);
        }

        public Boolean hasRight(RightInfo right)
        {
            return _client.SystemServer.hasRight(right);
        }

        public IList<Boolean> hasRights(params RightInfo[] rights)
        {
            return _client.SystemServer.hasRights(new List<RightInfo>(rights));
        }

        #endregion

        /// <summary>
        /// Clears all eight cached fields before telling the server to refresh, so the next read of
        /// each property asks the server again; _client itself is kept.
        /// </summary>
        public void Refresh()
        {
            _OrganizationProxy = null;
            _userPost = null;
            _primOrg = null;
            _userpostOrg = null;
            _BelongGroup = null;
            _OrganizationMap = null;
            _PostMap = null;
            _LevelCollection = null;
            _client.SystemServer.Refresh();
        }


    }
}
