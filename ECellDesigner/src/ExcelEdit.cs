/*
 * Declares a spreadsheet editor contract made of three parts. The first is a delegate for
 * selected-cell change handlers. The second is IECellType, which holds cell-type settings such as
 * number formats, pickers, images, files and validation. The third is IExcelEdit, which inherits
 * IECellType and adds clipboard, font, border, merge, row and column, fill, sort, search and note
 * operations. Because of this inheritance, a class that implements IExcelEdit must also supply
 * every IECellType member, and one reference reaches both sets.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using DrameTix;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;

namespace ECellDesigner
{
    public delegate void ExcelEditSelCellChangedEventHandler( object obj , ExcelEditSelCellChangedEventArgs e );

    /// <summary>
    /// Simple settings are read-write properties. Compound settings are written through a Set
    /// method and read back through a matching Get method, and several of these return values
    /// through out parameters.
    /// </summary>
    public interface IECellType
    {
        bool Percent { get; set; }
        bool Science { get; set; }
        bool Number { get; set; }
        bool Text { get; set; }
        bool Password { get; set; }
        bool HyperLink { get; set; }
        bool SingleLine { get; set; }
        bool LongText { get; set; }
        bool KilobitSeparator { get; set; }
        int CellDigital { get; set; }
        CellWrap.CapitalType CapitalType { get; set; }
        int Date { get; set; }
        int Time { get; set; }
        int BarCode { get; set; }
        int Checkbox { get; set; }
        IList<string> GetRadio();
        /// <summary>
        /// SetRadio takes the option list plus a horizontal flag, while GetRadio returns only the
        /// list.
        /// </summary>
        void SetRadio( IList<string> ls , bool bHorizon );
        bool EnableRadioHorizon { get; set; }
        UserDefineFun2 GetRefRadio();
        /// <summary>
        /// The reference-radio setting is written in pieces: SetRefRadioTemp, SetRefRadio with
        /// either a FieldMapInfo or a distinct flag, and SetRefRadioCondition with either condition
        /// text or a condition Guid. GetRefRadio returns a single UserDefineFun2.
        /// </summary>
        void SetRefRadioTemp( Guid refSourceid , short nRefType , string szType , bool bHorizon );
        void SetRefRadio( FieldMapInfo refColumn );
        void SetRefRadioCondition( string strCondition );
        void SetRefRadioCondition( Guid conditionId );
        void SetRefRadio( bool bDistinct );
        void SetDroplistCellType( bool bAllowInput );
        bool GetDroplistCellType();
        IList<string> GetDropList();
        void SetDropList( IList<string> list );
        string DropTree { get; set; }
        /// <summary>
        /// The reference drop-down list is written in the same pieces, with both condition
        /// overloads and a distinct flag, plus an operator set through SetConditionOperate. It is
        /// read back through GetRefDropDownList.
        /// </summary>
        void SetRefDropDownList( FieldMapInfo refColumn );
        void SetRefDropDownListCondition( string strCondition );
        void SetRefDropDownListCondition( Guid conditionId );
        void SetConditionOperate( OpSignType op );
        void SetRefDropDownList( bool bDistinct );
        UserDefineFun2 GetRefDropDownList();
        void RefDropDownListType( string type , bool bAllowInput );
        void SetAutoSNToCell( string RuleId , string rulename );
        Guid GetAutoSNToCell();
        void SetImage( int layout , int extend , string strPath , string typeRestrict , decimal sizeRestrict );
        /// <summary>
        /// Unlike SetImage, GetImage returns no path, only the layout, extend, type limit and size
        /// limit.
        /// </summary>
        void GetImage( out int layout , out int extend , out string typeRestrict , out decimal sizeRestrict );
        void SetFile( string typeRestrict , decimal sizeRestrict );
        void GetFile( out string typeRestrict , out decimal sizeRestrict );
        void SetVld( int nCheckType , int cmpType , string strMin , bool bMergeMin , string strMax , bool bMergeMax , bool ignoreNullValue );
        /// <summary>
        /// GetVld, GetVldInput and GetVldError return a bool along with out parameters. C# requires
        /// implementers to assign every out parameter on all return paths, even when they return
        /// false.
        /// </summary>
        bool GetVld( out int nCheckType , out int cmpType , out string strMin , out bool bMergeMin , out string strMax , out bool bMergeMax , out bool ignoreNullValue );
        void SetVldInput( string title , string content );
        bool GetVldInput( out string title , out string content );
        void SetVldError( string title , string content , int errortype );
        bool GetVldError( out string title , out string content , out int errortype );
        string CellCurrencySymbol { get; set; }
        CellWrap.Minus CellMinus { get; set; }
    }

    public interface IExcelEdit : IECellType
    {
        List<KeyValuePair<int , int>> CopyRange { get; }
        bool FormatBrush { get; set; }
        void Cut();
        void Copy();
        /// <summary>
        /// Paste, Clear and Fill take an int selector, and the implementing class decides which
        /// values are valid.
        /// </summary>
        void Paste( int n );
        Color FontColor { get; set; }
        Color BkColor { get; set; }
        float FontSize { get; set; }
        string FontName { get; set; }
        bool FontBold { get; set; }
        bool FontItalic { get; set; }
        bool FontUnderline { get; set; }
        bool FontStrikethrough { get; set; }
        CellWrap.Align CellAlign { get; set; }
        /// <summary>
        /// One call sets line types for several BorderParam keys, all in the single colour clr.
        /// </summary>
        void SetCellBorder( Dictionary<CellWrap.BorderParam , CellWrap.BorderLinetype> cellBorder , Color clr );
        void MergeCellsAndAlignMiddle();
        void MergeCellsWithoutAlignMiddle();
        void MergeCellsByRow();
        void UnmergeCells();
        bool IsCellsMerged();
        bool AutoEnter { get; set; }
        bool PickingCell { get; set; }
        /// <summary>
        /// InsertRow, DeleteRow, InsertCol and DeleteCol take an offset, while Insert and Delete
        /// take no argument.
        /// </summary>
        void InsertRow( int offset );
        void DeleteRow( int offset );
        void InsertCol( int offset );
        void DeleteCol( int offset );
        void Delete();
        void Insert();
        int Rows { get; set; }
        int Cols { get; set; }
        bool ShowGridLine { get; set; }
        int RowHeight { get; set; }
        int ColWidth { get; set; }
        void RowBestHeight();
        void ColBestWidth();
        bool ProtectCell { get; set; }
        bool CellPrintable { get; set; }
        void Clear( int n );
        void Fill( int n );
        void Sort( bool ascend );
        void Find();
        void Replace();
        void Sum();
        bool FunctionEditable { get; set; }
        bool FunctionAutoCalc { get; set; }
        string CellNote { get; set; }
        void NavigateNote( bool bForward );
        bool HideZero { get; set; }
        void ClearECellType();
    }
}
