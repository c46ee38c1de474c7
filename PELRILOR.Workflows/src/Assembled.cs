/*
 * Serializable holder for three optional ids that describe one assignment target: organization,
 * post and level. Any or all of them may be null.
 */
using System;

namespace PELRILOR.Workflows
{
    [Serializable]
    public class Assembled
    {
        Guid? _Organization;
        public Assembled() { }
        /// <summary>
        /// Each id may be null; the parameterless constructor leaves all three null.
        /// </summary>
        public Assembled(Guid? organizationId, Guid? postId, Guid? levelId)
        {
            _Organization = organizationId;
            _Post = postId;
            _Level = levelId;
        }

        /// <summary>
        /// 组织为操作组织，岗位为集团岗位
        /// </summary>
        public Guid? Organization
        {
            get { return _Organization; }
            set { _Organization = value; }
        }

        Guid? _Post;
        /// <summary>
        /// 岗位
        /// </summary>
        public Guid? Post
        {
            get { return _Post; }
            set { _Post = value; }
        }
        Guid? _Level;
        /// <summary>
        /// 部门级别
        /// </summary>
        public Guid? Level
        {
            get { return _Level; }
            set { _Level = value; }
        }   
    }
}
