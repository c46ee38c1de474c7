/*
 * Covers rights: form rights generated from templates, assigning them to persons, organisations,
 * posts and levels, open and negative rights, data restrictions and the saved right-design view.
 * NewForm saves a package, a form and one column, which creates that form's rights. To builds an
 * assignment whose code is the form id followed by a Rights name. Rights are read back from
 * Right.RightMap after RefreshMap, or through the Certificate of a user signed in with
 * Sys.SignedIn after the assignments were made.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using PELRILOR.Common;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Imp;
using PELRILOR.SysManager.Model;
using Xunit;

namespace SysManager.Tests
{
    /// <summary>The rights tree and its templates, assigning rights, and the Certificate that evaluates them for the signed-in user.</summary>
    public class RightsTests
    {
        /// <summary>
        /// Runs before every test, since xUnit builds a new instance of the class per test.
        /// </summary>
        public RightsTests() { Sys.Start(); }

        /// <summary>
        /// Saves the form rights for a new form in the given package with one data column named 金额.
        /// The form's right codes are then the form GUID's string followed by a template name.
        /// </summary>
        static Guid NewForm(Guid package, Guid column)
        {
            Guid form = Guid.NewGuid();
            new Right().SaveFormRights(package, "包", form, "表", new List<KeyValuePair<Guid, string>> { new KeyValuePair<Guid, string>(column, "金额") });
            return form;
        }

        /// <summary>
        /// The code is the form id and the Rights name joined with no separator. For example, a
        /// form id with Rights.FormView gives the GUID's hyphenated text followed by FormView.
        /// </summary>
        static AsssignRightInfo To(Guid owner, DataRestrictType type, Guid form, Rights right, bool flag = true, bool withChild = false)
        {
            return new AsssignRightInfo { Id = owner, Type = type, RightCode = form + right.ToString(), Flag = flag, WithChild = withChild };
        }

        [Fact]
        public void FormRightsAreGeneratedFromTheTemplates()
        {
            Guid package = Guid.NewGuid(), column = Guid.NewGuid();
            Guid form = NewForm(package, column);
            // RefreshMap is needed so the static map includes the rights just saved.
            Right.RefreshMap();
            IComponent<RightInfo> node = Right.RightMap.FindByDataId(form + "FormSetting");
            // The form-setting right is named with the form name followed by the name of the
            // FormSettingTemp template.
            Assert.Equal("表" + new Right().getInstance("FormSettingTemp").Name, node.DataItem.Name);
            // It sits under the package's setting right, which in turn sits under the global
            // PackageSetting right.
            Assert.Equal(package + "PackageSetting", node.Parent.DataItem.Code);
            Assert.Equal(Rights.PackageSetting.ToString(), node.Parent.Parent.DataItem.Code);
            Assert.NotNull(Right.RightMap.FindByDataId(package + "Desiging"));
            // Column rights are coded as form id, then column id, then the template suffix, and
            // they are named from the column name.
            Assert.Equal("金额数据项查看", Right.RightMap.FindByDataId(form.ToString() + column + "FormView").DataItem.Name);
            // The bare template code FormView is not a right in the map itself.
            Assert.Null(Right.RightMap.FindByDataId("FormView"));
        }

        [Fact]
        public void RightsComeThroughParentOrganizationPostAndLevel()
        {
            DepartementInfo parent = OrganizationTests.NewDepartment(), dept = OrganizationTests.NewDepartment(parent.Id);
            LevelInfo level = new LevelInfo { Id = Guid.NewGuid(), Name = Sys.Unique("级"), OrderNo = 3 };
            Sys.Factory.CreatLevel().Add(level);
            PostInfo post = new PostInfo { Id = Guid.NewGuid(), Name = Sys.Unique("岗"), Orgid = dept.Id, OrgType = OrganizationType.Departement.ToString(), Levelid = level.Id };
            Post.PostMap.Add(post, false);
            Post.PostMap.Update();
            PersonInfo p = Sys.NewPerson(dept.Id);
            IPerson person = Sys.Factory.CreatPerson(p.Userid);
            person.PostCollection.Add(post);
            person.PostCollection.Update();
            Guid form = NewForm(Guid.NewGuid(), Guid.NewGuid());
            // Each assignment goes to a different kind of owner. The parent unit gets view with
            // its children and print without them, the post gets edit, and the level gets add. The
            // person sits in the child department and holds that post, whose level is this one.
            new Right().AssignRight(form, new[] {
                To(parent.Id, DataRestrictType.Organization, form, Rights.FormView, withChild: true),
                To(parent.Id, DataRestrictType.Organization, form, Rights.FormPrint),
                To(post.Id, DataRestrictType.Post, form, Rights.FormEdit),
                To(level.Id, DataRestrictType.Level, form, Rights.FormAdd) });
            // The certificate is built after the assignments, for the person signed in.
            ICertificate c = Sys.SignedIn(p).Certificate;
            // The flags come back in argument order. View is inherited from the parent because
            // WithChild is set. Print is not inherited without it. Edit comes through the post and
            // add through the post's level. Delete was never assigned.
            Assert.Equal(new[] { true, false, true, true, false },
                c.hasRight(form.ToString(), Rights.FormView, Rights.FormPrint, Rights.FormEdit, Rights.FormAdd, Rights.FormDelete));
        }

        [Fact]
        public void PersonalRightsCoverTheirSubtreeLessNegativeRightsAndOpenRightsAreEveryones()
        {
            PersonInfo p = Sys.NewPerson(), other = Sys.NewPerson();
            Guid column = Guid.NewGuid();
            Guid form = NewForm(Guid.NewGuid(), column);
            Right right = new Right();
            // FormSetting granted to p also covers rights below it, such as export and the
            // column's view. The false assignment withholds delete.
            right.AssignRight(p, new RightInfo { Code = form + "FormSetting" }, true);
            right.AssignRight(p, new RightInfo { Code = form + "FormDelete" }, false);
            // Switching FormQuery to Open grants it to every user, assigned or not.
            right.RightSwitch(new Dictionary<string, RightState> { { form + "FormQuery", RightState.Open } });
            Right.RefreshMap();
            ICertificate c = Sys.SignedIn(p).Certificate;
            Assert.True(c.hasRight(form.ToString(), Rights.FormExport));
            Assert.True(c.hasRight(new RightInfo { Code = form.ToString() + column + "FormView" }));
            Assert.False(c.hasRight(form.ToString(), Rights.FormDelete));
            ICertificate o = Sys.SignedIn(other).Certificate;
            // The other person gets only the open right and not the ones under p's FormSetting.
            Assert.Equal(new[] { true, false }, o.hasRight(form.ToString(), Rights.FormQuery, Rights.FormExport));
            // Asking for holders of the two codes with false lists only p.
            Assert.Equal(new[] { p.Userid }, right.PersonHasRights(false, form + "FormSetting", form + "FormQuery").Select(x => x.Userid));
        }

        [Fact]
        public void DataRestrictionsApplyToTheSignedInUser()
        {
            DepartementInfo dept = OrganizationTests.NewDepartment();
            PersonInfo p = Sys.NewPerson(dept.Id);
            Guid form = Guid.NewGuid();
            IDataRestrict restrict = new DataRestrict();
            // Two restrictions on one form: Self owned by p, and All owned by an unrelated new id.
            restrict.Save(form, new[] {
                new DataRestrictInfo { Id = Guid.NewGuid(), FormId = form, Ownerid = p.Userid, OwnerType = DataRestrictType.Personal.ToString(), Code = form + "FormView", RestrictType = RestrictType.Self.ToString(), Flags = true },
                new DataRestrictInfo { Id = Guid.NewGuid(), FormId = form, Ownerid = Guid.NewGuid(), OwnerType = DataRestrictType.Personal.ToString(), Code = form + "FormView", RestrictType = RestrictType.All.ToString(), Flags = true } });
            Assert.Equal(2, restrict.getDataRestricts(form).Count);
            ICertificate c = Sys.SignedIn(p).Certificate;
            // The certificate keeps only restrictions whose owner is this user, so p sees Self
            // alone.
            Assert.Equal(new[] { RestrictType.Self.ToString() }, c.DataRestricts.Where(r => r.FormId == form).Select(r => r.RestrictType));
            // The sign string lists the user's owners as Type:id, covering both the person and
            // their department.
            Assert.Contains("Personal:" + p.Userid, c.getSigneString());
            Assert.Contains("Organization:" + dept.Id, c.getSigneString());
            // Saving null for a form removes all of that form's restrictions.
            restrict.Save(form, null);
            Assert.Empty(restrict.getDataRestricts(form));
        }

        [Fact]
        public void RightsDesignViewIsKeptPerForm()
        {
            Guid form = Guid.NewGuid();
            IRightDesignView view = new RightDesignViwe();
            view.Save(new RightDesignViewInfo { FormId = form, Config = new Binary(new byte[] { 1, 2, 3 }) });
            // A second save for the same form replaces the config, so only the bytes of the last
            // save remain.
            view.Save(new RightDesignViewInfo { FormId = form, Config = new Binary(new byte[] { 4 }) });
            Assert.Equal(new byte[] { 4 }, new RightDesignViwe().getInstance(form).Config.ToArray());
            // Remove needs only the FormId to find the view.
            view.Remove(new RightDesignViewInfo { FormId = form });
            Assert.Null(new RightDesignViwe().getInstance(form));
        }
    }
}
