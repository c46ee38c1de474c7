using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AxCELL50Lib_ECELL;
using PELRILOR.BusinessPackage;
using PELRILOR.BusinessPackage.Dao;
using PELRILOR.BusinessPackage.Imp;
using PELRILOR.Common.Exceptions;
using PELRILOR.Factory;
using PELRILOR.Model;
using Xunit;

namespace BusinessPackage.Tests
{
    public class BusinessPackageTests
    {
        IList<FieldMapInfo> fields;

        public BusinessPackageTests() { Db.Start(); }

        static DataTable Call(string funName)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("name");
            dt.Columns.Add("params");
            dt.Columns.Add("results");
            dt.Rows.Add(funName, "<document></document>", "");
            return dt;
        }

        static string Run(Guid formId, UserFunctionsInfo fun, params FunParameterInfo[] param)
        {
            new Bill().SaveFun(formId, new List<UserFunctionsInfo> { fun }, param.ToList(), new List<FunFilterInfo>());
            return (string)BillFactory.Instance.CreateFormList().ExeUserFunction(formId, Call(fun.Name), null).Rows[0]["results"];
        }

        [Fact]
        public void PackageWithFormAndTwoFields()
        {
            Guid bp = Db.NewPackage();
            FormListInfo form = Db.NewBill(bp, new[] { "Name", "Qty" }, new[] { "文本", "数字" }, out fields);

            Assert.Contains(BillFactory.Instance.CreateBusenessPackge().GetAll(), p => p.Id == bp);
            Assert.Equal(new[] { form.Id }, BillFactory.Instance.CreateFormList().GetListByBpid(bp).Select(f => f.Id));
            Assert.Equal(new[] { "Name", "Qty", "登记日期" }, new FormList().GetFormParentField(form.Id).Select(f => f.Name).Take(3));
        }

        [Fact]
        public void CellTypesGiveColumnTypesInTheTableDdl()
        {
            FormListInfo form = Db.NewBill(Db.NewPackage(), new[] { "T", "M", "D", "P" }, new[] { "文本", "货币", "短日期", "图片" }, out fields);

            string ddl = TableMapDao.Instance.CreateTableSql(fields[0].Tableid, FormBaseType.Bill);
            Assert.Contains("[FT] nvarchar(50)", ddl);
            Assert.Contains("[FM] decimal", ddl);
            Assert.Contains("[FD] datetime", ddl);
            Assert.Contains("[FP] image", ddl);
        }

        [Fact]
        public void BillSavedAndLoaded()
        {
            FormListInfo form = Db.NewBill(Db.NewPackage(), new[] { "Name", "Qty" }, new[] { "文本", "数字" }, out fields);
            IFormList bills = BillFactory.Instance.CreateFormList();

            Guid id = bills.SetBillXML(form.Id, Db.BillXml(fields, "螺丝", "5"), "", Db.User, "");
            Assert.Equal(id, bills.SetBillXML(form.Id, Db.BillXml(fields, "螺丝", "7"), id.ToString(), Db.User, ""));

            DataRow row = Assert.Single(new FormList().GetFormParentData(0, 10, 0, form.Id, null, null).Rows.Cast<DataRow>());
            Assert.Equal("螺丝", row["Name"]);
            Assert.Equal(7m, Convert.ToDecimal(row["Qty"]));
            Assert.Contains("value=\"7\"", bills.GetFormRecordXml(form.Id, id));
        }

        [Fact]
        public void AutoNumberDrawnTwice()
        {
            CodeRuleInfo rule = new CodeRuleInfo { Id = Guid.NewGuid(), RuleName = Db.Unique("单号"), Pre = "PO", YmdStyle = 4, OrderNo = 3, InitNum = 1, StepLength = 1, Bpid = Db.NewPackage() };
            CodeRule codes = new CodeRule();
            codes.Save(rule);

            string day = DateTime.Today.ToString("yyyyMMdd");
            Assert.Equal("PO" + day + "000", codes.GenerateId(rule.RuleName));
            Assert.Equal("PO" + day + "001", codes.GenerateId(rule.RuleName));
        }

