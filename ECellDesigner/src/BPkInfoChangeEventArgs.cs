/*
 * Event arguments that carry one BusinessPackageInfo object, set in the constructor, to event
 * handlers.
 */
namespace ECellDesigner
{
    using System;

    public class BPkInfoChangeEventArgs : EventArgs
    {
        public PELRILOR.Model.BusinessPackageInfo Info;

        public BPkInfoChangeEventArgs(PELRILOR.Model.BusinessPackageInfo info)
        {
            this.Info = info;
        }
    }
}
