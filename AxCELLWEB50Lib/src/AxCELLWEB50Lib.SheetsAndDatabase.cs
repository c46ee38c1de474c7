/*
 * Exposes sheet, printing, undo, font and color, database rowset, special-cell, chart, cell-input
 * and row and column sizing operations of the hosted ActiveX control as public virtual methods of
 * this AxHost-derived wrapper. Every method follows one pattern. It first checks the shared ocx
 * field, and when that is null it throws AxHost.InvalidActiveXStateException carrying its own
 * method name and the MethodInvoke kind. Otherwise it passes its arguments in the same order to
 * the same-named member on ocx and returns that member's result unchanged. No method keeps state
 * of its own, converts values or checks ranges, so integer flags, indices and status codes reach
 * the caller exactly as the control produces them.
 */
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace AxCELLWEB50Lib
{
public partial class AxCellWeb : AxHost
{
    /// <summary>
    /// Forwards filename, start and count as given and returns the control's int result without
    /// reading it. Nothing here rejects an empty filename or a negative start or count; such values
    /// go straight to the control.
    /// </summary>
    public virtual int AppendSheetFromFile(string filename, int start, int count)
    {
        // This guard runs before any argument is used. With ocx null, a call such as
        // AppendSheetFromFile("book", 0, 1) throws at once and nothing reaches the control. Every
        // method below opens with the same guard, so no call can reach a null ocx.
        if (ocx == null)
        {
            // The first argument is this method's own name, so the exception identifies which call
            // failed. MethodInvoke marks the failed access as a method call rather than a property
            // get or set.
            throw new AxHost.InvalidActiveXStateException("AppendSheetFromFile", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        // The result is held in a local only to return it; no mapping of error codes to exceptions
        // happens in the wrapper.
        int _ret_val = ocx.AppendSheetFromFile(filename, start, count);
        return _ret_val;
    }
    /// <summary>
    /// Destination comes before source here. The indices are passed by position, so swapping the
    /// two arguments swaps which sheet the control receives as dest and which as src.
    /// </summary>
    public virtual void CopySheet(int dest, int src)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("CopySheet", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.CopySheet(dest, src);
    }
    /// <summary>
    /// Forwards the two sheet positions in old-then-new order; the wrapper does not check that
    /// either index exists or that they differ.
    /// </summary>
    public virtual void SetSheetIndex(int oldindex, int newindex)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("SetSheetIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.SetSheetIndex(oldindex, newindex);
    }
    /// <summary>
    /// Cell-addressed methods in this class take the column before the row, and the sheet third
    /// where one is given. FormulaWizard keeps that column-then-row order.
    /// </summary>
    public virtual void FormulaWizard(int col, int row)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("FormulaWizard", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.FormulaWizard(col, row);
    }
    /// <summary>
    /// ProtectSheet returns nothing, so success cannot be learned from this call. The password
    /// string is handed over as is and the wrapper does not keep it.
    /// </summary>
    public virtual void ProtectSheet(int index, string pwd)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("ProtectSheet", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.ProtectSheet(index, pwd);
    }
    /// <summary>
    /// Unlike ProtectSheet, this returns the control's int result, which is passed back unchanged
    /// for the caller to check.
    /// </summary>
    public virtual int UnProtectSheet(int index, string pwd)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("UnProtectSheet", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.UnProtectSheet(index, pwd);
        return _ret_val;
    }
    /// <summary>
    /// The protection state comes back as an int, not a bool. The wrapper does no conversion, so
    /// callers compare it against the control's values themselves.
    /// </summary>
    public virtual int IsSheetProtect(int index)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("IsSheetProtect", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.IsSheetProtect(index);
        return _ret_val;
    }
    /// <summary>
    /// The double scale goes through unclamped; any range limit is enforced, if at all, by the
    /// control.
    /// </summary>
    public virtual void SetScreenScale(int sheetindex, double scale)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("SetScreenScale", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.SetScreenScale(sheetindex, scale);
    }
    /// <summary>
    /// Takes no arguments and clears nothing on the wrapper side, because the wrapper holds no
    /// content of its own.
    /// </summary>
    public virtual void ResetContent()
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("ResetContent", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.ResetContent();
    }
    /// <summary>
    /// PrintSetLeftTitle and PrintSetRightTitle share this signature. The wrapper does not check
    /// that startcol is at most endCol, so a reversed pair such as (5, 2) is forwarded as (5, 2).
    /// </summary>
    public virtual void PrintSetLeftTitle(int startcol, int endCol)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("PrintSetLeftTitle", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.PrintSetLeftTitle(startcol, endCol);
    }
    public virtual void PrintSetRightTitle(int startcol, int endCol)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("PrintSetRightTitle", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.PrintSetRightTitle(startcol, endCol);
    }
    /// <summary>
    /// Both label settings are ints passed through; no bool conversion happens here.
    /// </summary>
    public virtual void PrintLabel(int toplabel, int sidelabel)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("PrintLabel", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.PrintLabel(toplabel, sidelabel);
    }
    /// <summary>
    /// Four int settings are passed by position in the order border, singlecolor, extendcell,
    /// printall. Reordering them at a call site silently changes which setting each value controls.
    /// </summary>
    public virtual void PrintPara(int border, int singlecolor, int extendcell, int printall)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("PrintPara", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.PrintPara(border, singlecolor, extendcell, printall);
    }
    /// <summary>
    /// Forwards a single int; as with the other print setters, nothing is returned to confirm the
    /// setting took effect.
    /// </summary>
    public virtual void PrintPageBreak(int breakatstart)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("PrintPageBreak", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.PrintPageBreak(breakatstart);
    }
    /// <summary>
    /// The length value is not checked for sign or zero before it reaches the control.
    /// </summary>
    public virtual void PrintAdjustPageLen(int len)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("PrintAdjustPageLen", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.PrintAdjustPageLen(len);
    }
    /// <summary>
    /// Undo, Redo and DiscardUndo keep no history in the wrapper. All undo state lives inside the
    /// control, and GetUndoState and GetRedoState below are the only way to read it from here.
    /// </summary>
    public virtual void Undo()
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("Undo", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.Undo();
    }
    public virtual void Redo()
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("Redo", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.Redo();
    }
    /// <summary>
    /// Takes no arguments and returns nothing, so the effect can only be observed through
    /// GetUndoState and GetRedoState afterwards.
    /// </summary>
    public virtual void DiscardUndo()
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("DiscardUndo", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.DiscardUndo();
    }
    /// <summary>
    /// Returns the control's undo state as a raw int; the wrapper gives it no meaning.
    /// </summary>
    public virtual int GetUndoState()
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("GetUndoState", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.GetUndoState();
        return _ret_val;
    }
    public virtual int GetRedoState()
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("GetRedoState", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.GetRedoState();
        return _ret_val;
    }
    /// <summary>
    /// The switch is an int, not a bool, and goes through unchanged. The parameter shares the
    /// method's name, which C# permits, so inside the body enableUndo refers to the argument.
    /// </summary>
    public virtual void EnableUndo(int enableUndo)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("EnableUndo", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.EnableUndo(enableUndo);
    }
    /// <summary>
    /// The four strings are forwarded in the order username, serverdns, productid, password. The
    /// int result comes back unchanged, and none of the values is stored by the wrapper.
    /// </summary>
    public virtual int Login(string username, string serverdns, string productid, string password)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("Login", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.Login(username, serverdns, productid, password);
        return _ret_val;
    }
    /// <summary>
    /// The font is given as an int. This matches the int that FindFontIndex returns and that
    /// GetFontName accepts, while size is a separate int.
    /// </summary>
    public virtual void SetDefaultFont(int font, int size)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("SetDefaultFont", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.SetDefaultFont(font, size);
    }
    /// <summary>
    /// Takes no arguments; whatever repaint it causes is the control's own work.
    /// </summary>
    public virtual void ReDraw()
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("ReDraw", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.ReDraw();
    }
    /// <summary>
    /// Maps an int to a string by asking the control; the wrapper neither caches names nor checks
    /// the index.
    /// </summary>
    public virtual string GetFontName(int fontindex)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("GetFontName", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        string _ret_val = ocx.GetFontName(fontindex);
        return _ret_val;
    }
    /// <summary>
    /// Goes from a name string to an int, the reverse direction of GetFontName. The add int is
    /// forwarded without interpretation.
    /// </summary>
    public virtual int FindFontIndex(string name, int add)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("FindFontIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.FindFontIndex(name, add);
        return _ret_val;
    }
    /// <summary>
    /// GetColor and FindColorIndex mirror the font pair: one takes an index and yields an int
    /// color, the other takes an int color plus the add flag and yields an index.
    /// </summary>
    public virtual int GetColor(int colorindex)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("GetColor", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.GetColor(colorindex);
        return _ret_val;
    }
    public virtual int FindColorIndex(int color, int add)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("FindColorIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.FindColorIndex(color, add);
        return _ret_val;
    }
    /// <summary>
    /// The id, menu text and flags are passed by position; the wrapper does not check for a
    /// duplicate id.
    /// </summary>
    public virtual void AddPopMenu(int id, string text, int flags)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("AddPopMenu", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.AddPopMenu(id, text, flags);
    }
    /// <summary>
    /// The connection string is forwarded verbatim. None of the database methods below take a
    /// connection or rowset handle, so whichever connection and rowset they act on is held inside
    /// the control rather than passed through the wrapper.
    /// </summary>
    public virtual int OpenDatabase(string connectstr)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("OpenDatabase", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.OpenDatabase(connectstr);
        return _ret_val;
    }
    /// <summary>
    /// Returns the control's single string as is; any splitting into table names is left to the
    /// caller.
    /// </summary>
    public virtual string GetTables()
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("GetTables", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        string _ret_val = ocx.GetTables();
        return _ret_val;
    }
    /// <summary>
    /// The table name is forwarded unchanged, and the field list comes back as one string, like
    /// GetTables.
    /// </summary>
    public virtual string GetFields(string tablename)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("GetFields", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        string _ret_val = ocx.GetFields(tablename);
        return _ret_val;
    }
    /// <summary>
    /// The SQL text, type and option go through verbatim; the wrapper builds no query and adds no
    /// quoting.
    /// </summary>
    public virtual int OpenRowset(string sqlstr, int type, int option)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("OpenRowset", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.OpenRowset(sqlstr, type, option);
        return _ret_val;
    }
    /// <summary>
    /// IsEOF and IsBOF report cursor position as ints. Loops such as "while (IsEOF() == 0)
    /// MoveNext(...)" rely on whatever values the control returns, since the wrapper does not
    /// convert them.
    /// </summary>
    public virtual int IsEOF()
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("IsEOF", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.IsEOF();
        return _ret_val;
    }
    public virtual int IsBOF()
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("IsBOF", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.IsBOF();
        return _ret_val;
    }
    /// <summary>
    /// The direction flag is an int alongside the skip count; both go through without range checks,
    /// so a negative skips value is not rejected here.
    /// </summary>
    public virtual int MoveNext(int skips, int forward)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("MoveNext", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.MoveNext(skips, forward);
        return _ret_val;
    }
    /// <summary>
    /// MoveFirst and MoveLast take no arguments and return the control's int result unchanged.
    /// </summary>
    public virtual int MoveFirst()
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("MoveFirst", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.MoveFirst();
        return _ret_val;
    }
    public virtual int MoveLast()
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("MoveLast", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.MoveLast();
        return _ret_val;
    }
    /// <summary>
    /// Field-indexed methods pass the int index straight through. The index base is whatever the
    /// control uses, since the wrapper does not adjust it.
    /// </summary>
    public virtual int GetFieldDataType(int fieldindex)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("GetFieldDataType", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.GetFieldDataType(fieldindex);
        return _ret_val;
    }
    /// <summary>
    /// Returns a double read from the control; no conversion from the string form happens here.
    /// </summary>
    public virtual double GetFieldFloat(int fieldindex)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("GetFieldFloat", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        double _ret_val = ocx.GetFieldFloat(fieldindex);
        return _ret_val;
    }
    /// <summary>
    /// Returns the field's value as the control's string, with no trimming or null substitution.
    /// </summary>
    public virtual string GetFieldString(int fieldindex)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("GetFieldString", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        string _ret_val = ocx.GetFieldString(fieldindex);
        return _ret_val;
    }
    /// <summary>
    /// The setter returns the control's int result, so a failed write shows up only in that value
    /// and not as an exception.
    /// </summary>
    public virtual int SetFieldFloat(int fieldindex, double value)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("SetFieldFloat", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.SetFieldFloat(fieldindex, value);
        return _ret_val;
    }
    /// <summary>
    /// The at-sign lets the keyword string serve as the parameter name, and the value is passed
    /// unchanged to the control.
    /// </summary>
    public virtual int SetFieldString(int fieldindex, string @string)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("SetFieldString", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.SetFieldString(fieldindex, @string);
        return _ret_val;
    }
    /// <summary>
    /// AddRecord, DeleteRecord, EditRecord and Commit each take no arguments and return the
    /// control's int. Any required sequence among them, such as editing before committing, is not
    /// enforced by the wrapper.
    /// </summary>
    public virtual int AddRecord()
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("AddRecord", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.AddRecord();
        return _ret_val;
    }
    public virtual int DeleteRecord()
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("DeleteRecord", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.DeleteRecord();
        return _ret_val;
    }
    public virtual int EditRecord()
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("EditRecord", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.EditRecord();
        return _ret_val;
    }
    public virtual int Commit()
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("Commit", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.Commit();
        return _ret_val;
    }
    /// <summary>
    /// CloseDatabase and CloseRowset return nothing. A caller gets no status from closing, only the
    /// exception when ocx is null.
    /// </summary>
    public virtual void CloseDatabase()
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("CloseDatabase", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.CloseDatabase();
    }
    public virtual void CloseRowset()
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("CloseRowset", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.CloseRowset();
    }
    /// <summary>
    /// The language string is forwarded as given.
    /// </summary>
    public virtual void Localize(string language)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("Localize", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.Localize(language);
    }
    /// <summary>
    /// Seven arguments are passed by position: the cell address, then button text, action, a string
    /// parameter and option.
    /// </summary>
    public virtual void SetButtonCell(int col, int row, int sheet, string btntext, int action, string strpara, int option)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("SetButtonCell", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.SetButtonCell(col, row, sheet, btntext, action, strpara, option);
    }
    /// <summary>
    /// The radio items arrive as a single string; the wrapper does not split or check it.
    /// </summary>
    public virtual void SetRadioCell(int col, int row, int sheet, string list)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("SetRadioCell", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.SetRadioCell(col, row, sheet, list);
    }
    /// <summary>
    /// Same cell address pattern as the other cell-type setters, with the list as one string and an
    /// int option.
    /// </summary>
    public virtual void SetDroplistCell(int col, int row, int sheet, string list, int option)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("SetDroplistCell", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.SetDroplistCell(col, row, sheet, list, option);
    }
    /// <summary>
    /// Differs from SetDroplistCell only in taking an int recordset in place of the string list;
    /// both forward option last.
    /// </summary>
    public virtual void SetDroplistCell2(int col, int row, int sheet, int recordset, int option)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("SetDroplistCell2", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.SetDroplistCell2(col, row, sheet, recordset, option);
    }
    /// <summary>
    /// The label text and option are forwarded unchanged after the cell address.
    /// </summary>
    public virtual void SetCheckCell(int col, int row, int sheet, string text, int option)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("SetCheckCell", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.SetCheckCell(col, row, sheet, text, option);
    }
    /// <summary>
    /// The minimum, maximum and step are doubles passed through without checks. A reversed pair
    /// like min 10 and max 1, or a step of 0, reaches the control exactly as given.
    /// </summary>
    public virtual void SetSpinCell(int col, int row, int sheet, double min, double max, double step)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("SetSpinCell", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.SetSpinCell(col, row, sheet, min, max, step);
    }
    /// <summary>
    /// Takes an int recordset and key column after the cell address; neither is checked against any
    /// rowset opened through OpenRowset.
    /// </summary>
    public virtual void SetDropwndCell(int col, int row, int sheet, int recordset, int keycol, int option)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("SetDropwndCell", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.SetDropwndCell(col, row, sheet, recordset, keycol, option);
    }
    /// <summary>
    /// Takes only the cell address and returns nothing.
    /// </summary>
    public virtual void SetNormalCell(int col, int row, int sheet)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("SetNormalCell", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.SetNormalCell(col, row, sheet);
    }
    /// <summary>
    /// Returns the cell's type as the control's raw int.
    /// </summary>
    public virtual int GetCellType(int col, int row, int sheet)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("GetCellType", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.GetCellType(col, row, sheet);
        return _ret_val;
    }
    /// <summary>
    /// After the code type and text, the four edge values are passed in the order top, left,
    /// bottom, right. Callers used to left, top, right, bottom must reorder their arguments.
    /// </summary>
    public virtual void SetBarCodeCell(int col, int row, int sheet, int codetype, string codetext, int top,
			int left, int bottom, int right)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("SetBarCodeCell", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.SetBarCodeCell(col, row, sheet, codetype, codetext, top, left, bottom, right);
    }
    /// <summary>
    /// RSDefCellSet and RSDefDBSet each take a name plus two strings and return an int. RSDeleteSet
    /// and RSLinkSet take an int set index, and RSGetSetIndex turns a name into such an index.
    /// </summary>
    public virtual int RSDefCellSet(string name, string filename, string rangestr)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("RSDefCellSet", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.RSDefCellSet(name, filename, rangestr);
        return _ret_val;
    }
    public virtual int RSDefDBSet(string name, string connectstr, string sqlstr)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("RSDefDBSet", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.RSDefDBSet(name, connectstr, sqlstr);
        return _ret_val;
    }
    /// <summary>
    /// The set is identified by its int index, not its name; RSGetSetIndex is the shown route from
    /// name to index.
    /// </summary>
    public virtual void RSDeleteSet(int rssetindex)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("RSDeleteSet", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.RSDeleteSet(rssetindex);
    }
    /// <summary>
    /// Eight ints are passed by position: the cell address, the set index, the link type, the
    /// extent in cols and rows, and an option. The control's int result is returned unchanged.
    /// </summary>
    public virtual int RSLinkSet(int col, int row, int sheet, int rssetindex, int linktype, int cols, int rows, int option)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("RSLinkSet", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.RSLinkSet(col, row, sheet, rssetindex, linktype, cols, rows, option);
        return _ret_val;
    }
    /// <summary>
    /// The action int is forwarded after the cell address; nothing is returned.
    /// </summary>
    public virtual void RSAccess(int col, int row, int sheet, int action)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("RSAccess", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.RSAccess(col, row, sheet, action);
    }
    public virtual int RSGetSetIndex(string rssetname)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("RSGetSetIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.RSGetSetIndex(rssetname);
        return _ret_val;
    }
    /// <summary>
    /// Takes only the cell address; no result tells whether a link existed there.
    /// </summary>
    public virtual void RSDelLink(int col, int row, int sheet)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("RSDelLink", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.RSDelLink(col, row, sheet);
    }
    /// <summary>
    /// The chart sits at col, row, sheet. The data area is two column-row pairs, datac1 with datar1
    /// and datac2 with datar2, followed by the axis direction int.
    /// </summary>
    public virtual void SetChartCell(int col, int row, int sheet, int datac1, int datar1, int datac2, int datar2,
			int axisdatadir)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("SetChartCell", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.SetChartCell(col, row, sheet, datac1, datar1, datac2, datar2, axisdatadir);
    }
    /// <summary>
    /// SetChartAxisDir and GetChartAxisDir address the chart by the same col, row, sheet triple, so
    /// a value set here can be read back with identical coordinates.
    /// </summary>
    public virtual void SetChartAxisDir(int col, int row, int sheet, int dir)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("SetChartAxisDir", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.SetChartAxisDir(col, row, sheet, dir);
    }
    public virtual int GetChartAxisDir(int col, int row, int sheet)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("GetChartAxisDir", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.GetChartAxisDir(col, row, sheet);
        return _ret_val;
    }
    /// <summary>
    /// After the cell address, the chart type and x-axis int come before the three strings title,
    /// foot and yAxisTitle, all passed by position.
    /// </summary>
    public virtual void SetChartGeneralData(int col, int row, int sheet, int chartType, int xAxisAttr, string title,
			string foot, string yAxisTitle)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("SetChartGeneralData", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.SetChartGeneralData(col, row, sheet, chartType, xAxisAttr, title, foot, yAxisTitle);
    }
    /// <summary>
    /// The four corners are returned through ref object parameters, while the int return value is
    /// separate. Callers pass object variables, and after the call each holds whatever the control
    /// stored.
    /// </summary>
    public virtual int GetChartDataRange(int col, int row, int sheet, ref object col1, ref object row1,
			ref object col2, ref object row2)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("GetChartDataRange", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        // Passing by ref lets the control's writes to col1 through row2 reach the caller's
        // variables.
        int _ret_val = ocx.GetChartDataRange(col, row, sheet, ref col1, ref row1, ref col2, ref row2);
        return _ret_val;
    }
    /// <summary>
    /// Input, valid-character, case and IME settings each come as a Set and Get pair. The setter
    /// forwards one int para for the cell, and the getter returns an int for the same col, row,
    /// sheet.
    /// </summary>
    public virtual void SetCellInput(int col, int row, int sheet, int para)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("SetCellInput", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.SetCellInput(col, row, sheet, para);
    }
    public virtual int GetCellInput(int col, int row, int sheet)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("GetCellInput", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.GetCellInput(col, row, sheet);
        return _ret_val;
    }
    public virtual void SetCellValidChars(int col, int row, int sheet, int para)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("SetCellValidChars", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.SetCellValidChars(col, row, sheet, para);
    }
    public virtual int GetCellValidChars(int col, int row, int sheet)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("GetCellValidChars", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.GetCellValidChars(col, row, sheet);
        return _ret_val;
    }
    public virtual void SetCellCase(int col, int row, int sheet, int para)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("SetCellCase", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.SetCellCase(col, row, sheet, para);
    }
    public virtual int GetCellCase(int col, int row, int sheet)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("GetCellCase", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.GetCellCase(col, row, sheet);
        return _ret_val;
    }
    /// <summary>
    /// The target position is passed as nextcol then nextrow, keeping the column-first order used
    /// for the cell address.
    /// </summary>
    public virtual void SetCellNextPos(int col, int row, int sheet, int nextcol, int nextrow)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("SetCellNextPos", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.SetCellNextPos(col, row, sheet, nextcol, nextrow);
    }
    public virtual void SetCellIME(int col, int row, int sheet, int para)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("SetCellIME", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.SetCellIME(col, row, sheet, para);
    }
    public virtual int GetCellIME(int col, int row, int sheet)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("GetCellIME", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.GetCellIME(col, row, sheet);
        return _ret_val;
    }
    /// <summary>
    /// The argument order here is type, height, row, sheet, with the size before the row. This
    /// differs from the cell methods, which put the address first.
    /// </summary>
    public virtual void SetRowHeight(int type, int h, int row, int sheet)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("SetRowHeight", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.SetRowHeight(type, h, row, sheet);
    }
    /// <summary>
    /// SetColWidth mirrors SetRowHeight: type, width, column, then sheet.
    /// </summary>
    public virtual void SetColWidth(int type, int w, int col, int sheet)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("SetColWidth", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.SetColWidth(type, w, col, sheet);
    }
    /// <summary>
    /// The getters drop the size argument and keep the type, index, sheet order.
    /// </summary>
    public virtual int GetRowHeight(int type, int row, int sheet)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("GetRowHeight", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.GetRowHeight(type, row, sheet);
        return _ret_val;
    }
    public virtual int GetColWidth(int type, int col, int sheet)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("GetColWidth", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.GetColWidth(type, col, sheet);
        return _ret_val;
    }
    /// <summary>
    /// GetColBestWidth and GetRowBestHeight take only an index, with no sheet or type argument,
    /// unlike GetColWidth and GetRowHeight.
    /// </summary>
    public virtual int GetColBestWidth(int col)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("GetColBestWidth", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.GetColBestWidth(col);
        return _ret_val;
    }
    public virtual int GetRowBestHeight(int row)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("GetRowBestHeight", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.GetRowBestHeight(row);
        return _ret_val;
    }
    /// <summary>
    /// GetLeftCol and GetTopRow take no arguments and return the control's int for the current
    /// view.
    /// </summary>
    public virtual int GetLeftCol()
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("GetLeftCol", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.GetLeftCol();
        return _ret_val;
    }
    public virtual int GetTopRow()
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("GetTopRow", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int _ret_val = ocx.GetTopRow();
        return _ret_val;
    }
    /// <summary>
    /// The column goes through unchecked, and no value is returned to confirm the new left column.
    /// </summary>
    public virtual void SetLeftCol(int col)
    {
        if (ocx == null)
        {
            throw new AxHost.InvalidActiveXStateException("SetLeftCol", AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        ocx.SetLeftCol(col);
    }
}

}
