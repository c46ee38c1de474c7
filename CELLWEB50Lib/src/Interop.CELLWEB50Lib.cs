/*
 * Declares the dispatch interface through which managed code drives a spreadsheet-style control:
 * cells addressed by column, row and sheet, formulas, printing, charts, images, named variables, a
 * database rowset, and file import and export. No managed body exists, so COM interop turns each
 * call into an IDispatch invocation keyed by DispId. Strings go as BSTRs, and many results come
 * back through boxed VARIANT ref arguments. All state lives in the control: the current sheet, the
 * selection, the open database and rowset, and the cursors behind the First and Next pairs. Calls
 * that rely on that state must come in the order those pairs imply.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace CELLWEB50Lib
{
	/// <summary>
	/// Every call on this interface goes through IDispatch, because its interface type is
	/// ComInterfaceType.InterfaceIsIDispatch. The runtime looks each member up by its DispId, not
	/// by its position in the declaration. Declaration order can therefore change freely, but each
	/// DispId must keep matching the control's type library, or calls reach the wrong member.
	/// TypeLibType combines the hidden and dispatchable type-library flags.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[Guid("7AE5825D-0F2C-4833-928D-C91B9606E7F8")]
	public partial interface _DCellWeb
	{
		/// <summary>
		/// Every member carries InternalCall with MethodCodeType.Runtime. This means the body is
		/// supplied by the runtime's COM interop layer and no managed implementation exists. Any
		/// new member must carry the same attributes, or it will not be routed to the control.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(247)]
		void S(int col, int row, int sheet, [MarshalAs(UnmanagedType.BStr), In] string str);

		/// <summary>
		/// Has the same argument list as the one-letter member at DispId 247 but is bound to DispId
		/// 47. The two therefore reach different entries in the control. The matching parameter
		/// shapes mean the compiler cannot catch a call made to the wrong one.
		/// </summary>
		[DispId(47)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetCellString(int col, int row, int sheet, [MarshalAs(UnmanagedType.BStr), In] string strValue);

		/// <summary>
		/// The argument list matches SetCellDouble at DispId 48, but this member is bound to DispId
		/// 246. The double is passed by value as an 8-byte IEEE value, so 0.1 reaches the control
		/// with the same binary rounding it has in managed code.
		/// </summary>
		[DispId(246)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void D(int col, int row, int sheet, double value);

		/// <summary>
		/// dblValue travels as a double inside the dispatch call. C# widens an int argument
		/// implicitly, so SetCellDouble(col, row, sheet, 5) sends 5.0 with no cast in the caller.
		/// </summary>
		[DispId(48)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetCellDouble(int col, int row, int sheet, double dblValue);

		/// <summary>
		/// Two BSTRs follow the cell address, text first and url second. Both are string, so
		/// swapping them still compiles but sends each value to the other position.
		/// </summary>
		[DispId(248)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void H(int col, int row, int sheet, [MarshalAs(UnmanagedType.BStr), In] string text, [MarshalAs(UnmanagedType.BStr), In] string url);

		/// <summary>
		/// Takes the count first and the sheet index second. GetCols takes only the sheet index.
		/// SetRows at DispId 39 uses the same count-then-sheet order, so the two setters can be
		/// called with the same pattern.
		/// </summary>
		[DispId(37)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetCols(int cols, int sheetindex);

		/// <summary>
		/// The count comes back as a plain int return value rather than through a VARIANT, so no
		/// cast or Convert call is needed after the call.
		/// </summary>
		[DispId(38)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetCols(int sheetindex);

		/// <summary>
		/// Mirrors SetCols: rows first, then sheetindex. Passing SetRows(sheet, rows) by mistake
		/// compiles, because both are int, and sends the sheet index as the row count.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(39)]
		void SetRows(int rows, int sheetindex);

		[DispId(40)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetRows(int sheetindex);

		/// <summary>
		/// Argument order is start, count, sheet. InsertCol(3, 2, sheet) passes start 3 and count
		/// 2, and any shifting of the existing columns is done inside the control. InsertRow,
		/// DeleteCol and DeleteRow at DispIds 42 to 44 share this three-int shape, so confusing
		/// them still compiles.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(41)]
		void InsertCol(int startcol, int count, int sheetindex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(42)]
		void InsertRow(int startrow, int count, int sheetindex);

		[DispId(43)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void DeleteCol(int startcol, int count, int sheetindex);

		[DispId(44)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void DeleteRow(int startrow, int count, int sheetindex);

		/// <summary>
		/// Takes only a start position and a count, with no sheet index, unlike the row and column
		/// inserts. The count parameter is spelled counts here but count in DeleteSheet. Dispatch
		/// binds arguments by position, so the spelling has no effect on calls.
		/// </summary>
		[DispId(45)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void InsertSheet(int start, int counts);

		[DispId(46)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void DeleteSheet(int start, int count);

		/// <summary>
		/// The returned BSTR is turned into a new managed string by interop. GetCellDouble at
		/// DispId 50 reads the same col, row, sheet address, and GetCellDataType at DispId 51
		/// returns an int for that address as well.
		/// </summary>
		[DispId(49)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetCellString(int col, int row, int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(50)]
		double GetCellDouble(int col, int row, int sheet);

		/// <summary>
		/// Returns a bare int code, not an enum. This interface declares no managed constants for
		/// its values, so callers compare the result with numbers agreed with the control.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(51)]
		int GetCellDataType(int col, int row, int sheet);

		/// <summary>
		/// Starts a run of Set and Get pairs from DispId 52 to 93. Each setter takes col, row,
		/// sheet and an int para, and the getter with the next higher id takes the same address and
		/// returns an int. The font size pair uses float instead, and the two border pairs add a
		/// pos argument. para is passed through untouched.
		/// </summary>
		[DispId(52)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetCellAlign(int col, int row, int sheet, int para);

		[DispId(53)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetCellAlign(int col, int row, int sheet);

		[DispId(54)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetCellTextStyle(int col, int row, int sheet, int para);

		[DispId(55)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetCellTextStyle(int col, int row, int sheet);

		[DispId(56)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetCellNumType(int col, int row, int sheet, int para);

		[DispId(57)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetCellNumType(int col, int row, int sheet);

		/// <summary>
		/// para is an int, so a value held as long or double needs an explicit cast. A cast from
		/// double truncates toward zero: (int)2.9 is 2 and (int)-2.9 is -2.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(58)]
		void SetCellDigital(int col, int row, int sheet, int para);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(59)]
		int GetCellDigital(int col, int row, int sheet);

		/// <summary>
		/// The per-cell form takes col, row, sheet, para. The sheet-wide SetSheetHideZero at DispId
		/// 522 takes para first and the sheet second, so arguments moved between the two calls must
		/// be reordered.
		/// </summary>
		[DispId(60)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetCellHideZero(int col, int row, int sheet, int para);

		[DispId(61)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetCellHideZero(int col, int row, int sheet);

		[DispId(62)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetCellSeparator(int col, int row, int sheet, int para);

		[DispId(63)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetCellSeparator(int col, int row, int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(64)]
		void SetCellMinus(int col, int row, int sheet, int para);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(65)]
		int GetCellMinus(int col, int row, int sheet);

		[DispId(66)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetCellCurrency(int col, int row, int sheet, int para);

		[DispId(67)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetCellCurrency(int col, int row, int sheet);

		[DispId(68)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetCellDateStyle(int col, int row, int sheet, int para);

		[DispId(69)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetCellDateStyle(int col, int row, int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(70)]
		void SetCellTimeStyle(int col, int row, int sheet, int para);

		[DispId(71)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetCellTimeStyle(int col, int row, int sheet);

		[DispId(72)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetCellSpecial(int col, int row, int sheet, int para);

		[DispId(73)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetCellSpecial(int col, int row, int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(74)]
		void SetCellTextColor(int col, int row, int sheet, int para);

		[DispId(75)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetCellTextColor(int col, int row, int sheet);

		/// <summary>
		/// para is a raw int. GetColor and FindColorIndex at DispIds 169 and 170 convert between a
		/// colorindex and a colour value. The declaration alone does not say which of the two forms
		/// this para expects.
		/// </summary>
		[DispId(76)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetCellBackColor(int col, int row, int sheet, int para);

		[DispId(77)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetCellBackColor(int col, int row, int sheet);

		/// <summary>
		/// The font is passed as an int rather than a name. GetFontName and FindFontIndex at
		/// DispIds 167 and 168 translate between an int index and a BSTR name. The declaration does
		/// not state which form para takes.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(78)]
		void SetCellFont(int col, int row, int sheet, int para);

		[DispId(79)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetCellFont(int col, int row, int sheet);

		[DispId(80)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetCellFontStyle(int col, int row, int sheet, int para);

		[DispId(81)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetCellFontStyle(int col, int row, int sheet);

		/// <summary>
		/// Unlike the other setters in this run, the value is a float, marshaled as a 4-byte
		/// single. A double needs a cast or the f suffix, as in 10.5f. Single precision holds about
		/// 7 significant digits: 10.5f is exact, but 10.1f is stored as 10.1000003814697.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(82)]
		void SetCellFontSize(int col, int row, int sheet, float para);

		/// <summary>
		/// Returns float. Comparing it with a double literal widens it first: 10.1f becomes
		/// 10.100000381469727, which is not equal to 10.1. Compare against 10.1f or use a tolerance
		/// instead.
		/// </summary>
		[DispId(83)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		float GetCellFontSize(int col, int row, int sheet);

		/// <summary>
		/// pos sits between sheet and para and is part of the address. To read the value back,
		/// GetCellBorder at DispId 85 must be given the same col, row, sheet and pos.
		/// </summary>
		[DispId(84)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetCellBorder(int col, int row, int sheet, int pos, int para);

		[DispId(85)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetCellBorder(int col, int row, int sheet, int pos);

		/// <summary>
		/// Has the same five-int shape as SetCellBorder, so swapping the two calls compiles. Only
		/// DispIds 84 and 86 keep them apart.
		/// </summary>
		[DispId(86)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetCellBorderClr(int col, int row, int sheet, int pos, int para);

		[DispId(87)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetCellBorderClr(int col, int row, int sheet, int pos);

		[DispId(88)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetCellInput(int col, int row, int sheet, int para);

		[DispId(89)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetCellInput(int col, int row, int sheet);

		[DispId(90)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetCellValidChars(int col, int row, int sheet, int para);

		[DispId(91)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetCellValidChars(int col, int row, int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(92)]
		void SetCellCase(int col, int row, int sheet, int para);

		[DispId(93)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetCellCase(int col, int row, int sheet);

		/// <summary>
		/// Breaks the pairing pattern. Two ints, nextcol then nextrow, follow the address, and
		/// DispId 95 after it belongs to SetCellIME. This interface declares no getter for this
		/// value.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(94)]
		void SetCellNextPos(int col, int row, int sheet, int nextcol, int nextrow);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(95)]
		void SetCellIME(int col, int row, int sheet, int para);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(96)]
		int GetCellIME(int col, int row, int sheet);

		/// <summary>
		/// type selects how H is interpreted. The height argument named H is separate from the
		/// one-letter member H above.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(97)]
		void SetRowHeight(int type, int H, int row, int sheet);

		/// <summary>
		/// In SetColWidth the width follows type and precedes the column. In the Get forms type
		/// comes first and there is no value argument.
		/// </summary>
		[DispId(98)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetColWidth(int type, int w, int col, int sheet);

		/// <summary>
		/// Takes type first, then row and sheet, and returns an int directly. A value written with
		/// SetRowHeight(type, h, row, sheet) is read with GetRowHeight(type, row, sheet). The type
		/// passed must match, since it is part of what is asked for.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(99)]
		int GetRowHeight(int type, int row, int sheet);

		[DispId(100)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetColWidth(int type, int col, int sheet);

		/// <summary>
		/// Takes only a column, with no sheet and no type, unlike GetColWidth at DispId 100. No
		/// argument of this call picks the sheet it applies to. GetRowBestHeight at DispId 102 has
		/// the same one-argument shape.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(101)]
		int GetColBestWidth(int col);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(102)]
		int GetRowBestHeight(int row);

		/// <summary>
		/// GetLeftCol, GetTopRow, SetLeftCol and SetTopRow at DispIds 103 to 106 take no sheet
		/// argument. Each reads or writes a single int.
		/// </summary>
		[DispId(103)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetLeftCol();

		[DispId(104)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetTopRow();

		[DispId(105)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetLeftCol(int col);

		[DispId(106)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetTopRow(int row);

		/// <summary>
		/// GetCurrentCol and GetCurrentRow are two separate dispatch calls. Reading both describes
		/// one cell only if nothing moves the current cell between the two calls.
		/// </summary>
		[DispId(107)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetCurrentCol();

		[DispId(108)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetCurrentRow();

		/// <summary>
		/// Takes col and row only, with no sheet. SetCurSheet at DispId 110 is the separate member
		/// that takes a sheet index.
		/// </summary>
		[DispId(109)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void MoveToCell(int col, int row);

		/// <summary>
		/// Takes a sheet index. SetCurSheetEx at DispId 473 takes a sheet name instead.
		/// GetSheetIndex at DispId 474 maps a name to an int, so a caller holding a name can use
		/// either member.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(110)]
		void SetCurSheet(int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(111)]
		int GetCurSheet();

		/// <summary>
		/// Corners are col1, row1, col2, row2, with no sheet. Paste at DispId 114 takes the target
		/// col and row separately, so copying a range to another place takes two calls.
		/// </summary>
		[DispId(112)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void CopyRange(int col1, int row1, int col2, int row2);

		[DispId(113)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void CutRange(int col1, int row1, int col2, int row2);

		/// <summary>
		/// samesize and skipblank are int flags passed through to the control.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(114)]
		void Paste(int col, int row, int type, int samesize, int skipblank);

		/// <summary>
		/// Four corners and no sheet. SelectRange2 at DispId 566 takes the identical arguments but
		/// is a different dispatch entry. GetSelectRange and GetSelectRangeJ read a selection back
		/// in two different styles.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(115)]
		void SelectRange(int col1, int row1, int col2, int row2);

		/// <summary>
		/// Each ref object parameter marshaled as UnmanagedType.Struct travels as a VARIANT. The
		/// caller passes a boxed value or null, and the control writes the result back as a new
		/// boxed object. Read it with a cast or Convert after the call. The original local is
		/// replaced, not modified in place.
		/// </summary>
		[DispId(116)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void GetSelectRange([MarshalAs(UnmanagedType.Struct), In, Out] ref object startcol, [MarshalAs(UnmanagedType.Struct), In, Out] ref object startrow, [MarshalAs(UnmanagedType.Struct), In, Out] ref object endCol, [MarshalAs(UnmanagedType.Struct), In, Out] ref object endRow);

		[DispId(117)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ClearSelection();

		/// <summary>
		/// Returns an int, not a bool, so interop converts nothing to true or false. The caller
		/// decides how to read the number.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(118)]
		int IsCellSelected(int col, int row);

		/// <summary>
		/// Returns an int, whereas the plain cell setters return nothing. The formula text goes as
		/// a BSTR. GetFormula at DispId 281 takes the same col, row, sheet to read a formula back
		/// as a string.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(119)]
		int SetFormula(int col, int row, int sheet, [MarshalAs(UnmanagedType.BStr), In] string text);

		/// <summary>
		/// CalculateAll takes no argument, and CalculateSheet at DispId 121 takes one sheet index.
		/// Neither returns a value, so any result is seen only by reading cells afterwards.
		/// </summary>
		[DispId(120)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void CalculateAll();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(121)]
		void CalculateSheet(int sheet);

		[DispId(122)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int IsFormulaCell(int col, int row, int sheet);

		/// <summary>
		/// type is an in/out VARIANT that receives a value alongside the returned string. Pass a
		/// local object and read it after the call.
		/// </summary>
		[DispId(123)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string CalcStrFormula([MarshalAs(UnmanagedType.BStr), In] string text, int col, int row, int sheet, [MarshalAs(UnmanagedType.Struct), In, Out] ref object type);

		/// <summary>
		/// Same shape as CalcStrFormula, but the result is returned as a double.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(124)]
		double CalcNumFormula([MarshalAs(UnmanagedType.BStr), In] string text, int col, int row, int sheet, [MarshalAs(UnmanagedType.Struct), In, Out] ref object type);

		/// <summary>
		/// Takes the four corners col1, row1, col2, row2 and no sheet. UnmergeCells at DispId 126
		/// has the same shape. GetMergeRange at DispId 127 starts from one cell and returns the
		/// corners through VARIANTs.
		/// </summary>
		[DispId(125)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void MergeCells(int col1, int row1, int col2, int row2);

		[DispId(126)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void UnmergeCells(int col1, int row1, int col2, int row2);

		/// <summary>
		/// The range comes back through four VARIANT ref parameters. The int result is returned
		/// separately from those outputs.
		/// </summary>
		[DispId(127)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetMergeRange(int col, int row, [MarshalAs(UnmanagedType.Struct), In, Out] ref object startcol, [MarshalAs(UnmanagedType.Struct), In, Out] ref object startrow, [MarshalAs(UnmanagedType.Struct), In, Out] ref object endCol, [MarshalAs(UnmanagedType.Struct), In, Out] ref object endRow);

		[DispId(128)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetOcxFileName();

		/// <summary>
		/// The password is passed as a plain BSTR string, together with the file URL, port and
		/// user.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(129)]
		int ImportFTPFile([MarshalAs(UnmanagedType.BStr), In] string fileurl, int port, [MarshalAs(UnmanagedType.BStr), In] string user, [MarshalAs(UnmanagedType.BStr), In] string password);

		/// <summary>
		/// Same four arguments in the same order as ImportFTPFile: file URL, port, user, password.
		/// The port is a 32-bit int argument of its own, so a value such as 21 is passed as a
		/// number and not as part of the URL text.
		/// </summary>
		[DispId(130)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int ExportFTPFile([MarshalAs(UnmanagedType.BStr), In] string fileurl, int port, [MarshalAs(UnmanagedType.BStr), In] string user, [MarshalAs(UnmanagedType.BStr), In] string password);

		/// <summary>
		/// password is passed to the control as given. An empty string is still sent as a BSTR, not
		/// as null.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(131)]
		int OpenFile([MarshalAs(UnmanagedType.BStr), In] string filename, [MarshalAs(UnmanagedType.BStr), In] string password);

		/// <summary>
		/// Takes no filename. GetFileName at DispId 270 returns the name the control holds as a
		/// BSTR. SaveAsFile at DispId 451 is the member that takes a filename explicitly.
		/// </summary>
		[DispId(132)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int SaveFile();

		/// <summary>
		/// withdlg and valuesheet are ints. PrintPreview at DispId 134 takes pageset and valuesheet
		/// in the same two positions. PrintPreviewEx at DispId 135 adds a third, bool argument.
		/// </summary>
		[DispId(133)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void PrintSheet(int withdlg, int valuesheet);

		[DispId(134)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void PrintPreview(int pageset, int valuesheet);

		/// <summary>
		/// The DispIds jump from 134 to 136 here. Id 135 belongs to PrintPreviewEx, declared near
		/// the end of the interface.
		/// </summary>
		[DispId(136)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void PrintPageSetup();

		/// <summary>
		/// Returns an int. PrintGetPaper at DispId 138 returns the paper value as an int, and
		/// papersize is an int code passed through unchanged.
		/// </summary>
		[DispId(137)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int PrintSetPaper(int papersize);

		[DispId(138)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int PrintGetPaper();

		/// <summary>
		/// scale is a double and has no sheet index. SetScreenScale at DispId 279 also takes a
		/// double, but puts a sheetindex first. PrintGetScale at DispId 140 returns the double for
		/// reading back.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(139)]
		void PrintSetScale(double scale);

		[DispId(140)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		double PrintGetScale();

		[DispId(141)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void PrintSetOrient(int orient);

		[DispId(142)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int PrintGetOrient();

		/// <summary>
		/// Takes three BSTRs, left, mid and right, in that order. PrintSetFoot at DispId 144 has
		/// the same shape. PrintGetHeader and PrintGetFooter return one string each, so the three
		/// parts do not come back as separate values.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(143)]
		void PrintSetHead([MarshalAs(UnmanagedType.BStr), In] string left, [MarshalAs(UnmanagedType.BStr), In] string mid, [MarshalAs(UnmanagedType.BStr), In] string right);

		[DispId(144)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void PrintSetFoot([MarshalAs(UnmanagedType.BStr), In] string left, [MarshalAs(UnmanagedType.BStr), In] string mid, [MarshalAs(UnmanagedType.BStr), In] string right);

		/// <summary>
		/// The printer name is a BSTR. GetPrinter at DispId 359 returns a name, and
		/// PrintSetDefautPrinter at DispId 490 takes no name at all.
		/// </summary>
		[DispId(145)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetPrinter([MarshalAs(UnmanagedType.BStr), In] string printername);

		/// <summary>
		/// Four corners and no sheet. PrintRangeEx at DispId 465 adds the sheet as a fifth
		/// argument. GetPrintRangeEx at DispId 466 reads a range back for a given sheet through
		/// VARIANTs.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(146)]
		void PrintRange(int col1, int row1, int col2, int row2);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(147)]
		void PrintSetAlign(int horiz, int vert);

		/// <summary>
		/// font, size, style and color are all ints in that order. The font is an int rather than a
		/// name, and the size is an int, not the float that SetCellFontSize takes.
		/// </summary>
		[DispId(148)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void PrintSetHeaderFont(int font, int size, int style, int color);

		/// <summary>
		/// Order is top, left, bottom, right, which differs from the left, top, right, bottom order
		/// of GetCellRect at DispId 463. PrintGetMargin at DispId 455 reads one side per call
		/// through its SideFlag argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(149)]
		void PrintSetMargin(int top, int left, int bottom, int right);

		/// <summary>
		/// The four title setters each take a start and an end index. Their getters at DispIds 348
		/// to 351 return the pair through two VARIANT ref arguments, not as a return value.
		/// </summary>
		[DispId(150)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void PrintSetTopTitle(int startrow, int endRow);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(151)]
		void PrintSetBottomTitle(int startrow, int endRow);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(152)]
		void PrintSetLeftTitle(int startcol, int endCol);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(153)]
		void PrintSetRightTitle(int startcol, int endCol);

		[DispId(154)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void PrintLabel(int toplabel, int sidelabel);

		/// <summary>
		/// Takes four ints, and the first parameter is spelled Border with a capital letter.
		/// GetPrintPara at DispId 357 returns a single int, so the four values are not read back as
		/// separate results.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(155)]
		void PrintPara(int Border, int singlecolor, int extendcell, int printall);

		[DispId(156)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void PrintPageBreak(int breakatstart);

		[DispId(157)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void PrintAdjustPageLen(int len);

		/// <summary>
		/// Undo, Redo and DiscardUndo take no arguments and return nothing. GetUndoState and
		/// GetRedoState at DispIds 161 and 162 return ints that can be checked before calling them.
		/// </summary>
		[DispId(158)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Undo();

		[DispId(159)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Redo();

		[DispId(160)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void DiscardUndo();

		[DispId(161)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetUndoState();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(162)]
		int GetRedoState();

		/// <summary>
		/// The parameter has the same name as the method. C# allows this, and dispatch binds
		/// arguments by position, so the name has no effect on calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(163)]
		void EnableUndo(int EnableUndo);

		/// <summary>
		/// username, serverdns, productid and password are sent to the control as BSTRs, in exactly
		/// this order.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(164)]
		int Login([MarshalAs(UnmanagedType.BStr), In] string username, [MarshalAs(UnmanagedType.BStr), In] string serverdns, [MarshalAs(UnmanagedType.BStr), In] string productid, [MarshalAs(UnmanagedType.BStr), In] string password);

		/// <summary>
		/// font and size are both ints here. GetDefaultFontName at DispId 491 returns the font as a
		/// string and GetDefaultFontSize at DispId 492 returns the size as an int. The font
		/// therefore reads back in a different form from the one set.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(165)]
		void SetDefaultFont(int font, int size);

		/// <summary>
		/// ReDraw and Invalidate at DispId 251 are separate dispatch members. Neither takes an
		/// argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(166)]
		void ReDraw();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(167)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetFontName(int fontindex);

		/// <summary>
		/// add is an int flag passed after the name. FindColorIndex at DispId 170 uses the same
		/// value-then-add shape for colours.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(168)]
		int FindFontIndex([MarshalAs(UnmanagedType.BStr), In] string name, int add);

		[DispId(169)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetColor(int colorindex);

		[DispId(170)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int FindColorIndex(int color, int add);

		[DispId(171)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void AddPopMenu(int id, [MarshalAs(UnmanagedType.BStr), In] string text, int flags);

		/// <summary>
		/// The connection string is one BSTR with no separate user or password arguments. The int
		/// result is the only report this call gives. RSDefDBSet at DispId 204 takes a connection
		/// string in the same form, together with a name and SQL text.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(172)]
		int OpenDatabase([MarshalAs(UnmanagedType.BStr), In] string connectstr);

		/// <summary>
		/// Returns one BSTR rather than an array. If there is more than one table name, they all
		/// come back inside that single string. GetFields at DispId 174 returns one string for a
		/// given table in the same way.
		/// </summary>
		[DispId(173)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTables();

		[DispId(174)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetFields([MarshalAs(UnmanagedType.BStr), In] string tablename);

		/// <summary>
		/// sqlstr is a BSTR, followed by two ints, type and option, that are passed through. The
		/// int result is returned directly, not through a VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(175)]
		int OpenRowset([MarshalAs(UnmanagedType.BStr), In] string sqlstr, int type, int option);

		/// <summary>
		/// IsEOF and IsBOF return int, not bool. A loop that calls MoveNext until the end compares
		/// the int itself, because interop does not turn it into true or false.
		/// </summary>
		[DispId(176)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int IsEOF();

		[DispId(177)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int IsBOF();

		/// <summary>
		/// IsEOF, IsBOF and the Move methods act on the rowset opened by OpenRowset. They depend on
		/// a prior successful OpenDatabase and OpenRowset.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(178)]
		int MoveNext(int skips, int forward);

		[DispId(179)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int MoveFirst();

		[DispId(180)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int MoveLast();

		/// <summary>
		/// fieldindex is an int position, not a name. GetFields returns names only as one string,
		/// so turning a name into an index happens outside this interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(181)]
		int GetFieldDataType(int fieldindex);

		/// <summary>
		/// Returns a double even though the name says Float. SetFieldFloat at DispId 184 also takes
		/// a double, so no single-precision rounding happens in either direction.
		/// </summary>
		[DispId(182)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		double GetFieldFloat(int fieldindex);

		[DispId(183)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetFieldString(int fieldindex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(184)]
		int SetFieldFloat(int fieldindex, double value);

		[DispId(185)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int SetFieldString(int fieldindex, [MarshalAs(UnmanagedType.BStr), In] string @string);

		[DispId(186)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int AddRecord();

		[DispId(187)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int DeleteRecord();

		[DispId(188)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int EditRecord();

		/// <summary>
		/// Commit follows AddRecord or EditRecord and the SetField calls on the current row of the
		/// open rowset.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(189)]
		int Commit();

		/// <summary>
		/// CloseDatabase and CloseRowset are separate. The rowset can be closed while the
		/// connection stays open for another OpenRowset.
		/// </summary>
		[DispId(190)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void CloseDatabase();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(191)]
		void CloseRowset();

		/// <summary>
		/// TypeLibFuncFlags.FHidden marks this member hidden in the type library. It is still callable
		/// through this interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(192)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void Localize([MarshalAs(UnmanagedType.BStr), In] string language);

		/// <summary>
		/// After the address the types alternate: btntext (BSTR), action (int), strpara (BSTR),
		/// option (int). Swapping btntext and strpara still compiles. GetBtnCellString at DispId
		/// 515 reads a string back for the same cell.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(193)]
		void SetButtonCell(int col, int row, int sheet, [MarshalAs(UnmanagedType.BStr), In] string btntext, int action, [MarshalAs(UnmanagedType.BStr), In] string strpara, int option);

		/// <summary>
		/// list is one BSTR, so several entries travel inside a single string. How they are
		/// separated is up to the control; nothing declared here sets it. GetRadioCellString at
		/// DispId 517 returns a string for the same cell.
		/// </summary>
		[DispId(194)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetRadioCell(int col, int row, int sheet, [MarshalAs(UnmanagedType.BStr), In] string list);

		/// <summary>
		/// Takes a list string and an option. SetDroplistCell2 at DispId 196 keeps the address and
		/// option but takes an int recordset in place of the string. GetDroplistCellItemString at
		/// DispId 456 reads a string for the cell.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(195)]
		void SetDroplistCell(int col, int row, int sheet, [MarshalAs(UnmanagedType.BStr), In] string list, int option);

		[DispId(196)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetDroplistCell2(int col, int row, int sheet, int recordset, int option);

		[DispId(197)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetCheckCell(int col, int row, int sheet, [MarshalAs(UnmanagedType.BStr), In] string text, int option);

		/// <summary>
		/// min, max and step are doubles in that order, so SetSpinCell(col, row, sheet, 0, 10, 0.5)
		/// sends 0.0, 10.0 and 0.5. Nothing in this declaration checks that min is below max or
		/// that step is positive.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(198)]
		void SetSpinCell(int col, int row, int sheet, double min, double max, double step);

		[DispId(199)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetDropwndCell(int col, int row, int sheet, int recordset, int keycol, int option);

		/// <summary>
		/// Takes only the address. GetCellType at DispId 201 takes the same address and returns an
		/// int.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(200)]
		void SetNormalCell(int col, int row, int sheet);

		[DispId(201)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetCellType(int col, int row, int sheet);

		/// <summary>
		/// After the address come codetype and the code text, then four ints in the order top,
		/// left, bottom, right. This is the same order PrintSetMargin uses, not the corner order of
		/// the range members.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(202)]
		void SetBarCodeCell(int col, int row, int sheet, int codetype, [MarshalAs(UnmanagedType.BStr), In] string codetext, int top, int left, int bottom, int right);

		/// <summary>
		/// Takes a name, a filename and a range string, all BSTRs, and returns an int.
		/// RSGetSetIndex at DispId 208 maps a name to the int rssetindex that RSLinkSet and
		/// RSDeleteSet take.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(203)]
		int RSDefCellSet([MarshalAs(UnmanagedType.BStr), In] string name, [MarshalAs(UnmanagedType.BStr), In] string filename, [MarshalAs(UnmanagedType.BStr), In] string rangestr);

		[DispId(204)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int RSDefDBSet([MarshalAs(UnmanagedType.BStr), In] string name, [MarshalAs(UnmanagedType.BStr), In] string connectstr, [MarshalAs(UnmanagedType.BStr), In] string sqlstr);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(205)]
		void RSDeleteSet(int rssetindex);

		/// <summary>
		/// Eight ints: the address, then rssetindex, linktype, cols, rows and option. cols and rows
		/// are separate parameters from the address col and row. All are int, so a transposed pair
		/// compiles unnoticed.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(206)]
		int RSLinkSet(int col, int row, int sheet, int rssetindex, int linktype, int cols, int rows, int option);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(207)]
		void RSAccess(int col, int row, int sheet, int action);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(208)]
		int RSGetSetIndex([MarshalAs(UnmanagedType.BStr), In] string rssetname);

		[DispId(209)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void RSDelLink(int col, int row, int sheet);

		/// <summary>
		/// The host cell comes first as col, row, sheet. The data range follows as datac1, datar1,
		/// datac2, datar2 with no sheet of its own, and axisdatadir is last. GetChartDataRange at
		/// DispId 214 returns the four range values through VARIANTs.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(210)]
		void SetChartCell(int col, int row, int sheet, int datac1, int datar1, int datac2, int datar2, int axisdatadir);

		[DispId(211)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetChartAxisDir(int col, int row, int sheet, int dir);

		[DispId(212)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetChartAxisDir(int col, int row, int sheet);

		/// <summary>
		/// Two ints, ChartType and xAxisAttr, come before three BSTRs in the order Title, Foot,
		/// yAxisTitle. All three strings are marshaled on every call.
		/// </summary>
		[DispId(213)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetChartGeneralData(int col, int row, int sheet, int ChartType, int xAxisAttr, [MarshalAs(UnmanagedType.BStr), In] string Title, [MarshalAs(UnmanagedType.BStr), In] string Foot, [MarshalAs(UnmanagedType.BStr), In] string yAxisTitle);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(214)]
		int GetChartDataRange(int col, int row, int sheet, [MarshalAs(UnmanagedType.Struct), In, Out] ref object col1, [MarshalAs(UnmanagedType.Struct), In, Out] ref object row1, [MarshalAs(UnmanagedType.Struct), In, Out] ref object col2, [MarshalAs(UnmanagedType.Struct), In, Out] ref object row2);

		/// <summary>
		/// deftext is one BSTR that may carry several definitions. DelUserFunction at DispId 283
		/// takes a single name.
		/// </summary>
		[DispId(215)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int DefineFunctions([MarshalAs(UnmanagedType.BStr), In] string deftext);

		[DispId(216)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetFuncGuide([MarshalAs(UnmanagedType.BStr), In] string guidestr, int cursorpos);

		/// <summary>
		/// Takes a double and a string, then an int type. Both values are marshaled on every call,
		/// whatever type is given.
		/// </summary>
		[DispId(217)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetFuncResult(double floatvalue, [MarshalAs(UnmanagedType.BStr), In] string strValue, int type);

		/// <summary>
		/// isdefault is an in/out VARIANT filled by the control for the parameter at index.
		/// </summary>
		[DispId(218)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetFuncStringPara(int index, [MarshalAs(UnmanagedType.Struct), In, Out] ref object isdefault);

		/// <summary>
		/// Numeric counterpart of GetFuncStringPara, with the same in/out isdefault VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(219)]
		double GetFuncDoublePara(int index, [MarshalAs(UnmanagedType.Struct), In, Out] ref object isdefault);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(220)]
		void FindDialog(int withReplaceButton);

		[DispId(221)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void CloseFindDialog();

		[DispId(222)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetBackImage(int imageindex, int style, int stylepage);

		/// <summary>
		/// The image is named by an int imageindex. AddImage at DispId 224 returns an int for an
		/// image file, and GetCellImageIndex at DispId 493 returns an int for a cell. style, halign
		/// and valign follow as ints.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(223)]
		void SetCellImage(int col, int row, int sheet, int imageindex, int style, int halign, int valign);

		[DispId(224)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int AddImage([MarshalAs(UnmanagedType.BStr), In] string imagefile);

		/// <summary>
		/// Three BSTRs follow the address in the order celltext, url, tip. GetCellHyperLink at
		/// DispId 226 returns only one string for the cell.
		/// </summary>
		[DispId(225)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetCellHyperLink(int col, int row, int sheet, [MarshalAs(UnmanagedType.BStr), In] string celltext, [MarshalAs(UnmanagedType.BStr), In] string url, [MarshalAs(UnmanagedType.BStr), In] string tip);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(226)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetCellHyperLink(int col, int row, int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(227)]
		void SetCellNote(int col, int row, int sheet, [MarshalAs(UnmanagedType.BStr), In] string note);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(228)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetCellNote(int col, int row, int sheet);

		/// <summary>
		/// Returns the sheet count as an int. Sheet arguments elsewhere are plain ints, and this
		/// interface does nothing to keep them within that count.
		/// </summary>
		[DispId(229)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetTotalSheets();

		/// <summary>
		/// assending is an int flag that picks the sort direction. col is the key column inside the
		/// range from startcol and startrow to endCol and endRow.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(230)]
		void SortCol(int assending, int col, int startcol, int startrow, int endCol, int endRow);

		/// <summary>
		/// Same as SortCol, with row as the key row.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(231)]
		void SortRow(int assending, int row, int startcol, int startrow, int endCol, int endRow);

		/// <summary>
		/// show comes before sheet. ShowTopLabel, ShowSideLabel, ShowVScroll, ShowHScroll and
		/// ShowGridLine use the same show-then-sheet order. Each matching getter takes only the
		/// sheet.
		/// </summary>
		[DispId(232)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ShowSheetLabel(int show, int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(233)]
		int GetSheetLabelState(int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(234)]
		void ShowTopLabel(int show, int sheet);

		[DispId(235)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetTopLabelState(int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(236)]
		void ShowSideLabel(int show, int sheet);

		[DispId(237)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ShowVScroll(int show, int sheet);

		[DispId(238)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ShowHScroll(int show, int sheet);

		[DispId(239)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetVScrollState(int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(240)]
		int GetHScrollState(int sheet);

		/// <summary>
		/// DispId 241 comes after the scroll getters, although ShowSideLabel is 236. Ids in this
		/// group are not paired consecutively, so a getter cannot be found by adding one to its
		/// setter's id.
		/// </summary>
		[DispId(241)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetSideLabelState(int sheet);

		[DispId(242)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ShowGridLine(int show, int sheet);

		[DispId(243)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetGridLineState(int sheet);

		/// <summary>
		/// Takes show with no sheet, unlike its neighbours. GetPageBreakState at DispId 245 takes
		/// no argument either.
		/// </summary>
		[DispId(244)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ShowPageBreak(int show);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(245)]
		int GetPageBreakState();

		/// <summary>
		/// The sheet comes before the label string. SetSheetLabelAlias at DispId 576 uses the same
		/// sheet-then-string order for a separate alias value.
		/// </summary>
		[DispId(249)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetSheetLabel(int sheet, [MarshalAs(UnmanagedType.BStr), In] string label);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(250)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetSheetLabel(int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(251)]
		void Invalidate();

		/// <summary>
		/// Returns an int. LocalizeControl at DispId 529 takes an int LangID, while Localize at
		/// DispId 192 takes a language string, so the two members expect different forms.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(252)]
		int GetSysLangID();

		/// <summary>
		/// data is an in/out VARIANT, so the saved content comes back as a boxed object in the same
		/// variable. Its exact element type is decided by the control.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(253)]
		int SaveToBuffer([MarshalAs(UnmanagedType.Struct), In, Out] ref object data);

		/// <summary>
		/// data is passed in only, as a VARIANT. Whatever SaveToBuffer produced can be handed back
		/// here unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(254)]
		int ReadFromBuffer([MarshalAs(UnmanagedType.Struct), In] object data);

		/// <summary>
		/// Returns an int. SetModified at DispId 282 takes an int flag, so reading and writing the
		/// state both use ints, not bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(255)]
		int IsModified();

		/// <summary>
		/// Order is sheet, type, height. SetRowHeight takes type, height, row, sheet instead. Every
		/// argument is int, so values copied between the two calls compile in the wrong order.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(256)]
		void SetDefaultRowHeight(int sheet, int type, int height);

		[DispId(257)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetDefaultColWidth(int sheet, int type, int width);

		/// <summary>
		/// Takes a row and an int set, with no sheet. IsRowPageBreak at DispId 259 reads it with
		/// the row alone, and the column pair at 260 and 261 has the same shape.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(258)]
		void SetRowPageBreak(int row, int set);

		[DispId(259)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int IsRowPageBreak(int row);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(260)]
		void SetColPageBreak(int col, int set);

		[DispId(261)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int IsColPageBreak(int col);

		/// <summary>
		/// Takes the two ints by value. GetFixedCol at DispId 263 returns both through VARIANT ref
		/// arguments plus an int result. Pass two object locals to it and convert them after the
		/// call.
		/// </summary>
		[DispId(262)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetFixedCol(int startcol, int endCol);

		[DispId(263)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetFixedCol([MarshalAs(UnmanagedType.Struct), In, Out] ref object startcol, [MarshalAs(UnmanagedType.Struct), In, Out] ref object endCol);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(264)]
		void SetFixedRow(int startrow, int endRow);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(265)]
		int GetFixedRow([MarshalAs(UnmanagedType.Struct), In, Out] ref object startrow, [MarshalAs(UnmanagedType.Struct), In, Out] ref object endRow);

		/// <summary>
		/// sheet comes first and mode second. GetSelectMode at DispId 267 takes only the sheet.
		/// </summary>
		[DispId(266)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetSelectMode(int sheet, int mode);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(267)]
		int GetSelectMode(int sheet);

		/// <summary>
		/// Corner order is startcol, startrow, endCol, endRow, then type, size and colorindex. The
		/// colour is given as an index, the same kind of argument that GetColor at DispId 169
		/// takes.
		/// </summary>
		[DispId(268)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void DrawGridLine(int startcol, int startrow, int endCol, int endRow, int type, int size, int colorindex);

		/// <summary>
		/// Takes the same first five values as DrawGridLine, without size and colorindex.
		/// </summary>
		[DispId(269)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ClearGridLine(int startcol, int startrow, int endCol, int endRow, int type);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(270)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetFileName();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(271)]
		void CloseFile();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(272)]
		int AppendSheetFromFile([MarshalAs(UnmanagedType.BStr), In] string filename, int start, int count);

		/// <summary>
		/// dest comes before src. CopySheetFromFile and CopySheetToFile take sheetFrom before
		/// sheetTo, so the source position differs between these members.
		/// </summary>
		[DispId(273)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void CopySheet(int dest, int src);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(274)]
		void SetSheetIndex(int oldindex, int newindex);

		[DispId(275)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void FormulaWizard(int col, int row);

		/// <summary>
		/// ProtectSheet and UnProtectSheet take the sheet index first and the password second.
		/// UnProtectSheet returns an int result.
		/// </summary>
		[DispId(276)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ProtectSheet(int index, [MarshalAs(UnmanagedType.BStr), In] string pwd);

		[DispId(277)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int UnProtectSheet(int index, [MarshalAs(UnmanagedType.BStr), In] string pwd);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(278)]
		int IsSheetProtect(int index);

		[DispId(279)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetScreenScale(int sheetindex, double scale);

		[DispId(280)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ResetContent();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(281)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetFormula(int col, int row, int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(282)]
		void SetModified(int flag);

		[DispId(283)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void DelUserFunction([MarshalAs(UnmanagedType.BStr), In] string name);

		/// <summary>
		/// The Ex readers take a filename first and read cell data from that file by column, row
		/// and sheet.
		/// </summary>
		[DispId(284)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetCellDataTypeEx([MarshalAs(UnmanagedType.BStr), In] string filename, int col, int row, int sheet);

		/// <summary>
		/// Same filename, col, row, sheet order as GetCellDataTypeEx. The filename is sent as a
		/// BSTR on every call, so reading several cells from one file repeats it each time.
		/// </summary>
		[DispId(285)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		double GetCellDoubleEx([MarshalAs(UnmanagedType.BStr), In] string filename, int col, int row, int sheet);

		[DispId(286)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetCellStringEx([MarshalAs(UnmanagedType.BStr), In] string filename, int col, int row, int sheet);

		/// <summary>
		/// The dialog members from here on take no arguments. Some return an int and others return
		/// nothing, so only the int-returning ones give the caller a value to test.
		/// </summary>
		[DispId(287)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int ImportTextDlg();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(288)]
		int ImportExcelDlg();

		[DispId(289)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int ExportTextDlg();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(290)]
		int ExportExcelDlg();

		[DispId(291)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string InsertSpecialCharDlg();

		/// <summary>
		/// The bool return is converted by interop from the VARIANT_BOOL the control returns. The
		/// same conversion applies to every bool member here.
		/// </summary>
		[DispId(292)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool InsertString(int col, int row, [MarshalAs(UnmanagedType.BStr), In] string str);

		/// <summary>
		/// option is the only argument, and no range is passed. ClearArea at DispId 464 takes an
		/// explicit range and sheet together with an option.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(293)]
		void Clear(int option);

		[DispId(294)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Fill(int option);

		[DispId(295)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void CellPropertyDlg();

		[DispId(296)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int BatchInputFormulaDlg();

		[DispId(297)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetCellFormulaShowDlg();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(298)]
		void SetCellFormulaColorDlg();

		[DispId(299)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void FormulaListDlg();

		[DispId(300)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int SortStyleSheetDlg();

		[DispId(301)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int SortValueSheetDlg();

		/// <summary>
		/// The name is spelled BlanceDlg. Use it as it stands.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(302)]
		int BlanceDlg();

		[DispId(303)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int RangeRotateDlg();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(304)]
		int RangeSortDlg();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(305)]
		int RangeQueryDlg();

		[DispId(306)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int RangeClassSumDlg();

		[DispId(307)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int Range3DEasySumDlg();

		[DispId(308)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int Range3DViewDlg();

		[DispId(309)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int Range3DSumDlg();

		[DispId(310)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int Range3DQueryDlg();

		[DispId(311)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void FillSerialDlg();

		[DispId(312)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void WzdBarCodeDlg();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(313)]
		int WzdChartDlg();

		[DispId(314)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int HyperlinkDlg();

		[DispId(315)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void FillBetweenSheet();

		/// <summary>
		/// Takes a sheet index and returns an int, whereas SaveFile takes nothing.
		/// </summary>
		[DispId(316)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int SaveSheet(int sheetindex);

		[DispId(317)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void FormulaFillSerial();

		[DispId(318)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void DrawLineDlg();

		[DispId(319)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetCellImageDlg();

		/// <summary>
		/// Takes the cell address. DeleteImage at DispId 535 takes an image index instead, so the
		/// two act on different handles.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(320)]
		void RemoveCellImage(int col, int row, int sheet);

		[DispId(321)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void InsertSheetDlg();

		[DispId(322)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void AppendSheetDlg();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(323)]
		void DeleteSheetDlg();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(324)]
		void SheetLabelRenameDlg();

		[DispId(325)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetSheetSizeDlg();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(326)]
		void SheetProtectDlg();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(327)]
		int SheetUnprotectDlg();

		[DispId(328)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void InsertRowDlg();

		[DispId(329)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void DeleteRowDlg();

		[DispId(330)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void AppendRowDlg();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(331)]
		void InsertColDlg();

		[DispId(332)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void DeleteColDlg();

		[DispId(333)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void AppendColDlg();

		[DispId(334)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void RowHeightDlg();

		[DispId(335)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ColWidthDlg();

		/// <summary>
		/// Hiding and unhiding use separate members, each taking a start and an end with no sheet.
		/// IsColHidden at DispId 449 reads one column and does take a sheet.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(336)]
		void SetColHidden(int startcol, int endCol);

		[DispId(337)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetColUnhidden(int startcol, int endCol);

		[DispId(338)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetRowHidden(int startrow, int endRow);

		[DispId(339)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetRowUnhidden(int startrow, int endRow);

		[DispId(340)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void FormatPainter();

		/// <summary>
		/// Takes col and row only and returns a BSTR. LabelToCell at DispId 342 goes the other way
		/// and returns col and row through VARIANTs. CellToLabelEx at DispId 372 adds a sheet.
		/// </summary>
		[DispId(341)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string CellToLabel(int col, int row);

		/// <summary>
		/// col and row are in/out VARIANTs that receive the cell parsed from CellLabel. The bool
		/// result reports whether parsing succeeded, and the outputs should be read only when it is
		/// true.
		/// </summary>
		[DispId(342)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool LabelToCell([MarshalAs(UnmanagedType.BStr), In] string CellLabel, [MarshalAs(UnmanagedType.Struct), In, Out] ref object col, [MarshalAs(UnmanagedType.Struct), In, Out] ref object row);

		[DispId(343)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetDisplayFontnames();

		[DispId(344)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SaveEdit();

		[DispId(345)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void PasteSpecialDlg();

		/// <summary>
		/// bShow is an int despite the b prefix, so it is sent as a 32-bit integer and not as a
		/// VARIANT_BOOL. GetShowFormula at DispId 347 returns an int as well.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(346)]
		void SetShowFormula(int bShow);

		[DispId(347)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetShowFormula();

		/// <summary>
		/// Returns nothing, so both outputs arrive only through the ref objects: object s = null, e
		/// = null; PrintGetTopTitle(ref s, ref e); then Convert.ToInt32(s) gives the start.
		/// </summary>
		[DispId(348)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void PrintGetTopTitle([MarshalAs(UnmanagedType.Struct), In, Out] ref object startrow, [MarshalAs(UnmanagedType.Struct), In, Out] ref object endRow);

		[DispId(349)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void PrintGetBottomTitle([MarshalAs(UnmanagedType.Struct), In, Out] ref object startrow, [MarshalAs(UnmanagedType.Struct), In, Out] ref object endRow);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(350)]
		void PrintGetLeftTitle([MarshalAs(UnmanagedType.Struct), In, Out] ref object startcol, [MarshalAs(UnmanagedType.Struct), In, Out] ref object endCol);

		[DispId(351)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void PrintGetRightTitle([MarshalAs(UnmanagedType.Struct), In, Out] ref object startcol, [MarshalAs(UnmanagedType.Struct), In, Out] ref object endCol);

		[DispId(352)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetCellTextOrientation(int col, int row, int sheet, int textdir);

		[DispId(353)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetCellTextOrientation(int col, int row, int sheet);

		/// <summary>
		/// GetFirstSelectedCell and GetNextSelectedCell form one iteration. Call the first once,
		/// then the next repeatedly, reusing the same col and row objects, while the int result
		/// keeps indicating more cells.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(354)]
		int GetFirstSelectedCell([MarshalAs(UnmanagedType.Struct), In, Out] ref object col, [MarshalAs(UnmanagedType.Struct), In, Out] ref object row);

		/// <summary>
		/// Takes the same ref object pair as GetFirstSelectedCell. This interface declares no reset
		/// member, so calling GetFirstSelectedCell again is how a new pass begins.
		/// </summary>
		[DispId(355)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetNextSelectedCell([MarshalAs(UnmanagedType.Struct), In, Out] ref object col, [MarshalAs(UnmanagedType.Struct), In, Out] ref object row);

		/// <summary>
		/// SearchText is the only string. SearchDir, SearchMode, SearchRange and SearchOption are
		/// four ints in that order, so a transposed pair compiles unnoticed. The int result is
		/// returned directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(356)]
		int Find([MarshalAs(UnmanagedType.BStr), In] string SearchText, int SearchDir, int SearchMode, int SearchRange, int SearchOption);

		[DispId(357)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetPrintPara();

		[DispId(358)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetPrintLabel();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(359)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetPrinter();

		[DispId(360)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string PrintGetHeader();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(361)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string PrintGetFooter();

		[DispId(362)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetCellPrintHide(int col, int row, int sheet, int option);

		[DispId(363)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetCellPrintHide(int col, int row, int sheet);

		/// <summary>
		/// Takes start and end with no sheet. The Delete members take the same pair, and the Remove
		/// members at DispIds 368 to 370 take no argument.
		/// </summary>
		[DispId(364)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void AddRowCompages(int start, int end);

		[DispId(365)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void DeleteRowCompages(int start, int end);

		[DispId(366)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void AddColCompages(int start, int end);

		[DispId(367)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void DeleteColCompages(int start, int end);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(368)]
		void RemoveRowCompages();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(369)]
		void RemoveColCompages();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(370)]
		void RemoveAllCompages();

		/// <summary>
		/// The Ex form also returns the sheet through a third VARIANT, in the order sheet, col,
		/// row. This order differs from the order col, row, sheet used in most other members.
		/// </summary>
		[DispId(371)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool LabelToCellEx([MarshalAs(UnmanagedType.BStr), In] string CellLabel, [MarshalAs(UnmanagedType.Struct), In, Out] ref object sheet, [MarshalAs(UnmanagedType.Struct), In, Out] ref object col, [MarshalAs(UnmanagedType.Struct), In, Out] ref object row);

		/// <summary>
		/// Argument order here is sheet, col, row. Most members in this interface take col, row,
		/// sheet, so check the order when switching between them.
		/// </summary>
		[DispId(372)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string CellToLabelEx(int sheet, int col, int row);

		/// <summary>
		/// The four VARIANT outputs receive the two corners of the area parsed from AreaLabel.
		/// </summary>
		[DispId(373)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool LabelToArea([MarshalAs(UnmanagedType.BStr), In] string AreaLabel, [MarshalAs(UnmanagedType.Struct), In, Out] ref object col1, [MarshalAs(UnmanagedType.Struct), In, Out] ref object row1, [MarshalAs(UnmanagedType.Struct), In, Out] ref object col2, [MarshalAs(UnmanagedType.Struct), In, Out] ref object row2);

		/// <summary>
		/// Same as LabelToArea, with the sheet returned first through an extra VARIANT.
		/// </summary>
		[DispId(374)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool LabelToAreaEx([MarshalAs(UnmanagedType.BStr), In] string AreaLabel, [MarshalAs(UnmanagedType.Struct), In, Out] ref object sheet, [MarshalAs(UnmanagedType.Struct), In, Out] ref object col1, [MarshalAs(UnmanagedType.Struct), In, Out] ref object row1, [MarshalAs(UnmanagedType.Struct), In, Out] ref object col2, [MarshalAs(UnmanagedType.Struct), In, Out] ref object row2);

		/// <summary>
		/// Takes int corners, whereas AreaToLabelEx takes short ones. LabelToArea at DispId 373
		/// goes in the other direction.
		/// </summary>
		[DispId(375)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string AreaToLabel(int col1, int row1, int col2, int row2);

		/// <summary>
		/// All five arguments are short, so callers holding int values need an explicit cast. A
		/// sheet, column or row above 32767 cannot be expressed through this member, although
		/// AreaToLabel takes int.
		/// </summary>
		[DispId(376)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string AreaToLabelEx(short sheet, short col1, short row1, short col2, short row2);

		[DispId(377)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void DefineVariableDlg();

		/// <summary>
		/// Order is name, col, row, sheet. DefineAreaVar at DispId 379 puts the sheet last after
		/// the four corners, and GetCellVar and GetAreaVar also return the sheet last.
		/// </summary>
		[DispId(378)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool DefineCellVar([MarshalAs(UnmanagedType.BStr), In] string name, int col, int row, int sheet);

		[DispId(379)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool DefineAreaVar([MarshalAs(UnmanagedType.BStr), In] string name, int col1, int row1, int col2, int row2, int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(380)]
		bool DefineDoubleVar([MarshalAs(UnmanagedType.BStr), In] string name, double value);

		/// <summary>
		/// GetStringVar at DispId 385 returns the text through a ref object, while GetStringVarJ at
		/// DispId 592 returns it as a direct BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(381)]
		bool DefineStringVar([MarshalAs(UnmanagedType.BStr), In] string name, [MarshalAs(UnmanagedType.BStr), In] string @string);

		/// <summary>
		/// col, row and sheet come back as VARIANTs, and the bool result reports whether name was
		/// found.
		/// </summary>
		[DispId(382)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool GetCellVar([MarshalAs(UnmanagedType.BStr), In] string name, [MarshalAs(UnmanagedType.Struct), In, Out] ref object col, [MarshalAs(UnmanagedType.Struct), In, Out] ref object row, [MarshalAs(UnmanagedType.Struct), In, Out] ref object sheet);

		/// <summary>
		/// The area corners and sheet for name are returned as VARIANTs, with sheet last.
		/// </summary>
		[DispId(383)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool GetAreaVar([MarshalAs(UnmanagedType.BStr), In] string name, [MarshalAs(UnmanagedType.Struct), In, Out] ref object col1, [MarshalAs(UnmanagedType.Struct), In, Out] ref object row1, [MarshalAs(UnmanagedType.Struct), In, Out] ref object col2, [MarshalAs(UnmanagedType.Struct), In, Out] ref object row2, [MarshalAs(UnmanagedType.Struct), In, Out] ref object sheet);

		[DispId(384)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool GetDoubleVar([MarshalAs(UnmanagedType.BStr), In] string name, [MarshalAs(UnmanagedType.Struct), In, Out] ref object value);

		[DispId(385)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool GetStringVar([MarshalAs(UnmanagedType.BStr), In] string name, [MarshalAs(UnmanagedType.Struct), In, Out] ref object @string);

		/// <summary>
		/// Takes an int index, not a name. GetIndex at DispId 391 takes a name and returns an int,
		/// which is the declared way to get from a name to an int here.
		/// </summary>
		[DispId(386)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void DeleteVar(int index);

		/// <summary>
		/// name and type come back through VARIANTs for the variable at index. Iterate index up to
		/// GetVarCount and stop when the result is false.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(387)]
		bool EnumVar(int index, [MarshalAs(UnmanagedType.Struct), In, Out] ref object name, [MarshalAs(UnmanagedType.Struct), In, Out] ref object type);

		/// <summary>
		/// Returns the name as a direct BSTR. FindAreaVar at DispId 389 returns a bool instead and
		/// hands the name back through a ref object.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(388)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string FindCellVar(int col, int row, int sheet);

		[DispId(389)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool FindAreaVar(int col1, int row1, int col2, int row2, int sheet, [MarshalAs(UnmanagedType.Struct), In, Out] ref object name);

		[DispId(390)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetVarCount();

		[DispId(391)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetIndex([MarshalAs(UnmanagedType.BStr), In] string name);

		/// <summary>
		/// The chart members address a chart by index and then sheet, at the end of their argument
		/// lists. Here nType comes before both.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(392)]
		bool SetChartType(int nType, int index, int sheet);

		[DispId(393)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetChartType(int index, int sheet);

		/// <summary>
		/// Returns a bool and no index. GetChartCount at DispId 399 and GetTopChartIndex at DispId
		/// 440 are the declared members that return an int for a sheet's charts.
		/// </summary>
		[DispId(394)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool CreateChart(int col1, int row1, int col2, int row2, int sheet);

		[DispId(395)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool DeleteChart(int index, int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(396)]
		bool ReDrawChart(int index, int sheet);

		/// <summary>
		/// The data range has no sheet of its own. SetChartDataArea2 at DispId 588 adds areasheet
		/// before chartIndex and chartsheet, so the range and the chart can name different sheets.
		/// </summary>
		[DispId(397)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool SetChartDataArea(int col1, int row1, int col2, int row2, int index, int sheet);

		/// <summary>
		/// The four ref objects come first, before index and sheet. In GetChartDataRange the
		/// address comes first and the ref objects follow.
		/// </summary>
		[DispId(398)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool GetChartDataArea([MarshalAs(UnmanagedType.Struct), In, Out] ref object col1, [MarshalAs(UnmanagedType.Struct), In, Out] ref object row1, [MarshalAs(UnmanagedType.Struct), In, Out] ref object col2, [MarshalAs(UnmanagedType.Struct), In, Out] ref object row2, int index, int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(399)]
		int GetChartCount(int sheet);

		[DispId(400)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool SetSeriesOri(int nOri, int index, int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(401)]
		int GetSeriesOri(int index, int sheet);

		/// <summary>
		/// seriesindex sits between the name and the chart index. GetSeriesCount at DispId 404
		/// returns an int for a chart by index and sheet.
		/// </summary>
		[DispId(402)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool SetSeriesName([MarshalAs(UnmanagedType.BStr), In] string name, int seriesindex, int index, int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(403)]
		bool GetSeriesName([MarshalAs(UnmanagedType.Struct), In, Out] ref object name, int seriesindex, int index, int sheet);

		[DispId(404)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetSeriesCount(int index, int sheet);

		[DispId(405)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool SetXLabelArea(int col1, int row1, int col2, int row2, int index, int sheet);

		[DispId(406)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool GetXLabelArea([MarshalAs(UnmanagedType.Struct), In, Out] ref object col1, [MarshalAs(UnmanagedType.Struct), In, Out] ref object row1, [MarshalAs(UnmanagedType.Struct), In, Out] ref object col2, [MarshalAs(UnmanagedType.Struct), In, Out] ref object row2, int index, int sheet);

		/// <summary>
		/// The Tittle spelling is part of the member names, for example SetChartTittle. Renaming it
		/// would break callers, although the dispatch id would still match.
		/// </summary>
		[DispId(407)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetChartTittle([MarshalAs(UnmanagedType.BStr), In] string strTittle, int index, int sheet);

		/// <summary>
		/// Returns a bool and writes the title into the ref object. SetChartTittle returns nothing.
		/// </summary>
		[DispId(408)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool GetChartTittle([MarshalAs(UnmanagedType.Struct), In, Out] ref object strTittle, int index, int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(409)]
		void SetXAxisTittle([MarshalAs(UnmanagedType.BStr), In] string strTittle, int index, int sheet);

		[DispId(410)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool GetXAxisTittle([MarshalAs(UnmanagedType.Struct), In, Out] ref object strTittle, int index, int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(411)]
		void SetYAxisTittle([MarshalAs(UnmanagedType.BStr), In] string strTittle, int index, int sheet);

		[DispId(412)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool GetYAxisTittle([MarshalAs(UnmanagedType.Struct), In, Out] ref object strTittle, int index, int sheet);

		/// <summary>
		/// The Show chart members take a real bool that is marshaled for IDispatch. The Show
		/// members for sheet labels and bars take an int show value instead.
		/// </summary>
		[DispId(413)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ShowChartTittle(bool bShow, int index, int sheet);

		[DispId(414)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ShowXAxisTittle(bool bShow, int index, int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(415)]
		void ShowYAxisTittle(bool bShow, int index, int sheet);

		[DispId(416)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ShowXAxis(bool bShow, int index, int sheet);

		[DispId(417)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ShowYAxis(bool bShow, int index, int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(418)]
		void ShowChartMainGrid(bool bShow, int index, int sheet);

		[DispId(419)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ShowChartHypGrid(bool bShow, int index, int sheet);

		[DispId(420)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ShowLegend(bool bShow, int index, int sheet);

		[DispId(421)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ShowDataSign(bool bShow, int index, int sheet);

		/// <summary>
		/// Takes the font name as a BSTR and the size as an int. Cell fonts use an int font and a
		/// float size. GetChartFont at DispId 423 returns both values through ref objects.
		/// </summary>
		[DispId(422)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetChartFont([MarshalAs(UnmanagedType.BStr), In] string fontname, int fontsize, int index, int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(423)]
		bool GetChartFont([MarshalAs(UnmanagedType.Struct), In, Out] ref object fontname, [MarshalAs(UnmanagedType.Struct), In, Out] ref object fontsize, int index, int sheet);

		/// <summary>
		/// rgb is a packed colour int passed straight through.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(424)]
		void SetChartFontColor(int rgb, int index, int sheet);

		/// <summary>
		/// The colour comes back as a boxed VARIANT in rgb, not as a return value.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(425)]
		void GetChartFontColor([MarshalAs(UnmanagedType.Struct), In, Out] ref object rgb, int index, int sheet);

		[DispId(426)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ChartGuide(int col1, int row1, int col2, int row2);

		[DispId(427)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void MoveChartOnArea(int col1, int row1, int col2, int row2, int index, int sheet);

		[DispId(428)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void FillGridWithChart(int index, int sheet);

		[DispId(429)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetChartElementFont([MarshalAs(UnmanagedType.BStr), In] string fontname, int fontsize, int elementtype, int index, int sheet);

		/// <summary>
		/// fontname and fontsize are both returned through VARIANTs for the chart element selected
		/// by elementtype.
		/// </summary>
		[DispId(430)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void GetChartElementFont([MarshalAs(UnmanagedType.Struct), In, Out] ref object fontname, [MarshalAs(UnmanagedType.Struct), In, Out] ref object fontsize, int elementtype, int index, int sheet);

		/// <summary>
		/// The four flags are ints, in the order underline, italic, bold, strikeout, followed by
		/// elementtype, index and sheet. Every argument is an int, so a misplaced flag still
		/// compiles.
		/// </summary>
		[DispId(431)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetChartElementFontStyle(int underline, int italic, int bold, int strikeout, int elementtype, int index, int sheet);

		/// <summary>
		/// The four style flags come back as separate VARIANTs, in the same order that
		/// SetChartElementFontStyle takes them.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(432)]
		void GetChartElementFontStyle([MarshalAs(UnmanagedType.Struct), In, Out] ref object underline, [MarshalAs(UnmanagedType.Struct), In, Out] ref object italic, [MarshalAs(UnmanagedType.Struct), In, Out] ref object bold, [MarshalAs(UnmanagedType.Struct), In, Out] ref object strikeout, int elementtype, int index, int sheet);

		/// <summary>
		/// Order is rgb, elementtype, index, sheet. The matching getter puts the ref object where
		/// rgb stands and keeps the rest unchanged, as do the border and background pairs that
		/// follow.
		/// </summary>
		[DispId(433)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetChartElementFontColor(int rgb, int elementtype, int index, int sheet);

		[DispId(434)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void GetChartElementFontColor([MarshalAs(UnmanagedType.Struct), In, Out] ref object rgb, int elementtype, int index, int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(435)]
		void SetChartBorderColor(int rgb, int elementtype, int index, int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(436)]
		void GetChartBorderColor([MarshalAs(UnmanagedType.Struct), In, Out] ref object rgb, int elementtype, int index, int sheet);

		[DispId(437)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetChartBkColor(int rgb, int elementtype, int index, int sheet);

		[DispId(438)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void GetChartBkColor([MarshalAs(UnmanagedType.Struct), In, Out] ref object rgb, int elementtype, int index, int sheet);

		/// <summary>
		/// filename comes first, then index and sheet. The result is an int, whereas ExportPdfFile
		/// and ExportCSVFile return bool.
		/// </summary>
		[DispId(439)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int SaveChartAsBitmapFile([MarshalAs(UnmanagedType.BStr), In] string filename, int index, int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(440)]
		int GetTopChartIndex(int sheet);

		/// <summary>
		/// Takes para with no sheet, and PrintGetSheetOpt at DispId 442 takes no argument.
		/// </summary>
		[DispId(441)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void PrintSetSheetOpt(int para);

		[DispId(442)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int PrintGetSheetOpt();

		/// <summary>
		/// Indices run from the innermost to the outermost: point, series, chart, sheet.
		/// </summary>
		[DispId(443)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetDataSign([MarshalAs(UnmanagedType.BStr), In] string label, int pointIndex, int seriesindex, int chartIndex, int sheet);

		/// <summary>
		/// Takes the same four trailing indices as SetDataSign, with label replaced by a ref object
		/// that receives the text.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(444)]
		void GetDataSign([MarshalAs(UnmanagedType.Struct), In, Out] ref object label, int pointIndex, int seriesindex, int chartIndex, int sheet);

		/// <summary>
		/// filename comes first, then sheet, start and count. In the VARIANT_BOOL that the control
		/// returns, true is -1 and false is 0, and interop maps these to the C# bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(445)]
		bool ExportPdfFile([MarshalAs(UnmanagedType.BStr), In] string filename, int sheet, int start, int count);

		[DispId(446)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool ExportCSVFile([MarshalAs(UnmanagedType.BStr), In] string filename, int sheet);

		[DispId(447)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool ImportCSVFile([MarshalAs(UnmanagedType.BStr), In] string filename, int sheet);

		/// <summary>
		/// Takes a row and a sheet. SetRowHidden takes a start and an end without a sheet.
		/// </summary>
		[DispId(448)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool IsRowHidden(int row, int sheet);

		[DispId(449)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool IsColHidden(int col, int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(450)]
		bool InputFormulaToBar([MarshalAs(UnmanagedType.BStr), In] string strFormula);

		/// <summary>
		/// CloseFile is an int flag here, not a call to the CloseFile method, even though they
		/// share a name.
		/// </summary>
		[DispId(451)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int SaveAsFile([MarshalAs(UnmanagedType.BStr), In] string filename, int CloseFile);

		/// <summary>
		/// The getter takes only the sheet index. SetMergeRangePrintAttr at DispId 453 takes the
		/// sheet and then repeat.
		/// </summary>
		[DispId(452)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetMergeRangePrintAttr(int sheetindex);

		[DispId(453)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetMergeRangePrintAttr(int sheetindex, int repeat);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(454)]
		int PrintGetPages(int sheet);

		[DispId(455)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int PrintGetMargin(int SideFlag);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(456)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetDroplistCellItemString(int col, int row, int sheet);

		/// <summary>
		/// This interface declares no getter for the file password. The Ex file members pass a
		/// password with each call instead.
		/// </summary>
		[DispId(457)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetFilePassword([MarshalAs(UnmanagedType.BStr), In] string strPassword);

		/// <summary>
		/// Takes no sheet, yet PrintGetPaperStartNo at DispId 497 takes one. The same mismatch
		/// holds for PrintSetAlign and the per-sheet PrintGetHAlign and PrintGetVAlign.
		/// </summary>
		[DispId(458)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void PrintSetPaperStartNo(int StartNo);

		/// <summary>
		/// Copies is declared as short. The number of copies passed from int code must fit in 16
		/// bits, and needs an explicit cast.
		/// </summary>
		[DispId(459)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void PrintSetPrintCopies(short Copies);

		/// <summary>
		/// PrintType is an int and the range is given as BSTR text, whereas PrintRange and
		/// PrintRangeEx take numeric corners. AreaToLabel at DispId 375 is the member that turns
		/// four corners into a string.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(460)]
		int PrintSetPrintRange(int PrintType, [MarshalAs(UnmanagedType.BStr), In] string PrintRange);

		/// <summary>
		/// DispId 135 sits here even though neighbouring members use ids in the 400s. Only the id
		/// matters for dispatch, so keep it at 135 wherever the declaration is moved.
		/// </summary>
		[DispId(135)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void PrintPreviewEx(int PageSetOption, int valuesheet, bool bEmbed);

		/// <summary>
		/// Adds an initial search string after the int that FindDialog takes.
		/// </summary>
		[DispId(461)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void FindDialogEx(int withReplaceButton, [MarshalAs(UnmanagedType.BStr), In] string strFind);

		[DispId(462)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ReplaceDialog([MarshalAs(UnmanagedType.BStr), In] string strFind, [MarshalAs(UnmanagedType.BStr), In] string strReplace);

		/// <summary>
		/// left, top, right and bottom are returned as VARIANTs. bWithJoin and bIntersect are bools
		/// passed in.
		/// </summary>
		[DispId(463)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void GetCellRect(int col, int row, [MarshalAs(UnmanagedType.Struct), In, Out] ref object left, [MarshalAs(UnmanagedType.Struct), In, Out] ref object top, [MarshalAs(UnmanagedType.Struct), In, Out] ref object right, [MarshalAs(UnmanagedType.Struct), In, Out] ref object bottom, bool bWithJoin, bool bIntersect);

		[DispId(464)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ClearArea(int startcol, int startrow, int endCol, int endRow, int sheet, int option);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(465)]
		void PrintRangeEx(int col1, int row1, int col2, int row2, int sheet);

		/// <summary>
		/// The print range of the given sheet is returned through four VARIANTs.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(466)]
		void GetPrintRangeEx(int sheet, [MarshalAs(UnmanagedType.Struct), In, Out] ref object col1, [MarshalAs(UnmanagedType.Struct), In, Out] ref object row1, [MarshalAs(UnmanagedType.Struct), In, Out] ref object col2, [MarshalAs(UnmanagedType.Struct), In, Out] ref object row2);

		/// <summary>
		/// sheet comes first, then iSelectPage. PrintPageSetup takes no argument.
		/// </summary>
		[DispId(467)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void PrintPageSetupEx(int sheet, int iSelectPage);

		/// <summary>
		/// The result is one BSTR, copied into a managed string on return, so its size is limited
		/// to what one string can hold.
		/// </summary>
		[DispId(468)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string SaveToBase64Str();

		/// <summary>
		/// Counterpart of SaveToBase64Str. It takes the string that call produced.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(469)]
		void ReadFromBase64Str([MarshalAs(UnmanagedType.BStr), In] string strBase64);

		/// <summary>
		/// Takes a strCommonXML argument and returns a BSTR. SaveToExcelXML at DispId 494 takes no
		/// argument.
		/// </summary>
		[DispId(470)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string SaveToXML([MarshalAs(UnmanagedType.BStr), In] string strCommonXML);

		/// <summary>
		/// Counterpart of SaveToXML. The bool result reports whether loading succeeded.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(471)]
		bool ReadFromXML([MarshalAs(UnmanagedType.BStr), In] string strXML);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(472)]
		int GetVarType([MarshalAs(UnmanagedType.BStr), In] string name);

		[DispId(473)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetCurSheetEx([MarshalAs(UnmanagedType.BStr), In] string SheetName);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(474)]
		int GetSheetIndex([MarshalAs(UnmanagedType.BStr), In] string SheetName);

		/// <summary>
		/// IntStart is a separate position argument, given after start and count.
		/// </summary>
		[DispId(475)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int InsertSheetFromFile([MarshalAs(UnmanagedType.BStr), In] string filename, int start, int count, int IntStart);

		/// <summary>
		/// In the ToFile direction the sheet range comes first and the filename follows. In the
		/// FromFile direction the filename comes first.
		/// </summary>
		[DispId(476)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int InsertSheetToFile(int start, int count, [MarshalAs(UnmanagedType.BStr), In] string filename, int IntStart);

		[DispId(477)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int AppendSheetToFile(int start, int count, [MarshalAs(UnmanagedType.BStr), In] string filename);

		/// <summary>
		/// sheetFrom precedes sheetTo. CopySheetToFile at DispId 483 has an identical argument
		/// list, so only the DispId separates the two directions.
		/// </summary>
		[DispId(478)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool CopySheetFromFile([MarshalAs(UnmanagedType.BStr), In] string filename, int sheetFrom, int sheetTo);

		[DispId(479)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetGridCursor(int Section, int TypeCursor);

		/// <summary>
		/// The getter comes first here, at DispId 480, with the setter at 481. This is the reverse
		/// of the Set-then-Get order in the cell format run.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(480)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetCellTip(int col, int row, int sheet);

		[DispId(481)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetCellTip(int col, int row, int sheet, [MarshalAs(UnmanagedType.BStr), In] string strTip);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(482)]
		void StartEdit(int col, int row);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(483)]
		bool CopySheetToFile([MarshalAs(UnmanagedType.BStr), In] string filename, int sheetFrom, int sheetTo);

		/// <summary>
		/// tagSide selects which edge of the current selection is returned.
		/// </summary>
		[DispId(484)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetSelectRangeJ(int tagSide);

		[DispId(485)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetCellActive(int col, int row, int sheet, int active);

		/// <summary>
		/// Takes only a server URL. Which file is sent is not an argument of this call.
		/// </summary>
		[DispId(486)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int UploadFile([MarshalAs(UnmanagedType.BStr), In] string ServerURL);

		/// <summary>
		/// imageindex comes first, then the path. UpdateImage at DispId 514 takes the same pair in
		/// the same order.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(487)]
		bool SaveImageFile(int imageindex, [MarshalAs(UnmanagedType.BStr), In] string imagefile);

		[DispId(488)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ShowFixedLines(int show, int sheet);

		[DispId(489)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetFixedLinesState(int sheet);

		/// <summary>
		/// The name is spelled PrintSetDefautPrinter. Use it as it stands.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(490)]
		bool PrintSetDefautPrinter();

		[DispId(491)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetDefaultFontName();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(492)]
		int GetDefaultFontSize();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(493)]
		int GetCellImageIndex(int col, int row, int sheet);

		[DispId(494)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string SaveToExcelXML();

		/// <summary>
		/// Takes a sheet, whereas PrintSetAlign at DispId 147 sets horiz and vert without one.
		/// </summary>
		[DispId(495)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int PrintGetHAlign(int sheet);

		[DispId(496)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int PrintGetVAlign(int sheet);

		[DispId(497)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int PrintGetPaperStartNo(int sheet);

		[DispId(498)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int PrintGetPageBreak(int sheet);

		/// <summary>
		/// tagSide selects which edge of the print area of sheet is returned.
		/// </summary>
		[DispId(499)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int PrintGetPrintArea(int tagSide, int sheet);

		[DispId(500)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int PrintGetAdjustPageLen(int sheet);

		[DispId(501)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool ReadDBFFile([MarshalAs(UnmanagedType.BStr), In] string filename);

		/// <summary>
		/// Width and height are read by separate calls per sheet. PrintSetCustomPaper at DispId 504
		/// sets both in one call, width before height, with the sheet last.
		/// </summary>
		[DispId(502)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int PrintGetPaperWidth(int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(503)]
		int PrintGetPaperHeight(int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(504)]
		void PrintSetCustomPaper(int width, int height, int sheet);

		/// <summary>
		/// The Ex file methods add a password string after the filename. All other arguments keep
		/// their meaning and order from the methods without the suffix.
		/// </summary>
		[DispId(505)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int AppendSheetFromFileEx([MarshalAs(UnmanagedType.BStr), In] string filename, [MarshalAs(UnmanagedType.BStr), In] string password, int start, int count);

		/// <summary>
		/// The password follows the filename at the end, so this is the one Ex file method where
		/// the password is not directly after the filename but still the last BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(506)]
		int AppendSheetToFileEx(int start, int count, [MarshalAs(UnmanagedType.BStr), In] string filename, [MarshalAs(UnmanagedType.BStr), In] string password);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(507)]
		int InsertSheetFromFileEx([MarshalAs(UnmanagedType.BStr), In] string filename, [MarshalAs(UnmanagedType.BStr), In] string password, int start, int count, int IntStart);

		[DispId(508)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int InsertSheetToFileEx(int start, int count, [MarshalAs(UnmanagedType.BStr), In] string filename, [MarshalAs(UnmanagedType.BStr), In] string password, int IntStart);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(509)]
		bool CopySheetFromFileEx([MarshalAs(UnmanagedType.BStr), In] string filename, [MarshalAs(UnmanagedType.BStr), In] string password, int sheetFrom, int sheetTo);

		[DispId(510)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool CopySheetToFileEx([MarshalAs(UnmanagedType.BStr), In] string filename, [MarshalAs(UnmanagedType.BStr), In] string password, int sheetFrom, int sheetTo);

		/// <summary>
		/// SetSpinCellEx adds an option flag after min, max and step, otherwise matching
		/// SetSpinCell.
		/// </summary>
		[DispId(511)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetSpinCellEx(int col, int row, int sheet, double min, double max, double step, int option);

		/// <summary>
		/// GetCellString2 and GetCellDouble2 keep the same col, row, sheet order as GetCellString
		/// and GetCellDouble, but use separate DispIds.
		/// </summary>
		[DispId(512)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetCellString2(int col, int row, int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(513)]
		double GetCellDouble2(int col, int row, int sheet);

		[DispId(514)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool UpdateImage(int imageindex, [MarshalAs(UnmanagedType.BStr), In] string imagefile);

		[DispId(515)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetBtnCellString(int col, int row, int sheet);

		[DispId(516)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetCheckCellString(int col, int row, int sheet);

		[DispId(517)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetRadioCellString(int col, int row, int sheet);

		/// <summary>
		/// The date and time are sent as a BSTR, not as a System.DateTime or an OLE date, so the
		/// caller formats the text. Inside this declaration the parameter name DateTime hides the
		/// type name, but it has no effect at call sites.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(518)]
		bool SetCellDateTime(int col, int row, int sheet, [MarshalAs(UnmanagedType.BStr), In] string DateTime);

		/// <summary>
		/// Takes tagSide as GetSelectRangeJ does and returns one int per call. Reading all four
		/// edges takes four calls, whereas GetMergeRange fills four VARIANTs in one call.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(519)]
		int GetMergeRangeJ(int col, int row, int sheet, int tagSide);

		/// <summary>
		/// Takes a filename only, whereas ExportExcelFile at DispId 521 adds a sheet index.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(520)]
		int ImportExcelFile([MarshalAs(UnmanagedType.BStr), In] string filename);

		[DispId(521)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int ExportExcelFile([MarshalAs(UnmanagedType.BStr), In] string filename, int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(522)]
		void SetSheetHideZero(int para, int sheet);

		[DispId(523)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetSheetHideZero(int sheet);

		/// <summary>
		/// Counterpart of SaveToExcelXML.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(524)]
		bool ReadFromExcelXML([MarshalAs(UnmanagedType.BStr), In] string ExcelXML);

		/// <summary>
		/// sheet comes before rgb. GetSheetGridLineColor at DispId 526 takes only the sheet.
		/// </summary>
		[DispId(525)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetSheetGridLineColor(int sheet, int rgb);

		[DispId(526)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetSheetGridLineColor(int sheet);

		[DispId(527)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void PrintPara1(int para, int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(528)]
		void SetGridBackImageDlg();

		[DispId(529)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void LocalizeControl(int LangID);

		/// <summary>
		/// The getter returns a bool and SetXLineDisabled takes a bool, both as VARIANT_BOOL. The
		/// show flags elsewhere use int.
		/// </summary>
		[DispId(530)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool GetXLineDisabled(int col, int row, int sheet);

		[DispId(531)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetXLineDisabled(int col, int row, int sheet, bool bDisable);

		[DispId(532)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool IsFileProtected([MarshalAs(UnmanagedType.BStr), In] string filename);

		[DispId(533)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetCellShowHide(int col, int row, int sheet, bool bHide);

		[DispId(534)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool GetCellShowHide(int col, int row, int sheet);

		[DispId(535)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void DeleteImage(int index);

		/// <summary>
		/// The setter takes a bool, but IsWorkbookXLineEnable at DispId 538 returns an int. The
		/// value read back is therefore a number, not true or false.
		/// </summary>
		[DispId(537)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetWorkbookXLineEnable(bool bEnable);

		[DispId(538)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int IsWorkbookXLineEnable();

		/// <summary>
		/// The parameter is spelled nLeafIamgeIndex. It is passed positionally, so the spelling has
		/// no effect on calls.
		/// </summary>
		[DispId(539)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetDroptreeCell(int col, int row, int sheet, [MarshalAs(UnmanagedType.BStr), In] string xml, int nLeafIamgeIndex, int nBranchImageIndex, int option);

		/// <summary>
		/// Unlike the other string parameters, exprstr is marshaled as LPWStr, a null-terminated
		/// wide string, rather than as a BSTR. A change to BStr would alter what the control
		/// receives, so the two marshaling kinds must not be unified without matching the type
		/// library.
		/// </summary>
		[DispId(540)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetShowExpr(int index, [MarshalAs(UnmanagedType.LPWStr), In] string exprstr);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(541)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetShowExpr(int index);

		[DispId(542)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetCellShowExpr(int col, int row, int sheet, int showexprindex);

		[DispId(543)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetCellShowExpr(int col, int row, int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(544)]
		void SetShowExprEnabled(int sheet, bool bEnable);

		[DispId(545)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool IsShowExprEnabled(int sheet);

		/// <summary>
		/// Unlike most cell setters, this one returns an int. GetCellTextLineSpace at DispId 547
		/// returns the int for the same address.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(546)]
		int SetCellTextLineSpace(int col, int row, int sheet, int linespace);

		[DispId(547)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetCellTextLineSpace(int col, int row, int sheet);

		/// <summary>
		/// The setter takes an int autozoom and returns an int, while IsCellFontAutoZoom at DispId
		/// 549 returns a bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(548)]
		int SetCellFontAutoZoom(int col, int row, int sheet, int autozoom);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(549)]
		bool IsCellFontAutoZoom(int col, int row, int sheet);

		/// <summary>
		/// The float image is registered under name. The later FloatImage calls find it by that
		/// name on the same sheet.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(550)]
		int SetCellFloatImage(int col, int row, int sheet, [MarshalAs(UnmanagedType.BStr), In] string name, int imageindex);

		/// <summary>
		/// Here the sheet comes first and the image name second, whereas SetCellFloatImage starts
		/// with col, row, sheet. xpos, ypos, width and height follow as ints.
		/// </summary>
		[DispId(551)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int MoveFloatImage(int sheet, [MarshalAs(UnmanagedType.BStr), In] string name, int xpos, int ypos, int width, int height);

		/// <summary>
		/// The four position values are typed ref int, not VARIANT. Callers pass plain int
		/// variables, with no boxing, and read the updated values back from the same variables.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(552)]
		int GetFloatImagePos(int sheet, [MarshalAs(UnmanagedType.BStr), In] string name, [In, Out] ref int xpos, [In, Out] ref int ypos, [In, Out] ref int width, [In, Out] ref int height);

		[DispId(553)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void DeleteFloatImage(int sheet, [MarshalAs(UnmanagedType.BStr), In] string name);

		/// <summary>
		/// GetFirstFloatImage and GetNextFloatImage iterate the floating images of one sheet. The
		/// same sheet must be passed to both for the sequence to make sense.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(554)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetFirstFloatImage(int sheet);

		[DispId(555)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetNextFloatImage(int sheet);

		/// <summary>
		/// srcname and dstname must both be existing float image names on sheet, and flag is passed
		/// through to the control.
		/// </summary>
		[DispId(556)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int SetFloatImageOrder(int sheet, [MarshalAs(UnmanagedType.BStr), In] string srcname, [MarshalAs(UnmanagedType.BStr), In] string dstname, int flag);

		[DispId(557)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int ChangeFloatImageName(int sheet, [MarshalAs(UnmanagedType.BStr), In] string srcname, [MarshalAs(UnmanagedType.BStr), In] string dstname);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(558)]
		int MoveFloatImageToCell(int sheet, [MarshalAs(UnmanagedType.BStr), In] string name, int col, int row, int width, int height);

		/// <summary>
		/// bSet is a bool, whereas GetFloatImageAttribute at DispId 560 returns an int for the same
		/// attribute.
		/// </summary>
		[DispId(559)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetFloatImageAttribute(int sheet, [MarshalAs(UnmanagedType.BStr), In] string name, int attribute, bool bSet);

		[DispId(560)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetFloatImageAttribute(int sheet, [MarshalAs(UnmanagedType.BStr), In] string name, int attribute);

		/// <summary>
		/// A range with no sheet, followed by an int type. The int result is returned directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(561)]
		int AutoFill(int col1, int row1, int col2, int row2, int type);

		/// <summary>
		/// This member is spelled SetWorkbookCalcAsDiaplayed, while its getter is
		/// IsWorkbookCalcAsDisplayed. Callers must use the exact spelling, and only the DispId ties
		/// it to the control.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(562)]
		void SetWorkbookCalcAsDiaplayed(bool bSet);

		[DispId(563)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool IsWorkbookCalcAsDisplayed();

		[DispId(564)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetNoteExtended(bool bExtended);

		/// <summary>
		/// SelectRange2 is a separate dispatch entry from SelectRange, with the same four corner
		/// arguments.
		/// </summary>
		[DispId(566)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SelectRange2(int col1, int row1, int col2, int row2);

		/// <summary>
		/// data is an in/out VARIANT that receives the values of the range from (col1, row1) to
		/// (col2, row2). flag is passed through to the control as given.
		/// </summary>
		[DispId(567)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool GetRangeData(int sheet, int col1, int row1, int col2, int row2, [MarshalAs(UnmanagedType.Struct), In, Out] ref object data, int flag);

		/// <summary>
		/// The name is spelled EnableFormulaNearRangeAjust. Use it as it stands.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(568)]
		void EnableFormulaNearRangeAjust(bool bEnable);

		/// <summary>
		/// data is an in-only VARIANT, written starting at (startcol, startrow). Its extent comes
		/// from data itself, because no end cell is passed.
		/// </summary>
		[DispId(569)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool SetRangeData(int sheet, int startcol, int startrow, [MarshalAs(UnmanagedType.Struct), In] object data, int flag);

		[DispId(570)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void PrintSetPageMode(int mode);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(571)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetSelectedFloatImage(int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(572)]
		void ShowCurPageInFormulaBar(bool bShow);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(573)]
		void SetCellEnableEdit(int col, int row, int sheet, int lEdit);

		[DispId(574)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetVersionStr();

		/// <summary>
		/// Returns a bool. SetSheetVisible at DispId 579 takes the sheet and then a bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(575)]
		bool IsSheetVisible(int sheet);

		[DispId(576)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool SetSheetLabelAlias(int sheet, [MarshalAs(UnmanagedType.BStr), In] string alias);

		/// <summary>
		/// Takes a bool and returns a bool, both converted through VARIANT_BOOL.
		/// IsShowSheetLableAlias at DispId 580 reads the state back.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(577)]
		bool ShowSheetLabelAlias(bool bShow);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(578)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetSheetLabelAlias(int sheet);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(579)]
		void SetSheetVisible(int sheet, bool bvisible);

		/// <summary>
		/// The name is spelled IsShowSheetLableAlias. Use it as it stands.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(580)]
		bool IsShowSheetLableAlias();

		[DispId(581)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void PrintSetMergedCellMode(int lmode);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(582)]
		int ExportHtmlFile([MarshalAs(UnmanagedType.BStr), In] string filename);

		[DispId(583)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string PrintGetPaperSource();

		/// <summary>
		/// source is a BSTR. PrintGetAllPaperSource at DispId 585 returns one string, and
		/// PrintGetPaperSource at DispId 583 returns the current one.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(584)]
		bool PrintSetPaperSource([MarshalAs(UnmanagedType.BStr), In] string source);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(585)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string PrintGetAllPaperSource();

		[DispId(586)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetAllFormulas();

		/// <summary>
		/// The string result is returned alongside the formulas applied from source. bfile is a
		/// bool passed with it.
		/// </summary>
		[DispId(587)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string SetAllFormulas([MarshalAs(UnmanagedType.BStr), In] string source, bool bfile);

		[DispId(588)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool SetChartDataArea2(int col1, int row1, int col2, int row2, int areasheet, int chartIndex, int chartsheet);

		/// <summary>
		/// Like GetFloatImagePos, this uses typed ref int outputs. That differs from
		/// GetChartDataArea, which returns its range through boxed VARIANT objects.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(589)]
		bool GetChartDataArea2([In, Out] ref int col1, [In, Out] ref int row1, [In, Out] ref int col2, [In, Out] ref int row2, [In, Out] ref int areasheet, int chartIndex, int chartsheet);

		/// <summary>
		/// InsertCleanCol and InsertCleanRow keep the start, count, sheet order of InsertCol and
		/// InsertRow, but use their own DispIds.
		/// </summary>
		[DispId(590)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void InsertCleanCol(int startcol, int count, int sheetindex);

		/// <summary>
		/// Returns a double directly and takes a second BSTR, pos. GetDoubleVar uses a ref object
		/// and a bool result instead.
		/// </summary>
		[DispId(591)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		double GetVarJ([MarshalAs(UnmanagedType.BStr), In] string name, [MarshalAs(UnmanagedType.BStr), In] string pos);

		[DispId(592)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetStringVarJ([MarshalAs(UnmanagedType.BStr), In] string name);

		/// <summary>
		/// Returns the name directly for an index, whereas EnumVar uses ref objects and a bool
		/// result.
		/// </summary>
		[DispId(593)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string EnumVarJ(int index);

		/// <summary>
		/// base64code is passed as a BSTR and stored under imageindex. GetBase64codeImage reads the
		/// same index back.
		/// </summary>
		[DispId(594)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int SetBase64codeImage(int imageindex, [MarshalAs(UnmanagedType.BStr), In] string base64code);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(595)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetBase64codeImage(int imageindex);

		/// <summary>
		/// buse is a bool passed straight through to the control.
		/// </summary>
		[DispId(596)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void AutoLenUseMergedCells(bool buse);

		/// <summary>
		/// ch is a BSTR, not a char, so a C# char must be turned into a string first, as in
		/// '*'.ToString(). A longer string is sent whole.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(597)]
		void SetCellPasswordChar(int col, int row, int sheet, [MarshalAs(UnmanagedType.BStr), In] string ch);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(598)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetCellPasswordChar(int col, int row, int sheet);

		/// <summary>
		/// Declared far from InsertCleanCol, with DispId 599. It takes the same start, count,
		/// sheetindex order.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(599)]
		void InsertCleanRow(int startrow, int count, int sheetindex);

		/// <summary>
		/// DispId -552 is the standard dispatch id for an about box. It must stay negative and
		/// unchanged for hosts that call it by that id.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(-552)]
		void AboutBox();
	}
}