        [Fact]
        public void RuleListCountsEachFreedCodeOnce()
        {
            CodeRuleInfo rule = new CodeRuleInfo { Id = Guid.NewGuid(), RuleName = Db.Unique("单号"), Pre = "PO", YmdStyle = 4, OrderNo = 3, InitNum = 1, StepLength = 1, Bpid = Db.NewPackage() };
            CodeRule codes = new CodeRule();
            codes.Save(rule);
            CodeMaxDao.Instance.AddItem(new CodeMaxInfo(new IdCodeMax(rule.Id, DateTime.Today.AddDays(-1)), "PO000"));   // codes issued yesterday
            codes.GenerateId(rule.RuleName);                                                                            // and today
            foreach (string code in new[] { "PO001", "PO002" })
                CodeUnUseDao.Instance.AddItem(new CodeUnUseInfo(new IdCodeUnUse(rule.Id, code), DateTime.Now, DateTime.Today.Year, (short)DateTime.Today.Month, (short)DateTime.Today.Day));

            DataRow row = Assert.Single(codes.GetByBusinessPackage(rule.Bpid).Rows.Cast<DataRow>());
            Assert.Equal(2, Convert.ToInt32(row["unuse"]));
        }

        [Fact]
        public void SavedBillsDrawSuccessiveCodes()
        {
            Guid bp = Db.NewPackage();
            FormListInfo form = Db.NewBill(bp, new[] { "名称", "单号" }, new[] { "文本", "自动编号" }, out fields);
            CodeRuleInfo rule = new CodeRuleInfo { Id = Guid.NewGuid(), RuleName = Db.Unique("单号"), Pre = "PO", YmdStyle = 4, OrderNo = 3, InitNum = 1, StepLength = 1, Bpid = bp };
            new CodeRule().Save(rule);
            new CodeRule().SaveFormCode(new FormCodeInfo(Guid.NewGuid(), form.Id, rule.Id, 2, 1));   // 单号's cell

            IFormList bills = BillFactory.Instance.CreateFormList();
            string day = DateTime.Today.ToString("yyyyMMdd");
            Assert.Contains("value=\"PO" + day + "000\"", bills.GetFormRecordXml(form.Id, bills.SetBillXML(form.Id, Db.BillXml(fields, "螺丝", ""), "", Db.User, "")));
            Assert.Contains("value=\"PO" + day + "001\"", bills.GetFormRecordXml(form.Id, bills.SetBillXML(form.Id, Db.BillXml(fields, "螺母"), "", Db.User, "")));
        }

        [Fact]
        public void CodeCounterKeepsItsDigitsAndWraps()
        {
            CodeRuleInfo rule = new CodeRuleInfo { Id = Guid.NewGuid(), RuleName = Db.Unique("号"), Pre = "X", YmdStyle = 1, OrderNo = 1, InitNum = 1, StepLength = 1, Bpid = Db.NewPackage() };
            CodeRule codes = new CodeRule();
            codes.Save(rule);

            IList<string> drawn = Enumerable.Range(0, 11).Select(i => codes.GenerateId(rule.RuleName)).ToList();
            Assert.Equal("X" + DateTime.Today.ToString("yyMM") + "9", drawn[9]);
            Assert.Equal("X" + DateTime.Today.ToString("yyMM") + "0", drawn[10]);
        }

        [Fact]
        public void LookupListsTheFixedValuesOfARefer()
        {
            Guid bp = Db.NewPackage();
            FormListInfo form = Db.NewBill(bp, new[] { "Color" }, new[] { "文本" }, out fields);
            ReferInfo refer = new ReferInfo { Id = Guid.NewGuid(), Name = Db.Unique("颜色"), SourceType = 0, IdType = 1, Oid = bp, Formid = form.Id };
            new Refer().Save(refer, new List<ReferValueSetInfo> { new ReferValueSetInfo { ReferValue = "红", ParentReferValue = "", OrderNo = 1 }, new ReferValueSetInfo { ReferValue = "绿", ParentReferValue = "", OrderNo = 2 } });

            UserFunctionsInfo fun = new UserFunctionsInfo { Id = Guid.NewGuid(), FormId = form.Id, Name = "颜色列表", FillType = 1, Source = 1, SourceId = refer.Id, IsQuery = 2 };
            Assert.Equal("红\t红\r\n绿\t绿\r\n", Run(form.Id, fun));
        }

