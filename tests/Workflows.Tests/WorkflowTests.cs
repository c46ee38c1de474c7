using System;
using System.Linq;
using System.Threading;
using System.Workflow.Activities;
using PELRILOR.Common;
using PELRILOR.Common.Exceptions;
using PELRILOR.Model;
using PELRILOR.Server.Messager;
using PELRILOR.Workflows;
using PELRILOR.Workflows.Activities;
using PELRILOR.Workflows.DataContext;
using PELRILOR.Workflows.DataModel;
using Xunit;

namespace Workflows.Tests
{
    public class WorkflowTests
    {
        readonly Guid form;
        readonly FieldMapInfo amount;
        /// <summary>
        /// New people per instance keep assignment lists by user from holding work left by other
        /// tests.
        /// </summary>
        readonly string applicant = Flow.NewPerson(), manager = Flow.NewPerson(), director = Flow.NewPerson();

        /// <summary>
        /// Tests that need a Conference step or reminders call Flow.Design again over this LeadUp
        /// design.
        /// </summary>
        public WorkflowTests()
        {
            form = Flow.NewBill(out amount);
            Flow.Design(form, Configure.ActivityType.LeadUp);
        }

        WorkItems Bill(int value, string opinion = "同意") { return Flow.Item(form, amount, Guid.NewGuid().ToString(), value, opinion); }

        /// <summary>Applies for the bill and assigns the first step (部门审批) to the manager, as the bill page does.</summary>
        Guid Submit(WorkItems bill)
        {
            Guid wf = Flow.App.ApplyWork(form, null, applicant, "签名", bill);
            // The applicant is passed as the assigner, which is why the assignment test expects
            // AssigningUser to equal applicant.
            Flow.App.AssigneWork(wf, null, "请审批", applicant, "签名", new[] { manager }, bill);
            return wf;
        }

        /// <summary>
        /// Single throws when the user has no assignment or several assignments for wf, so every
        /// call also asserts exactly one pending step.
        /// </summary>
        UserActivityAssignments Todo(string user, Guid wf) { return Flow.App.GetUsersAssingemnets(user).Single(a => a.WorkflowGuid == wf); }

        [Fact]
        public void DesignIsSavedAndReadBack()
        {
            Assert.True(WorkflowHelper.Designer.hasWorkflow(form));
            UserStateMachineWorkflowActivity machine = (UserStateMachineWorkflowActivity)SerializerUtil.WorkflowDeserialize(WorkflowHelper.Designer.GetWorkflowXaml(form));
            Assert.Equal(form, machine.FormID);
            // The start and end states come before the three designed steps in the saved activity
            // order.
            Assert.Equal(new[] { "StarWorkflow", "EndWorkflow", "部门审批", "总监审批", "出纳" }, machine.Activities.Select(a => a.Name));
            Assert.Equal("申请", WorkflowHelper.Designer.getFirstConfiguer(form).Name);
            // These three paths match the outcomes later tests reach from 部门审批: the end for 500,
            // 总监审批 for 5000 and StarWorkflow for 退回.
            Assert.Equal(3, WorkflowHelper.Designer.getConfiguer(form, "部门审批").ConditionPath.Count);
        }

        [Fact]
        public void StartingAWorkflowMovesTheBillToTheFirstStep()
        {
            WorkItems bill = Bill(500);
            // ApplyWork alone, with no assignment yet, already places the workflow at the first
            // step.
            Guid wf = Flow.App.ApplyWork(form, null, applicant, "签名", bill);

            UserActivities current = Flow.App.GetCurrentStateActitvity(wf);
            Assert.Equal("部门审批", current.ActivityName);
            Assert.Equal(applicant, current.Applyer);
            Assert.Equal("部门审批", Flow.App.GetCurrentStateConfigure(wf).Name);
            Assert.True(WorkflowHelper.IsEnable(wf));
        }

        [Fact]
        public void AssignedStepIsOnTheHandlersListWithItsTimeLimit()
        {
            Guid wf = Submit(Bill(500));

            UserActivityAssignments todo = Todo(manager, wf);
            Assert.Equal("部门审批", todo.CauseName);
            Assert.Equal(applicant, todo.AssigningUser);
            // The window from now+3 days−5 minutes to now+3 days accepts a limit set three days
            // after an assignment made moments earlier.
            Assert.InRange(todo.LimitAt.Value, DateTime.Now.AddDays(3).AddMinutes(-5), DateTime.Now.AddDays(3));
            Assert.Empty(Flow.App.GetUsersAssingemnets(director).Where(a => a.WorkflowGuid == wf));
        }

