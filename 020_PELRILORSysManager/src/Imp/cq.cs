namespace PELRILOR.SysManager.Imp
{
    /// <summary>
    /// 岗位与级别的配对（GetTopLevelPost按级别分组时用）
    /// </summary>
    internal class cq<TPost, TLevel>
    {
        public TPost post;
        public TLevel lev;

        public cq(TPost post, TLevel lev)
        {
            this.post = post;
            this.lev = lev;
        }
    }
}