        [Fact]
        public void UserFunctionReadsTheSavedBill()
        {
            FormListInfo form = Db.NewBill(Db.NewPackage(), new[] { "Name", "Qty" }, new[] { "文本", "数字" }, out fields);
            BillFactory.Instance.CreateFormList().SetBillXML(form.Id, Db.BillXml(fields, "螺丝", "5"), "", Db.User, "");

            UserFunctionsInfo fun = new UserFunctionsInfo { Id = Guid.NewGuid(), FormId = form.Id, Name = "名称", FillType = 1, Source = 0, SourceId = fields[0].Tableid, IsQuery = 2 };
            FunParameterInfo result = new FunParameterInfo { Id = Guid.NewGuid(), FunId = fun.Id, Name = "fanhui", IsReturn = 1, ParamType = 1, ParamValue = fields[0].Id.ToString() };
            Assert.Equal("螺丝", Run(form.Id, fun, result));
        }

        [Fact]
        public void DistinctGridFillWithTopReadsItsColumn()
        {
            FormListInfo form = Db.NewBill(Db.NewPackage(), new[] { "Name" }, new[] { "文本" }, out fields);
            BillFactory.Instance.CreateFormList().SetBillXML(form.Id, Db.BillXml(fields, "螺丝"), "", Db.User, "");

            UserFunctionsInfo fun = new UserFunctionsInfo { Id = Guid.NewGuid(), FormId = form.Id, Name = "名称表", FillType = 6, Source = 0, SourceId = fields[0].Tableid, IsQuery = 2, IsDistinct = 1, TopNum = 5 };
            FunParameterInfo result = new FunParameterInfo { Id = Guid.NewGuid(), FunId = fun.Id, Name = "fanhui", IsReturn = 1, ParamType = 1, ParamValue = fields[0].Id.ToString() };
            Assert.Equal("螺丝\r\n", Run(form.Id, fun, result));
        }

        [Fact]
        public void FunctionSortsFollowTheSpecificationSorts()
        {
            Guid bp = Db.NewPackage();
            FormListInfo form = Db.NewBill(bp, new[] { "Name", "Qty" }, new[] { "文本", "数字" }, out fields);
            BillFactory.Instance.CreateFormList().SetBillXML(form.Id, Db.BillXml(fields, "螺丝", "5"), "", Db.User, "");
            BillFactory.Instance.CreateFormList().SetBillXML(form.Id, Db.BillXml(fields, "垫片", "9"), "", Db.User, "");
            ReferInfo refer = new ReferInfo { Id = Guid.NewGuid(), Name = Db.Unique("物料"), SourceType = 1, IdType = 1, Oid = bp, Formid = form.Id };
            new Refer().Save(refer, new List<ReferTableInfo> { new ReferTableInfo { Id = Guid.NewGuid(), Referid = refer.Id, Tableid = fields[0].Tableid } }, new List<ReferDataSchemaInfo>(),
                new List<ReferFilterInfo>(), new List<ReferSortInfo> { new ReferSortInfo { Id = Guid.NewGuid(), Referid = refer.Id, Field = fields[1].Id, SortType = 2, OrderNo = 1 } });

            UserFunctionsInfo fun = new UserFunctionsInfo { Id = Guid.NewGuid(), FormId = form.Id, Name = "物料名", FillType = 1, Source = 1, SourceId = refer.Id, IsQuery = 2 };
            FunSortDao.Instance.AddItem(new FunSortInfo { Id = Guid.NewGuid(), FunId = fun.Id, FieldId = fields[0].Id, SortType = 1, OrderNo = 1 });
            FunParameterInfo result = new FunParameterInfo { Id = Guid.NewGuid(), FunId = fun.Id, Name = "fanhui", IsReturn = 1, ParamType = 1, ParamValue = fields[0].Id.ToString() };
            Assert.Equal("垫片\r\n\r\n螺丝", Run(form.Id, fun, result));
        }

