/*
 * Declares internal contracts for undo and redo, and for IReportRightPage with its refresh,
 * generate, init and clear calls.
 */
using System.Windows.Forms;
using log4net;

namespace ECellDesigner
{
    internal interface IUndo
    {
        void Undo();
        void Redo();
    }
    internal interface IReportRightPage
    {
        void Refurbish();
        void AutoRefurbish();
        void GenerateAll();
        void Init();
        void ClearRightPage();
    }
}
