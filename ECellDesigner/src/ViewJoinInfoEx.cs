/*
 * Pairs a view join condition (ViewJoinInfo) with the lines drawn for it on an AxBillOne diagram.
 * The properties read and write the wrapped Info, and the second constructor builds a new
 * ViewJoinInfo from ids. Lines are tracked by part id through RegistLineEx and UnregistLineEx.
 * SetJoinSign stores the new join type and then redraws the arrow of every registered line, so a
 * line must be registered before the sign changes for it to be updated. IsUsed reports whether any
 * line is still registered.
 */
using System;
using System.Collections.Generic;
using AxBILLONELib;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;

namespace ECellDesigner
{
    /// <summary>
    /// 视图关联条件
    /// </summary>
    public class ViewJoinInfoEx
    {
        private AxBillOne axBillOne1;

        private ViewJoinInfo _info;

        public ViewJoinInfoEx(AxBillOne billone, ViewJoinInfo info)
        {
            axBillOne1 = billone;
            _info = info;
        }

        public ViewJoinInfoEx(AxBillOne billone, Guid id, Guid viewid, Guid tableid1, short joinsign, Guid tableid2)
        {
            axBillOne1 = billone;
            _info = new ViewJoinInfo();
            // Info was assigned just above, so these setters write into the new object.
            Info.Id = id;
            Info.Tableid1 = tableid1;
            Info.Tableid2 = tableid2;
            Info.Viewid = viewid;
            Info.JoinSign = joinsign;
        }

        public ViewJoinInfo Info
        {
            get
            {
                return _info;
            }
            set
            {
                _info = value;
            }
        }


        /// <summary>
        /// 关联表1
        /// </summary>
        public Guid Tableid1
        {
            set
            {
                Info.Tableid1 = value;
            }
            get
            {
                return Info.Tableid1;
            }
        }

        /// <summary>
        /// 关联表2
        /// </summary>
        public Guid Tableid2
        {
            set
            {
                Info.Tableid2 = value;
            }
            get
            {
                return Info.Tableid2;
            }
        }

        /// <summary>
        /// 表关联关系：1表示左关联表1，2表示左关联表2，3表示内关联
        /// </summary>
        public short JoinSign
        {
            get
            {
                // Read-only here; changes go through SetJoinSign, so registered lines are redrawn
                // too.
                return Info.JoinSign;
            }
        }

        public void SetJoinSign(short joinsign, Guid table1, Guid table2)
        {
            Info.JoinSign = joinsign;
            changeLinkType();
        }

        public Guid Id
        {
            set
            {
                Info.Id = value;
            }
            get
            {
                return Info.Id;
            }
        }

        /// <summary>
        /// For each registered line, the arrow style is set to JoinSign; then the labels at the
        /// arrow and tail ends are resolved to part ids, and their dataSourceId extensions are
        /// parsed as table Guids. A missing or malformed id makes new Guid throw.
        /// </summary>
        private void changeLinkType()
        { 
            // 修改箭头显示类型
            foreach (int lineenx in _lineexs)
            {
                // 箭头显示类型
                axBillOne1.SetPartLineExDrawArrow(lineenx, JoinSign);
                // 获取当前LinlkPart的箭头端和尾端
                string arrowenlablename = axBillOne1.GetPartLineExArrowLabelExName(lineenx);
                string tailenlablename = axBillOne1.GetPartLineExTailLabelExName(lineenx);
                int arrowenlableid = axBillOne1.GetPartID(arrowenlablename);
                int tailenlableid = axBillOne1.GetPartID(tailenlablename);
                string t1 = axBillOne1.GetPartExtend(arrowenlableid, "dataSourceId");
                string t2 = axBillOne1.GetPartExtend(tailenlableid, "dataSourceId");
                Guid tid1 = new Guid(t1);
                Guid tid2 = new Guid(t2);
                // 判断顺序：正则箭头或反向
                if (Tableid1 == tid1 && Tableid2 == tid2 && !(Tableid1 == tid2 && Tableid2 == tid1))
                {
                    // Reached only when the arrow end is Tableid1 and the tail end is Tableid2,
                    // and the two tables differ. With Tableid1 = A and Tableid2 = B, a line whose
                    // arrow is on A and tail on B is relinked with the tail label passed first; a
                    // join of A to A is left alone.
                    axBillOne1.SetPartLineExLink(lineenx, tailenlablename, arrowenlablename);
                }
            }
        }


        /// <summary>
        /// Part ids of the registered lines, kept without duplicates.
        /// </summary>
        IList<int> _lineexs = new List<int>();

        /// <summary>
        /// 登记当前条件对应的图形元素
        /// </summary>
        /// <param name="partid"></param>
        public void RegistLineEx(int partid)
        {
            // A part that is already registered is not added again.
            if (_lineexs.IndexOf(partid) == -1)
            {
                _lineexs.Add(partid);
            }
        }

        public void UnregistLineEx(int partid)
        {
            // Removing an id that was never registered does nothing.
            _lineexs.Remove(partid);
        }

        /// <summary>
        /// 是否已经被使用
        /// </summary>
        public bool IsUsed
        {
            get
            {
                return _lineexs.Count != 0;
            }
        }
    }
}
