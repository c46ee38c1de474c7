/*
 * Declares save support: a monicker, a Save call with a before-closing flag, release of the access
 * lock, a dirty flag, and a write-only WithoutSave switch.
 */
namespace ECellDesigner
{
    public interface ISave
    {
        string Monicker
        {
            get;
            set;
        }
        bool Save( bool bBeforeClosing );
        void ReleaseAccessLock();
        bool IsDirty
        {
            get;
        }
        bool WithoutSave
        {
            set;
        }
    }
}