        [Fact]
        public void UnknownFunctionNameIsRefused()
        {
            WarningException ex = Assert.Throws<WarningException>(() => new FormList().ExeUserFunction(Guid.NewGuid(), Call("没有的函数"), null));
            Assert.Contains("没有的函数", ex.Message);
        }

        /// <summary>A general report on the bill table, optionally filtered; returns every text in the filled sheet.</summary>
        string[] Report(IList<ReportFilterInfo> filters, params string[] names)
        {
            Guid bp = Db.NewPackage();
            FormListInfo bill = Db.NewBill(bp, new[] { "Name" }, new[] { "文本" }, out fields);
            foreach (string name in names)
                BillFactory.Instance.CreateFormList().SetBillXML(bill.Id, Db.BillXml(fields, name), "", Db.User, "");

            FormListInfo report = new FormListInfo { Id = Guid.NewGuid(), Bpid = bp, FormName = Db.Unique("R"), FormType = 21, WebUse = 1, UpdTime = DateTime.Now };
            byte[] sheet = Db.Sheet(c => c.DefineAreaVar("明细表区域", 1, 2, 1, 3, 0));
            foreach (ReportFilterInfo f in filters) { f.Formid = report.Id; f.Fieldid = fields[0].Id; }
            new Bill().SaveComplexReport(report, new FormCellInfo(Guid.NewGuid(), report.Id, null, "", "", sheet, bp, 0),
                new List<ReportrcInfo> { new ReportrcInfo { Id = Guid.NewGuid(), Formid = report.Id, Fieldid = fields[0].Id, Bpid = bp, SortType = 0, OrderNo = 1, Total = "" } },
                filters, new List<ReportFilterrtInfo>(), new List<ReportValueInfo>(), new ReportSetInfo { Id = Guid.NewGuid(), Formid = report.Id, Bpid = bp }, new List<ReportCellInfo>());

            AxCell cell = new AxCell();
            cell.CreateControl();
            cell.ReadFromBuffer(new FormList().GetReportCellBinary(report.Id, null, null));
            return (from r in Enumerable.Range(0, cell.GetRows(0)) from c in Enumerable.Range(0, cell.GetCols(0)) select cell.GetCellString(c, r, 0)).ToArray();
        }

        /// <summary>A statistics report in the package (details area 明细表区域) with the row and column fields that rcs gives for
        /// the report's id, the SUM of the value field and the display way; returns the filled sheet.</summary>
        static AxCell StatisticsReport(Guid bp, Guid valueField, short displayWay, Func<Guid, List<ReportrcInfo>> rcs)
        {
            FormListInfo report = new FormListInfo { Id = Guid.NewGuid(), Bpid = bp, FormName = Db.Unique("R"), FormType = 22, WebUse = 1, UpdTime = DateTime.Now };
            new Bill().SaveComplexReport(report, new FormCellInfo(Guid.NewGuid(), report.Id, null, "", "", Db.Sheet(c => c.DefineAreaVar("明细表区域", 1, 2, 1, 3, 0)), bp, 0),
                rcs(report.Id), new List<ReportFilterInfo>(), new List<ReportFilterrtInfo>(),
                new List<ReportValueInfo> { new ReportValueInfo { Id = Guid.NewGuid(), Formid = report.Id, Fieldid = valueField, Bpid = bp, Total = "SUM({0})", OrderNo = 1 } },
                new ReportSetInfo { Id = Guid.NewGuid(), Formid = report.Id, Bpid = bp, DisplayWay = displayWay }, new List<ReportCellInfo>());
            AxCell cell = new AxCell();
            cell.CreateControl();
            cell.ReadFromBuffer(new FormList().GetReportCellBinary(report.Id, null, null));
            return cell;
        }

        [Fact]
        public void ReportFilled()
        {
            string[] texts = Report(new List<ReportFilterInfo>(), "螺丝", "螺母");
            Assert.Contains("Name", texts);
            Assert.Contains("螺丝", texts);
            Assert.Contains("螺母", texts);
        }

