/*
 * Declares the WCF contract for posts: batch edits, lookup by id, listing, tree roots and
 * children, posts at one level, narrowing a post list to its top-level posts, and managing the
 * persons assigned to a post.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using PELRILOR.Model;
using PELRILOR.SysManager.Model;

namespace MelveTor
{
    [ServiceContract]
    public interface IPostService
    {
        [OperationContract(Name="SavePosts")]
        void Save(IEnumerable<PostInfo> data);
        [OperationContract(Name="AddPosts")]
        void Add(IEnumerable<PostInfo> data);
        [OperationContract(Name="UpdatePosts")]
        void Update(IEnumerable<PostInfo> data);
        [OperationContract(Name="RemovePosts")]
        void Remove(IEnumerable<PostInfo> data);
        [OperationContract]
        PostInfo getPostById(Guid id);
        [OperationContract]
        IList<PostInfo> getAllPost();
        [OperationContract]
        PostInfo CreatePostRoot();
        /// <summary>
        /// The overload that takes an existing PostInfo gets the separate name CreateOnePostRoot,
        /// as WCF operation names must be unique.
        /// </summary>
        [OperationContract(Name="CreateOnePostRoot")]
        PostInfo CreatePostRoot(PostInfo info);
        [OperationContract]
        IList<PostInfo> getPostChilds(PostInfo info);
        [OperationContract]
        IList<PostInfo> getPostBelongChilds(PostInfo info);
        /// <summary>
        /// Takes a level id, linking posts to the records that ILevelService manages.
        /// </summary>
        [OperationContract]
        IList<PostInfo> GetSameLevelPost(Guid levelId);
        /// <summary>
        /// Input and output are both post lists; the caller supplies the candidate posts to be
        /// narrowed.
        /// </summary>
        [OperationContract]
        IList<PostInfo> GetTopLevelPost(IList<PostInfo> posts);
        [OperationContract]
        IList<PersonInfo> getPostPersons(PostInfo info);
        /// <summary>
        /// Post-side counterpart of the person-side AddUserPosts and RemoveUserPosts in
        /// IPersonService.
        /// </summary>
        [OperationContract]
        void AddPostPersons(PostInfo post, IEnumerable<PersonInfo> data);
        [OperationContract]
        void RemovePostPersons(PostInfo post, IEnumerable<PersonInfo> data);
    }
}
