/*
 * Serves post records for the platform. Writes go into a shared in-memory tree reached through
 * PostMap, and each batch is persisted once by that tree's Update call. Lookups by id, full lists
 * and level queries go instead to an IPost object made by the system factory. The tree is a static
 * member of the Post implementation, so every PostService instance edits the same tree. Person
 * links work in two steps: first the IPost is pointed at one post, then its PersonCollection is
 * edited and saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using PELRILOR.Common;
using PELRILOR.Factory;

namespace MelveTor
{
    /// <summary>
    /// PerCall only takes effect when WCF hosts this class directly. SystemPlatService builds one
    /// itself and keeps it until its own Refresh.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class PostService : IPostService
    {
        #region IPostService 成员

        private IPost _post;
        public PostService()
        {
            // Throws InvalidCastException if the factory instance is not a SysFactory. The IPost
            // made here also supplies the Command that every new tree node is built with.
            _post = ((SysFactory)SystemFactory.Instance).CreatPost();
        }

        public IDbComponent<PostInfo> PostMap
        {
            get
            {
                // Read again on every access. The as cast yields null when the static tree is not
                // an IDbComponent<PostInfo>, and every caller below would then fail on first use.
                return PELRILOR.SysManager.Imp.Post.PostMap as IDbComponent<PostInfo>;
            }
        }

        public void Save(IEnumerable<PostInfo> data)
        {
            if (data == null) return;

            IComponent<PostInfo> node = null;
            foreach (PostInfo info in data)
            {
                node = PostMap.Find(info);
                if (node == null)
                {
                    // The item is not in the tree yet. It is attached under the node whose data id
                    // equals its Parentid, and skipped without error when no such node exists.
                    node = PostMap.FindByDataId(info.Parentid);
                    if (node != null)
                    {
                        // The OR keeps any flags already set and adds the New flag.
                        info.DataState |= DataState.New;
                        node.Add(new CmdComposite<PostInfo>(info, _post.Command));
                    }
                }
                else
                {
                    PostMap.SetOrMoveItem(info);
                }

            }
            // A single Update persists the whole batch after every item has been placed. A null
            // batch returns earlier, so nothing is written.
            PostMap.Update();
        }

        public void Add(IEnumerable<PostInfo> data)
        {
            if (data == null) return;

            IComponent<PostInfo> node = null;
            foreach (PostInfo info in data)
            {
                // There is no Find here first, so an item already in the tree is attached again as
                // a new child.
                node = PostMap.FindByDataId(info.Parentid);
                if (node != null)
                {
                    info.DataState |= DataState.New;
                    node.Add(new CmdComposite<PostInfo>(info, _post.Command));
                }
            }
            PostMap.Update();
        }

        public void Update(IEnumerable<PostInfo> data)
        {
            if (data == null) return;

            foreach (PostInfo info in data)
            {
                PostMap.SetOrMoveItem(info);
            }

            PostMap.Update();
        }

        public void Remove(IEnumerable<PostInfo> data)
        {
            if (data == null) return;

            foreach (PostInfo info in data)
            {
                PostMap.RemoveDataItem(info);
            }
            PostMap.Update();
        }

        public PostInfo getPostById(Guid id)
        {
            return _post.getInstance(id);
        }

        public IList<PostInfo> getAllPost()
        {
            return _post.GetAll();
        }

        public PostInfo CreatePostRoot()
        {
            return PostMap.GetRoot().DataItem;
        }

        public PostInfo CreatePostRoot(PostInfo info)
        {
            // Returns the tree's own stored object for info, not the argument, or null when the
            // tree does not hold it.
            IComponent<PostInfo> node = PostMap.Find(info);
            if (node != null)
            {
                return node.DataItem;
            }
            return null;
        }

        public IList<PostInfo> getPostChilds(PostInfo info)
        {
            IComponent<PostInfo> node = PostMap.Find(info);
            // The result is an empty list, never null, when info is not in the tree.
            List<PostInfo> res = new List<PostInfo>();
            if (node != null)
            {
                res.AddRange(node.ChildToList());
            }
            return res;
        }



        public IList<PostInfo> getPostBelongChilds(PostInfo info)
        {
            IComponent<PostInfo> node = PostMap.Find(info);
            List<PostInfo> res = new List<PostInfo>();
            if (node != null)
            {
                res.AddRange(node.ToList());
            }
            return res;
        }

        public IList<PostInfo> GetSameLevelPost(Guid levelId)
        {
            return _post.GetSameLevelPost(levelId);
        }

        public IList<PostInfo> GetTopLevelPost(IList<PostInfo> posts)
        {
            return _post.GetTopLevelPost(posts);
        }


        public IList<PersonInfo> getPostPersons(PostInfo info)
        {
            // This assignment must come before the read, because PersonCollection is taken from
            // _post after it points at info. The pointer stays set after the method returns.
            _post.CurrentInstanceInfo = info;

            return _post.PersonCollection.ToList();
        }


        public void AddPostPersons(PostInfo post, IEnumerable<PersonInfo> data)
        {
            _post.CurrentInstanceInfo = post;
            // A null data throws here, because these methods have no null guard. Persons already
            // linked are skipped, so a repeated call adds no duplicate link.
            foreach (var per in data)
            {
                if (!_post.PersonCollection.Contains(per))
                {
                    _post.PersonCollection.Add(per);
                }
            }
            _post.PersonCollection.Update();
        }

        public void RemovePostPersons(PostInfo post, IEnumerable<PersonInfo> data)
        {
            _post.CurrentInstanceInfo = post;
            foreach (var per in data)
            {
                if (_post.PersonCollection.Contains(per))
                {
                    _post.PersonCollection.Remove(per);
                }
            }
            _post.PersonCollection.Update();
        }
        #endregion

    }

}