        [Fact]
        public void ReportWithoutStoredSettingSavedAgain()
        {
            Guid bp = Db.NewPackage();
            FormListInfo report = new FormListInfo { Id = Guid.NewGuid(), Bpid = bp, FormName = Db.Unique("R"), FormType = 21, WebUse = 1, UpdTime = DateTime.Now };
            Func<bool> save = () => new Bill().SaveComplexReport(report, new FormCellInfo(Guid.NewGuid(), report.Id, null, "", "", Db.Sheet(c => { }), bp, 0), new List<ReportrcInfo>(),
                new List<ReportFilterInfo>(), new List<ReportFilterrtInfo>(), new List<ReportValueInfo>(), new ReportSetInfo { Id = Guid.NewGuid(), Formid = report.Id, Bpid = bp }, new List<ReportCellInfo>());
            save();
            ReportSetDao.Instance.DeleteGetObject("Formid", report.Id);

            save();
            Assert.NotNull(ReportSetDao.Instance.GetByFormId(report.Id));
        }

        [Fact]
        public void ReportRowsComeInItsOrder()
        {
            string[] texts = Report(new List<ReportFilterInfo>(), "螺母", "螺丝", "垫片");   // sorted ascending by Name
            Assert.True(Array.IndexOf(texts, "垫片") < Array.IndexOf(texts, "螺丝") && Array.IndexOf(texts, "螺丝") < Array.IndexOf(texts, "螺母"), string.Join(",", texts));
        }

        [Fact]
        public void StatisticsReportKeepsEveryGroup()
        {
            Guid bp = Db.NewPackage();
            FormListInfo bill = Db.NewBill(bp, new[] { "名称", "数量" }, new[] { "文本", "数字" }, out fields);
            foreach (string[] b in new[] { new[] { "螺丝", "10" }, new[] { "螺母", "3" }, new[] { "垫片", "8" }, new[] { "螺丝", "7" } })
                BillFactory.Instance.CreateFormList().SetBillXML(bill.Id, Db.BillXml(fields, b), "", Db.User, "");
            AxCell cell = StatisticsReport(bp, fields[1].Id, 0, report => new List<ReportrcInfo> { new ReportrcInfo { Id = Guid.NewGuid(), Formid = report, Fieldid = fields[0].Id, Bpid = bp, OrderNo = 1, Total = "" } });
            string[] rows = Enumerable.Range(0, cell.GetRows(0)).Select(r => cell.GetCellString(1, r, 0) + ":" + cell.GetCellString(2, r, 0)).ToArray();
            Assert.Equal(new[] { "垫片:8", "螺丝:17", "螺母:3" }, rows.Where(r => r.Contains("螺") || r.Contains("垫")));
        }

        [Fact]
        public void StatisticsReportTitlesEachColumnGroupOnce()
        {
            Guid bp = Db.NewPackage();
            FormListInfo bill = Db.NewBill(bp, new[] { "名称", "品牌", "颜色", "数量" }, new[] { "文本", "文本", "文本", "数字" }, out fields);
            foreach (string[] b in new[] { new[] { "螺丝", "O&apos;Neil", "红", "1" }, new[] { "螺丝", "O&apos;Neil", "绿", "2" } })
                BillFactory.Instance.CreateFormList().SetBillXML(bill.Id, Db.BillXml(fields, b), "", Db.User, "");
            AxCell cell = StatisticsReport(bp, fields[3].Id, 0, report =>
                Enumerable.Range(0, 3).Select(i => new ReportrcInfo { Id = Guid.NewGuid(), Formid = report, Fieldid = fields[i].Id, Bpid = bp, RcType = (short)(i == 0 ? 0 : 1), OrderNo = (short)(i + 1), Total = "" }).ToList());
            Assert.Single(from r in Enumerable.Range(0, cell.GetRows(0)) from c in Enumerable.Range(0, cell.GetCols(0)) where cell.GetCellString(c, r, 0) == "O'Neil" select c);
        }

