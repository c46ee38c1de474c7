/*
 * Pairs one post with its level in two public, writable fields that the constructor fills.
 */
namespace PELRILOR.SysManager.Imp
{
    /// <summary>
    /// 岗位与级别的配对（GetTopLevelPost按级别分组时用）
    /// </summary>
    internal class PostLevelPair<TPost, TLevel>
    {
        public TPost post;
        public TLevel lev;

        public PostLevelPair(TPost post, TLevel lev)
        {
            this.post = post;
            this.lev = lev;
        }
    }
}