        [Fact]
        public void WeeklyDeadlineIsAtTheConfiguredTimeOfDay()
        {
            Configure step = WorkflowHelper.Designer.getConfiguer(form, "部门审批");
            step.TimeLimit.Type = TimeLimit.LimitType.RelativePoint;
            step.TimeLimit.RelativeZone = 1;
            step.TimeLimit.RelativeZoneUnit = TimeUnit.Week;
            step.TimeLimit.ZoneIndex = 1;
            step.TimeLimit.ZoneDayTime = new TimeSpan(9, 0, 0); // 下周一 9:00
            // The step is saved before Submit so the assignment it creates uses the new rule; the
            // asserts check only the weekday and the time of day, not which week.
            WorkflowHelper.Designer.SaveConfigure(form, "部门审批", step);

            DateTime limit = Todo(manager, Submit(Bill(500))).LimitAt.Value;
            Assert.Equal(DayOfWeek.Monday, limit.DayOfWeek);
            Assert.Equal(new TimeSpan(9, 0, 0), limit.TimeOfDay);
        }

        [Fact]
        public void ApprovingASmallAmountEndsTheWorkflow()
        {
            WorkItems bill = Bill(500);
            Guid wf = Submit(bill);

            // With 500 the manager's approval leads straight to the end, so the current activity
            // becomes null and the workflow is disabled.
            Flow.App.AuditWork(wf, Todo(manager, wf).AssigneID, null, manager, "签名", "同意", null, bill);

            Assert.Null(Flow.App.GetCurrentStateActitvity(wf));
            Assert.False(WorkflowHelper.IsEnable(wf));
            // The checks read the data context directly so they test what was stored, not what
            // Flow.App reports.
            using (WorkflowDataContext db = new WorkflowDataContext())
            {
                Assert.True(db.WorkItems.Single(w => w.WorkName == bill.WorkName).Approved);
                Assert.NotNull(db.WorkflowTracking.Single(t => t.WorkflowGuid == wf).Finished);
            }
        }

        [Fact]
        public void RoutesByTheBillsAmountAndOpinion()
        {
            // Both bills are 5000, so only the opinion decides between 总监审批 and going back to
            // StarWorkflow.
            WorkItems big = Bill(5000), back = Bill(5000, "退回");
            Guid wfBig = Submit(big), wfBack = Submit(back);

            Flow.App.AuditWork(wfBig, Todo(manager, wfBig).AssigneID, null, manager, "签名", "同意", null, big);
            Flow.App.AuditWork(wfBack, Todo(manager, wfBack).AssigneID, null, manager, "签名", "退回", null, back);

            Assert.Equal("总监审批", Flow.App.GetCurrentStateActitvity(wfBig).ActivityName);
            Assert.Equal("StarWorkflow", Flow.App.GetCurrentStateActitvity(wfBack).ActivityName);
            // Auditing removes the manager's own assignment for the workflow that moved on.
            Assert.Empty(Flow.App.GetUsersAssingemnets(manager).Where(a => a.WorkflowGuid == wfBig));
        }

        [Fact]
        public void CountersignedStepMovesWhenEveryDirectorHasAnswered()
        {
            // The Conference design is applied before submitting so that 总监审批 becomes a
            // countersigned step.
            Flow.Design(form, Configure.ActivityType.Conference);
            string second = Flow.NewPerson();
            WorkItems bill = Bill(5000);
            Guid wf = Submit(bill);
            Flow.App.AuditWork(wf, Todo(manager, wf).AssigneID, null, manager, "签名", "同意", null, bill);
            // The manager hands the director step to two handlers, and both must answer before it
            // moves.
            Flow.App.AssigneWork(wf, null, "会签", manager, "签名", new[] { director, second }, bill);

            Flow.App.AuditWork(wf, Todo(director, wf).AssigneID, null, director, "签名", "同意", null, bill);
            // After one of two answers the step stays put, but the handler who answered loses the
            // assignment.
            Assert.Equal("总监审批", Flow.App.GetCurrentStateActitvity(wf).ActivityName);
            Assert.Empty(Flow.App.GetUsersAssingemnets(director).Where(a => a.WorkflowGuid == wf));

            Flow.App.AuditWork(wf, Todo(second, wf).AssigneID, null, second, "签名", "同意", null, bill);
            Assert.Equal("出纳", Flow.App.GetCurrentStateActitvity(wf).ActivityName);
        }

