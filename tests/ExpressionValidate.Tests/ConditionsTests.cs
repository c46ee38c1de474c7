using System;
using System.Collections.Generic;
using PELRILOR.Common.Exceptions;
using PELRILOR.ExpressionValidate;
using Xunit;

namespace ExpressionValidate.Tests
{
    public class ConditionsTests
    {
        // Two routes of a workflow step, as the designer stores them in Configure.ConditionPath: every
        // condition of a route must hold (and); the first route that holds wins (or).
        static Dictionary<Guid, Conditions> Routes()
        {
            Conditions approve = new Conditions("同意", "Approved");
            approve.AddCondition("amount", new Condition<string>(">", "amount") { Validator = "1000" });
            approve.AddCondition("dept", new Condition<string>("=", "dept") { Validator = "财务" });
            approve.AddCondition("remark", new Condition<string>("包含", "remark") { Validator = "紧急" });
            approve.AddCondition("attach", new Condition<string>("不为空", "attach"));
            Conditions back = new Conditions("退回", "Returned");
            back.AddCondition("memo", new Condition<string>("为空", "memo"));
            return new Dictionary<Guid, Conditions> { { approve.ConditionID, approve }, { back.ConditionID, back } };
        }

        // What the workflow does: fill every key from the form (IBill.SetConditionsData), then take the
        // command of the first route that validates (Helper.SaveChangeState).
        static string Route(Dictionary<string, string> form)
        {
            Dictionary<Guid, Conditions> routes = Routes();
            foreach (Conditions c in routes.Values)
                foreach (string key in c.GetConditionXY)
                    if (form.ContainsKey(key)) c.SetValue(key, form[key]);
            foreach (Conditions c in routes.Values)
                if (c.Validate()) return c.CommandName;
            return null;
        }

        [Fact]
        public void RoutesByTheFirstConditionSetThatHolds()
        {
            var form = new Dictionary<string, string>
            {
                { "amount", "1500" }, { "dept", "财务" }, { "remark", "紧急付款" }, { "attach", "a.doc" }, { "memo", "" }
            };
            Assert.Equal("Approved", Route(form));

            form["amount"] = "900";                       // one rule of the first route fails
            Assert.Equal("Returned", Route(form));

            form["memo"] = "金额不足";                     // and no route holds
            Assert.Null(Route(form));
        }

        // Two default values are equal and contain each other, so they pass the non-strict comparisons and 包含, and fail the rest.
        [Fact]
        public void EqualDefaultsFailOnlyTheStrictAndNegatedOperators()
        {
            Assert.True(Expression.Create(">=").Vailitate(0, 0));
            Assert.False(Expression.Create(">").Vailitate(0, 0));
            Assert.False(Expression.Create("<").Vailitate(0, 0));
            Assert.True(Expression.Create("包含").Vailitate(0, 0));
            Assert.False(Expression.Create("不包含").Vailitate(0, 0));
        }

        [Fact]
        public void DuplicateKeyIsRefused()
        {
            Conditions c = new Conditions("同意", "Approved");
            c.AddCondition("amount", new Condition<string>(">", "amount"));
            Assert.Throws<WarningException>(() => c.AddCondition("amount", new Condition<string>("<", "amount")));
            Assert.Equal(">", c.Condition["amount"].Express);
        }
    }
}
