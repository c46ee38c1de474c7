using System;
using System.Collections.Generic;
using AxCELL50Lib_ECELL;
using PELRILOR.BusinessPackage.Imp;
using PELRILOR.Model;
using PELRILOR.SysManager.Model;

namespace BusinessPackage.Tests
{
    /// <summary>
    /// The started database (scripts/db-start.sh) and what the tests build in it. The runner runs without an
    /// application domain of its own, so app.config's connection string and hibernate.cfg.xml are handed in here.
    /// </summary>
    static class Db
    {
        static Db() { global::Tests.TestConfig.Load(typeof(Db)); }

        public static void Start() { }

        public static string Unique(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 8); }

        public static PersonInfo User = new PersonInfo { Userid = Guid.NewGuid(), RealName = "测试员" };

        public static Guid NewPackage()
        {
            BusinessPackageInfo bp = new BusinessPackageInfo { Id = Guid.NewGuid(), BusinessName = Unique("业务包"), CreateDate = DateTime.Now };
            new PELRILOR.BusinessPackage.Imp.BusinessPackage().Save(bp, new List<BusinessArgInfo>());
            return bp.Id;
        }

        /// <summary>A Cell sheet saved to a buffer, as the designer hands templates over.</summary>
        public static byte[] Sheet(Action<AxCell> fill)
        {
            AxCell cell = new AxCell();
            cell.CreateControl();
            cell.SetCols(8, 0);
            cell.SetRows(8, 0);
            fill(cell);
            object buffer = null;
            cell.SaveToBuffer(ref buffer);
            return (byte[])buffer;
        }

        /// <summary>A bill form (main table only) whose fields are named by fieldNames with the given cell types.</summary>
        public static FormListInfo NewBill(Guid bpId, string[] fieldNames, string[] cellTypes, out IList<FieldMapInfo> fields)
        {
            FormListInfo form = new FormListInfo { Id = Guid.NewGuid(), Bpid = bpId, FormName = Unique("B"), FormType = 11, WebUse = 1, UpdTime = DateTime.Now, CreateTime = DateTime.Now };
            TableMapInfo table = new TableMapInfo(Guid.NewGuid(), form.Id, form.FormName, "B" + form.FormName, 0, 0, 11, "", 1, bpId, Guid.Empty, 0);
            fields = new List<FieldMapInfo>();
            IList<FormItemInfo> items = new List<FormItemInfo>();
            for (int i = 0; i < fieldNames.Length; i++)
            {
                FieldMapInfo field = new FieldMapInfo { Id = Guid.NewGuid(), Tableid = table.Id, Name = fieldNames[i], TrueName = "" };
                fields.Add(field);
                items.Add(new FormItemInfo(Guid.NewGuid(), form.Id, table.Id, field.Id, 0, i + 1, 1, 0, cellTypes[i]));
            }
            IList<FieldMapInfo> list = fields;
            byte[] sheet = Sheet(c => { for (int i = 0; i < list.Count; i++) c.SetCellNote(i + 1, 1, 0, list[i].Id.ToString()); });
            FormCellInfo formCell = new FormCellInfo(Guid.NewGuid(), form.Id, null, "", "", sheet, bpId, 0);
            new Bill().SaveBill(form, new List<TableMapInfo> { table }, new List<FieldMapInfo>(fields), formCell, items, new List<CellTypeInfo>());
            return form;
        }

        /// <summary>Bill XML as the bill page posts it: one singlenode per main-table field.</summary>
        public static string BillXml(IList<FieldMapInfo> fields, params string[] values)
        {
            string xml = "<?xml version=\"1.0\" encoding=\"UTF-16\" ?><document>";
            for (int i = 0; i < values.Length; i++) xml += "<singlenode id='" + fields[i].Id + "' value='" + values[i] + "' type='1' />";
            return xml + "</document>";
        }
    }
}