        [Fact]
        public void StatisticsReportGroupsByAListedValue()
        {
            Guid bp = Db.NewPackage();
            FormListInfo bill = Db.NewBill(bp, new[] { "品牌", "数量" }, new[] { "文本", "数字" }, out fields);
            foreach (string[] b in new[] { new[] { "O&apos;Neil", "3" }, new[] { "Smith", "4" }, new[] { "Lee", "5" } })
                BillFactory.Instance.CreateFormList().SetBillXML(bill.Id, Db.BillXml(fields, b), "", Db.User, "");
            FieldGroupInfo group = new FieldGroupInfo { Id = Guid.NewGuid(), Name = Db.Unique("G"), Fieldid = fields[0].Id, Oid = bp };
            FieldGroupDao.Instance.Save(group, new List<FieldGroupSetInfo> { new FieldGroupSetInfo { Id = group.Id, Name = "欧", GroupType = 1, Value1 = "O'Neil,Smith", Value2 = "" } });
            AxCell cell = StatisticsReport(bp, fields[1].Id, 0, report => new List<ReportrcInfo> { new ReportrcInfo { Id = Guid.NewGuid(), Formid = report, Fieldid = fields[0].Id, FieldGroupid = group.Id, Bpid = bp, OrderNo = 1, Total = "" } });
            string[] rows = Enumerable.Range(0, cell.GetRows(0)).Select(r => cell.GetCellString(1, r, 0) + ":" + cell.GetCellString(2, r, 0)).ToArray();
            Assert.True(rows.Contains("欧:7") && rows.Contains(":5"), string.Join(",", rows));   // O'Neil and Smith in the group, Lee outside it
        }

        [Fact]
        public void NextAndLastPeriodFiltersCrossTheYear()
        {
            IMakeQuery query = MakeQuery.CreateMakeQuery(DataBaseType.MSSQL);
            Func<OpSignType, string, bool> matches = (op, date) => PELRILOR.DataAccess.DataAccess.ExecuteQuery("SELECT 1 AS x WHERE " + query.MakeCondition(op, "", "", "", date, "datetime")).Rows.Count == 1;
            Assert.True(matches(OpSignType.下月, "DATEADD(mm,1,GETDATE())"));
            Assert.True(matches(OpSignType.上月, "DATEADD(mm,-1,GETDATE())"));
            Assert.False(matches(OpSignType.下月, "DATEADD(mm,13,GETDATE())"));
            Assert.True(matches(OpSignType.下季度, "DATEADD(mm,3,GETDATE())"));
            foreach (OpSignType op in new[] { OpSignType.本周, OpSignType.本月, OpSignType.本季度 })    // 去年今日不在本周、本月、本季度
                Assert.False(matches(op, "DATEADD(yy,-1,GETDATE())"), op.ToString());
        }

        [Fact]
        public void ValueFirstReportKeepsTheNestedRowsOfAnEmptyGroup()
        {
            Guid bp = Db.NewPackage();
            FormListInfo bill = Db.NewBill(bp, new[] { "数量", "规格", "名称" }, new[] { "数字", "文本", "文本" }, out fields);
            BillFactory.Instance.CreateFormList().SetBillXML(bill.Id, Db.BillXml(fields, "5", "M6"), "", Db.User, "");
            BillFactory.Instance.CreateFormList().SetBillXML(bill.Id, Db.BillXml(fields, "3", "M8", "螺丝"), "", Db.User, "");
            AxCell cell = StatisticsReport(bp, fields[0].Id, 1, report =>
                new List<ReportrcInfo> { new ReportrcInfo { Id = Guid.NewGuid(), Formid = report, Fieldid = fields[2].Id, Bpid = bp, OrderNo = 1, Total = "" }, new ReportrcInfo { Id = Guid.NewGuid(), Formid = report, Fieldid = fields[1].Id, Bpid = bp, OrderNo = 2, Total = "" } });
            string[] texts = (from r in Enumerable.Range(0, cell.GetRows(0)) from c in Enumerable.Range(0, cell.GetCols(0)) select cell.GetCellString(c, r, 0).Trim()).ToArray();
            Assert.Contains("M6", texts);   // the row under the bill without 名称
        }

        [Fact]
        public void ReportFilterKeepsOnlyMatchingRows()
        {
            string[] texts = Report(new List<ReportFilterInfo> { new ReportFilterInfo { Id = Guid.NewGuid(), OperSign = (short)OpSignType.等于, Value1 = "螺丝", Value2 = "", V1Type = 0 } }, "螺丝", "螺母");
            Assert.Contains("螺丝", texts);
            Assert.DoesNotContain("螺母", texts);
        }
    }
}
