namespace ECellDesigner
{
    using System;

    /// <summary>
    /// Stores the given info as is; null is not rejected.
    /// </summary>
    public class BPkInfoChangeEventArgs : EventArgs
    {
        public DrameTix.SystemPlatReference.BusinessPackageInfo Info;

        public BPkInfoChangeEventArgs(DrameTix.SystemPlatReference.BusinessPackageInfo info)
        {
            this.Info = info;
        }
    }
}