        [Fact]
        public void HandledStepIsOnTheDoneListAndInTheHistory()
        {
            WorkItems bill = Bill(5000);
            Guid wf = Submit(bill);
            Flow.App.AuditWork(wf, Todo(manager, wf).AssigneID, null, manager, "签名", "同意", null, bill);

            UserActivityWorkItemTracking done = Flow.App.getUnendingUserDone(manager, null, null).Single(t => t.WorkflowGuid == wf);
            // The done entry records "大额" as the audit option, not the "同意" opinion passed to
            // AuditWork.
            Assert.Equal("大额", done.AuditOption);
            Assert.Equal("总监审批", done.NextState);
            // Sorted by TrackedAt, apply, assign and audit give exactly these three events in this
            // order.
            Assert.Equal(new[] { "Applying", "Assigning", "DoWorking" }, Flow.App.GetWorkItemTracks(form.ToString(), bill.WorkName).OrderBy(t => t.TrackedAt).Select(t => t.EventName));
            Assert.Equal("DoWorking", Flow.App.GetWorkItemLastTrack(form.ToString(), bill.WorkName).EventName);
        }

        [Fact]
        public void WithdrawingToAStepMovesBackOnlyThatWorkflow()
        {
            WorkItems first = Bill(5000), later = Bill(5000);
            Guid wf = Submit(first), other = Submit(later);
            Flow.App.AuditWork(wf, Todo(manager, wf).AssigneID, null, manager, "签名", "同意", null, first);
            Flow.App.AuditWork(other, Todo(manager, other).AssigneID, null, manager, "签名", "同意", null, later);

            // Both workflows stand at 总监审批, so the second assert shows the withdrawal did not
            // touch the other one.
            Flow.App.Withdrawal(wf, "部门审批", manager, "签名");
            Assert.Equal("部门审批", Flow.App.GetCurrentStateActitvity(wf).ActivityName);
            Assert.Equal("总监审批", Flow.App.GetCurrentStateActitvity(other).ActivityName);
        }

        [Fact]
        public void AssigningSendsTheHandlerANotice()
        {
            Flow.Design(form, Configure.ActivityType.LeadUp, remind: true);
            Guid wf = Submit(Bill(500));
            Guid step = Todo(manager, wf).ActivityGuid;

            // Notices are found by the title "系统通知:" plus the step's activity Guid in the WorkBox.
            var notices = MessageFactory.Singleton.CreateMessagedata().GetMessageByTitle("系统通知:" + step, MessageType.WorkBox);
            // Polls up to 50 times at 100 ms, about 5 seconds, because the notice is written on
            // another thread.
            for (int i = 0; i < 50 && notices.Count == 0; i++)
            {
                Thread.Sleep(100);
                notices = MessageFactory.Singleton.CreateMessagedata().GetMessageByTitle("系统通知:" + step, MessageType.WorkBox);
            }
            Assert.Contains(wf.ToString(), Assert.Single(notices).HtmlBody);
            Thread.Sleep(1000); // the reminder's thread finishes its work on the shared context before the next test
        }

        [Fact]
        public void ReminderAtTheDeadlineOnlyForTheStepLeftUndone()
        {
            Configure step = WorkflowHelper.Designer.getConfiguer(form, "部门审批");
            step.TimeLimit.Type = TimeLimit.LimitType.Absolute;
            // The deadline is four seconds away, and Forward 0 makes the reminder fire at the
            // deadline itself.
            step.TimeLimit.AbsoluteTime = DateTime.Now.AddSeconds(4);
            step.TimeLimit.HasRemind = true;
            step.TimeLimit.Remind.Forward = 0; // 到期时提醒
            WorkflowHelper.Designer.SaveConfigure(form, "部门审批", step);
            WorkItems first = Bill(500);
            Guid done = Submit(first), undone = Submit(Bill(500));
            Guid doneStep = Todo(manager, done).ActivityGuid, undoneStep = Todo(manager, undone).ActivityGuid;
            // Only the first workflow's step is completed before the deadline, so only the other
            // one should be reminded.
            Flow.App.AuditWork(done, Todo(manager, done).AssigneID, null, manager, "签名", "同意", null, first);

            Func<Guid, int> reminders = s => MessageFactory.Singleton.CreateMessagedata().GetMessageByTitle("系统通知:" + s, MessageType.WorkBox).Count;
            // Up to 100 polls of 100 ms, about 10 seconds, cover the 4-second deadline; the extra
            // second after them lets a second reminder arrive, which Equal(1) would catch.
            for (int i = 0; i < 100 && reminders(undoneStep) == 0; i++)
                Thread.Sleep(100);
            Thread.Sleep(1000);
            Assert.Equal(1, reminders(undoneStep));
            Assert.Equal(0, reminders(doneStep));
        }

        [Fact]
        public void AssigningWithoutHandlersIsRefused()
        {
            WorkItems bill = Bill(500);
            Guid wf = Flow.App.ApplyWork(form, null, applicant, "签名", bill);

            // An assignment with no handlers and empty text must throw ErrorException, and
            // hasAssinge then shows that nothing was stored.
            Assert.Throws<ErrorException>(() => Flow.App.AssigneWork(wf, null, "", applicant, "签名", null, bill));
            Assert.False(Flow.App.hasAssinge(wf));
        }
    }
}
