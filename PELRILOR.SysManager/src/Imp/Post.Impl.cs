/*
 * Manages posts held in the PostInfo table: it loads one post into instance state, queries posts
 * by person, organization and level, grants and revokes post rights, and builds the post tree. A
 * lazily built static tree is shared by all instances behind a lock, and RefreshMap and SetBuilder
 * clear it so that the next PostMap read rebuilds it. Instance methods work on the post set
 * through CurrentInstanceInfo or getInstance, and Initialize drops the cached member list whenever
 * that post changes. The nested PostCommand writes through the shared DaoHelper context, while
 * most reads open their own short-lived SysPlatDataContext.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.SysManager.DataContext;
using PELRILOR.SysManager.Model;
using PELRILOR.Common;
using log4net;
using System.Data.Linq;
using PELRILOR.Common.Exceptions;

namespace PELRILOR.SysManager.Imp
{
    /// <summary>
    /// 组织机构里-岗职管理的岗位实现类
    /// </summary>
    [Serializable]
    public class Post:IPost
    {
       
     
       
        //岗位数据对象
        private PostInfo _postinfo;



        //岗位结构树的构建器
        private IComponentBuilder<PostInfo> builder;



        //岗位结构树
        private static IComponent<PostInfo> tree;



        //岗位下拥有的人员对象，人员实体类为PersonInfo，每次分配后需清除数据
        private IEntryList<PersonInfo> _persons;



        //当前岗位id
        private Guid postId;



        //命令行对象
        private PostCommand _cmd;


        //日志类
        private static ILog log = LogManager.GetLogger(typeof(Post));



        //根节点的标志
        private static readonly Guid rootFlags = Guid.Empty;



        //线程锁
        private static object key = new object();
        

        
        /// <summary>
        /// 岗位的构造方法
        /// </summary>
        public Post()
        {
           
            // Reading Command here creates _cmd, so every instance has a command object before
            // methods such as CreateRoot use _cmd directly; the builder also receives this
            // instance.
            builder = new CmdComponentBuilder<PostInfo>(Command,this);

           
        }

        /// <summary>
        /// 岗位的构造方法
        /// </summary>
        /// <param name="postId">岗位id</param>
        public Post(Guid postId)
            : this()
        {
            // getInstance loads the post and runs Initialize, which already sets _postinfo; this
            // assignment stores the same value again, or null when no row has this id.
            _postinfo = getInstance(postId);
        }



        /// <summary>
        /// 初始化方法，检查岗位是否不同，重新初始化对象
        /// </summary>
        /// <param name="post">岗位数据对象</param>
        private void Initialize(PostInfo post)
        {
            // Assigning the same post again keeps the cached member list; only the stored PostInfo
            // object is replaced.
            if (post != null && postId == post.Id)
            {
                _postinfo = post;
                return;
            }
            else
            {
                // A different post, or null, resets postId (Guid.Empty for null) and discards
                // _persons so that PersonCollection reloads the members for the new post.
                postId = post == null ? Guid.Empty : post.Id;
                _postinfo = post;
                _persons = null;
            }
        }



        /// <summary>
        /// 命令行对象
        /// </summary>
        public virtual ILinqCommand<PostInfo> Command
        {
            get
            {
                // Created on first read, which the constructor already performs, and reused
                // afterwards.
                if (_cmd == null)
                {
                    _cmd = new PostCommand();
                }
                return _cmd;
            }
        }
        
        

        /// <summary>
        /// 获取岗位结构树 单例模式
        /// </summary>
        public static IComponent<PostInfo> PostMap
        {
            get
            {
                // Double-checked locking: the unlocked test avoids taking the lock once the tree
                // exists, and the second test inside the lock stops two threads that both saw null
                // from building it twice.
                if (tree == null)
                {
                    lock (key)
                    {
                        if (tree == null)
                        {
                            // The tree is built by a fresh Post with the default builder, so a
                            // builder passed to SetBuilder on another instance is not used here.
                            Post post = new Post();
                            tree = post.BuildTree();
                        }
                    }
                }
                return tree;
            }
        }


        /// <summary>
        /// 判断是否已经加载岗位树 
        /// </summary>
        /// <returns>布尔值</returns>
        public static bool CheckMapHasLoaded()
        {
            // Reads the static field without the lock, so it only reports whether a build has
            // finished and not since been cleared by RefreshMap or SetBuilder.
            return tree != null;
        }
       


        /// <summary>
        /// 获得岗位的所有成员
        /// </summary>
        public IEntryList<PersonInfo> PersonCollection
        {
            get
            {
               
                    // Members are loaded once per post and cached until Initialize switches to
                    // another post.
                    if (_persons == null)
                    {
                        // Without a current post, each call returns a new empty list that is not
                        // cached, so a later post assignment still triggers a load.
                        if(_postinfo==null)
                            return new EntryList<PersonInfo, UserPost>(CommandHelper<UserPost>.Instance, new Convertor(_postinfo));
                        _persons = EntryList<PersonInfo, UserPost>.Parse(getPostPersons(_postinfo.Id), CommandHelper<UserPost>.Instance, new Convertor(_postinfo));
                    }
                

                return _persons;
            }

        }
        
        

        /// <summary>
        /// 获然特定岗位的所有人员
        /// </summary>
        /// <param name="postId">岗位id</param>
        /// <returns>人员列表</returns>
        public static IList<PersonInfo> getPostPersons(Guid postId)
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
           {
                List<PersonInfo> list = new List<PersonInfo>();
               
                // An InvalidOperationException from the query is swallowed and the empty list is
                // returned; any other failure is rethrown wrapped in ErrorException with the
                // original as its inner exception.
                try
                {
                    // Follows each UserPost row of this post to its PersonInfo, so the result
                    // holds one person per link row.
                    var q = dao.UserPost.Where(a => a.Postid == postId).Select(upst => upst.PersonInfo);
                    list = q.ToList();
		    log.Info("查询得知岗位id为" + postId + "的岗位上有:" + list.Count + "位人员");
                }
                catch(InvalidOperationException)
                {
                }
                catch (Exception e)
                {
                    throw new ErrorException("查询失败", e);
                }
                
                return list;
            }
        }



        /// <summary>
        /// 获得特定人员的的岗位
        /// </summary>
        /// <param name="person">人员对象</param>
        /// <returns>岗位列表</returns>
        public IList<PostInfo> GetPersonPosts(PersonInfo person)
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                List<PostInfo> list = new List<PostInfo>();
                    // A null person gives an empty list without querying.
                    if(person==null)
                    {
                        return list;
                    }
                    // As in getPostPersons, an InvalidOperationException yields the empty list;
                    // other exceptions are logged and rethrown.
                    try
                    {
                        var q = dao.UserPost.Where(a => a.Userid == person.Userid).Select(upst => upst.PostInfo);
                        list = q.ToList();
                    }
                    catch (InvalidOperationException)
                    {
                    }
                    catch (Exception e)
                    {
                        log.Error("查询失败", e);
                        throw e;
                    }

                
                return list;
                   
                
            }
        }


        /// <summary>
        /// 获得特定部门的的岗位
        /// </summary>
        /// <param name="organizationId">部门id</param>
        /// <returns>岗位列表</returns>
        public static IList<PostInfo> GetOrganizationPostsById(Guid organizationId)
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                
                    // Filters on Orgid alone, so only posts directly attached to this organization
                    // are returned.
                    List<PostInfo> list = dao.PostInfo.Where(a => a.Orgid == organizationId).ToList();

                    log.Info("查询得知部门id为" + organizationId + "的部门上有:" + list.Count + "个岗位");
                return list;

            }
        }


        /// <summary>
        /// 取得特定部门的的岗位
        /// </summary>
        /// <param name="organization">部门对象</param>
        /// <returns>岗位列表</returns>
        public IList<PostInfo> GetOrganizationPosts(OrganizationInfo organization)
        {
            List<PostInfo> list = new List<PostInfo>();
            // A null organization gives an empty list instead of a query by id.
            if (organization == null)
            {
                return list;
            }
            return GetOrganizationPostsById(organization.Id);
        }

        /// <summary>
        /// 根据级别Id获得同级别下的岗位
        /// </summary>
        /// <param name="levelId">级别Id</param>
        /// <returns>同级别岗位列表</returns>
        public static IList<PostInfo> GetSameLevelPostById(Guid levelId)
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                List<PostInfo> list = new List<PostInfo>();
                // The starting empty list is replaced by the query result; an unknown level id
                // also gives an empty list.
                list=dao.PostInfo.Where(a => a.Levelid == levelId).ToList();
                return list;
            }
        }
        /// <summary>
        /// 获得同级别下的岗位
        /// </summary>
        /// <param name="levelId">级别Id</param>
        /// <returns>岗位列表</returns>
        public IList<PostInfo> GetSameLevelPost(Guid levelId)
        {
            return Post.GetSameLevelPostById(levelId);
        }
        /// <summary>
        /// 获得同一级别下最高级岗位
        /// </summary>
        /// <returns>岗位列表</returns>
        public IList<PostInfo> GetTopLevelPost(IEnumerable<PostInfo> posts)
        {
            IList<PostInfo> tops;
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                List<LevelInfo> lst = new List<LevelInfo>();
                // Levels are fetched one at a time through Level.getInstance, one lookup per post,
                // and the Levelid cast needs every post to carry a level id.
                ILevels levels = new Level();
                foreach (PostInfo post in posts)
                {
                    // posts is enumerated here and again by Zip, so it must yield the same posts
                    // in the same order both times.
                    lst.Add(levels.getInstance((Guid)post.Levelid));
                }
                // Each post is paired with its own level (lst follows the order of posts), then grouped
                // by level order number and the maximum post of each group is taken.
                var query = posts.Zip(lst,(post, lev) => new PostLevelPair<PostInfo,LevelInfo>(post, lev))
                    .GroupBy(a => a.lev.OrderNo,a=>a.post).Select(gr=>gr.Max());
                // Example: posts A and B whose levels share OrderNo 1 and post C at OrderNo 2 form
                // two groups, giving the larger of A and B under the default comparer for
                // PostInfo, plus C.
                tops = query.ToList();
            }
            return tops;
        }
         /// <summary>
        /// 添加授权
        /// </summary>
        /// <param name="rights">授权项列表</param>
        public void AddRight(IEnumerable<RightInfo> rights, bool flag)
        {
               
                // Writes through the shared DaoHelper context; with no current post, Converts
                // returns an empty list, and that is what is passed here.
                DaoHelper.Context.Insert<PostRight>(Converts(rights, flag));
              
        }



        /// <summary>
        /// 删除授权
        /// </summary>
        /// <param name="rights">授权项列表</param>
        public void RemoveRight(IEnumerable<RightInfo> rights, bool flag)
        {

               
                // Removal uses the same conversion as AddRight, so the rights and flag become
                // PostRight entries for the current post in exactly the same way.
                DaoHelper.Context.Delete<PostRight>(Converts(rights, flag));
               


        }



        /// <summary>
        /// 转换为岗位权限Postright的方法
        /// </summary>
        /// <param name="rights">授权项列表</param>
        /// <returns>权限列表</returns>
        private List<PostRight> Converts(IEnumerable<RightInfo> rights, bool flag)
        {
            List<PostRight> list = new List<PostRight>();
            // Without a current post every right is dropped, so AddRight and RemoveRight receive
            // an empty list.
            if (_postinfo == null)
            {
                return list;
            }
            foreach (RightInfo info in rights)
            {
                // Example: two rights with codes X and Y and flag true become two PostRight
                // entries, each carrying the current post's Id and Flags true.
                list.Add(new PostRight { Code = info.Code, PostId = _postinfo.Id, Flags = flag });
            }
            return list;
        }



        /// <summary>
        /// 刷新岗位，将岗位树置空，
        /// </summary>
        public static void RefreshMap()
        {
            // Clears only when a tree exists; the next PostMap read then rebuilds it under the
            // same lock.
            if (tree != null)
            {
            lock (key)
                tree = null;
            }

        }
        
        
	#region IPost 成员



        /// <summary>
        /// 获得或设置当前操作的岗位
        /// </summary>
        public PostInfo CurrentInstanceInfo
        {
            get
            {
                return _postinfo;
            }
            set
            {
                // Assignment goes through Initialize, so setting a different post also clears the
                // cached members.
                Initialize(value);
            }
        }



        /// <summary>
        /// 当前操作的岗位
        /// </summary>
        /// <param name="Id">实体的Id</param>
        /// <returns>岗位实体</returns>
        public PostInfo getInstance(Guid Id)
        {
           using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                // A missing id leaves _postinfo null and, through Initialize, sets postId to
                // Guid.Empty.
                PostInfo info = dao.PostInfo.Where(a => a.Id == Id).FirstOrDefault();
                Initialize(info);
            }
           return _postinfo;
        }



        /// <summary>
        /// 返回所有的岗位
        /// </summary>
        /// <returns>岗位列表</returns>
        public IList<PostInfo> GetAll()
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                return dao.PostInfo.OrderBy(a=>a.Name).ToList();
            }
        }

	#endregion


	#region ITop 成员


        /// <summary>
        /// 构建默认的组件树
        /// </summary>
        /// <returns>树结构</returns>
        public virtual IComponent<PostInfo> BuildTree()
        {
            // A null tree is only logged; PostMap would then store null and, because it tests for
            // null, try the build again on its next read.
            IComponent<PostInfo> tree = builder.DefaultTree();
            if (tree == null)
            {
               log.Warn("岗位职务树为空");
            }
            return tree;
        }



        /// <summary>
        /// 默认的组建树
        /// </summary>
        /// <param name="root">树根节点</param>
        /// <returns>树结构</returns>
        public virtual IComponent<PostInfo> BuildTree(PostInfo root)
        {
            return builder.DefaultTree(root);
        }



        /// <summary>
        /// 设置默认的组建树
        /// </summary>
        /// <param name="builder">树结构构建者</param>
        public void SetBuilder(IComponentBuilder<PostInfo> builder)
        {
            // Clears the static tree shared by every instance, while the new builder affects only
            // this instance's BuildTree calls.
            Post.tree = null;
            this.builder = builder;
        }

	#endregion

	#region ITreeCreator 成员

        /// <summary>
        /// 创建根节点
        /// </summary>
        /// <returns>岗位实体</returns>
        public PostInfo CreateRoot()
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                PostInfo root = null;
                // A post whose Parentid is Guid.Empty marks the root; if several match, the first
                // one the query returns is used.
                root = dao.PostInfo.Where(a => a.Parentid == rootFlags).FirstOrDefault();
                if (root == null)
                {
                    // When no root exists, a new one with a fixed name is created under the id
                    // from Company's CompanyInfo, with OrgType set to Company.
                    root = new PostInfo()
                    {
                        Id = Guid.NewGuid(),
                        Name = "岗位",
                        Orgid = new Company().CompanyInfo.Id,
                        OrgType = OrganizationType.Company.ToString(),
                        Parentid = Guid.Empty
                    };
                    // _cmd is non-null because the constructor read Command; the insert goes
                    // through the shared DaoHelper context, not the local dao.
                    _cmd.Add(root);

                }
                return root;
            }
        }
        /// <summary>
        /// 获得岗位树的根节点，若根节点不存则在，则为默认的根节点
        /// </summary>
        /// <param name="root">树根节点</param>
        /// <returns>树结构</returns>
        public PostInfo GetRoot(PostInfo root)
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                // root must not be null, since its Id is read to look it up.
                PostInfo rootInfo = dao.PostInfo.Where(a => a.Id == root.Id).FirstOrDefault();
                if (rootInfo == null)
                {
                    // A root that is not yet stored is returned as given and flagged with
                    // DataState.New rather than being inserted here.
                    root.DataState = DataState.New;
                    rootInfo = root;
                }
                return rootInfo;

            }
        }



        /// <summary>
        /// 获得岗位树节点的下级节点
        /// </summary>
        /// <param name="parent">树节点</param>
        /// <returns>岗位列表</returns>
        public IList<PostInfo> GetChilds(PostInfo parent)
        {
               using(SysPlatDataContext dao=new SysPlatDataContext())
            {
                // A null parent gives an empty list; children are ordered by Name.
                if (parent == null)
                {
                    return new List<PostInfo>();
                }
                return dao.PostInfo.Where(a => a.Parentid == parent.Id).OrderBy(a=>a.Name).ToList();
            }
        }
	#endregion
        /// <summary>
        /// 岗位操作命令行
        /// </summary>
        private class PostCommand:ILinqCommand<PostInfo>
        {
            /// <summary>
            /// 获得默认的数据上下文
            /// </summary>
            private SysPlatDataContext dao = DaoHelper.Context;

          
            /// <summary>
            /// 返回数据仓库
            /// </summary>
            public System.Data.Linq.DataContext Context
            {
                // Exposes the shared DaoHelper context captured when the command was created;
                // every write below goes through it.
                get { return dao; }
                
            }


            #region ISingleCommand<PostInfo> 成员
            /// <summary>
            /// 保存项目
            /// </summary>
            /// <param name="item">项目实体</param>
            public void Save(PostInfo item)
            {
                
                dao.Save<PostInfo>(item);
            }

            #endregion
            

            #region IDoubleCommand<PostInfo> 成员
            /// <summary>
            /// 保存集合
            /// </summary>
            /// <param name="data">岗位集合</param>
            public void Save(IEnumerable<PostInfo> data)
            {
                
                dao.Save<PostInfo>(data);
            }
            #endregion

            #region ISingleCommand<PostInfo> 成员
            /// <summary>
            /// 删除项目
            /// </summary>
            /// <param name="item">项目</param>
            public void Remove(PostInfo item)
            {
                if (item == null)
                {
                    return;
                }
                // The post's rights and user links are deleted before the post itself, so no
                // PostRight or UserPost row is left referring to the removed id.
                dao.Delete<PostRight>(dao.PostRights.Where(a => a.PostId == item.Id).ToList());
                dao.Delete<UserPost>(dao.UserPost.Where(a => a.Postid == item.Id).ToList());
                dao.Delete<PostInfo>(item);
            }

            #endregion

            #region IDoubleCommand<PostInfo> 成员
            /// <summary>
            /// 删除集合
            /// </summary>
            /// <param name="data">岗位集合</param>
            public void Remove(IEnumerable<PostInfo> data)
            {
                
                // data is enumerated twice, here and by the final delete, so it must produce the
                // same posts both times; unlike the single-item Remove, there is no null check on
                // items.
                foreach (PostInfo item in data)
                {

                    dao.Delete<PostRight>(dao.PostRights.Where(a => a.PostId == item.Id).ToList());
                    dao.Delete<UserPost>(dao.UserPost.Where(a => a.Postid == item.Id).ToList());
                }
                
                dao.Delete<PostInfo>(data);
            }

            #endregion

            #region ISingleCommand<PostInfo> 成员
            /// <summary>
            /// 添加项目
            /// </summary>
            /// <param name="item">项目</param>
            public void Add(PostInfo item)
            {
               
                    dao.Insert<PostInfo>(item);
            }

            #endregion

            #region IDoubleCommand<PostInfo> 成员
            /// <summary>
            /// 添加集合
            /// </summary>
            /// <param name="data">岗位集合</param>
            public void Add(IEnumerable<PostInfo> data)
            {
               
                    dao.Insert<PostInfo>(data);
            }

            #endregion

            #region ISingleCommand<PostInfo> 成员
            /// <summary>
            /// 修改项目
            /// </summary>
            /// <param name="item">岗位项目</param>
            public void Update(PostInfo item)
            {
                
                    dao.Update<PostInfo>(item);
            }

            #endregion

            #region IDoubleCommand<PostInfo> 成员
            /// <summary>
            /// 修改集合
            /// </summary>
            /// <param name="data">岗位集合</param>
            public void Update(IEnumerable<PostInfo> data)
            {
                
                    dao.Update<PostInfo>(data);
            }

            #endregion
            /// <summary>
            /// 判断对象是否相等
            /// </summary>
            /// <param name="obj">对象</param>
            /// <returns>布尔值</returns>
            public override bool Equals(object obj)
            {
                // After the reference and type checks no field is compared, so any two PostCommand
                // objects compare equal.
                if (this == obj)
                {
                    return true;
                }
                if (obj == null || obj.GetType() != this.GetType())
                {
                    return false;
                }
                PostCommand cmd = (PostCommand)obj;
                if (cmd == null)
                {
                    return false;
                }

                return true;
            }
            /// <summary>
            /// 哈希函数
            /// </summary>
            /// <returns>哈希值</returns>
            public override int GetHashCode()
            {
                // Example: 27 * 57 = 1539, so the result is 1539 times the context's hash code.
                int result = 57;
                result = 27 * result * dao.GetHashCode();
                return result;
            }
        }



        /// <summary>
        /// 岗位与人员转换器的内部类
        /// </summary>
        public class Convertor : IConvertor<PersonInfo, UserPost>
        {
            private PostInfo postinfo;

            /// <summary>
            /// 转换器
            /// </summary>
            /// <param name="postinfo">岗位实体</param>
            public Convertor(PostInfo postinfo)
            {
                // The post is captured at construction; PersonCollection passes whatever post is
                // current at that moment.
                this.postinfo = postinfo;
            }

            #region IConvertor<PersonInfo,UserPost> 成员

            /// <summary>
            /// 人员 转为 人员岗位
            /// </summary>
            /// <param name="data">人员</param>
            /// <returns>人员岗位</returns>
            public UserPost Convert(PersonInfo data)
            {
                // Builds a UserPost link from the person's Userid and the captured post's Id, so a
                // non-null post is required.
                return new UserPost { Userid = data.Userid, Postid = postinfo.Id };
            }



            /// <summary>
            /// 人员列表转换为岗位人员列表
            /// </summary>
            /// <param name="datalist">人员列表</param>
            /// <returns>岗位人员列表</returns>
            public IList<UserPost> Convert(IList<PersonInfo> datalist)
            {
                IList<UserPost> list = new List<UserPost>();
                // Converts the people one by one in input order; an empty input gives an empty
                // list.
                foreach (PersonInfo info in datalist)
                {
                    list.Add(Convert(info));
                }
                return list;
            }

            #endregion
        }
    }
    
}
