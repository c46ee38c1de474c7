/*
 * Tests the SysManager layer directly through SystemFactory, with no service hosting. It covers
 * persons and passwords, the organisation tree held in Organization's static maps, group
 * membership from both the group side and the person side, and posts with their levels. Each test
 * builds its own units and people with unique names through Sys.NewPerson and NewUnit, so
 * leftovers from earlier runs do not interfere. Most checks re-read through a fresh factory
 * object, which shows a change was stored and not only held by the object that made it.
 * SystemTests builds its departments through NewDepartment.
 */
using System;
using System.Linq;
using PELRILOR.Common;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Imp;
using PELRILOR.SysManager.Model;
using Xunit;

namespace SysManager.Tests
{
    /// <summary>Persons, the organisation tree and who belongs where, posts and levels, through SystemFactory.</summary>
    public class OrganizationTests
    {
        [Fact]
        public void PersonsAreAddedEditedAndRemoved()
        {
            PersonInfo p = Sys.NewPerson();
            IPerson person = Sys.Factory.CreatPerson(p.Userid);
            Assert.True(person.hasLoginId(p.UserLogin));
            person.CurrentInstanceInfo.RealName = "改名";
            // Update is given the object's own CurrentInstanceInfo after the edit. The new name is
            // then checked on a new IPerson for the same id.
            person.Update(person.CurrentInstanceInfo);
            Assert.Equal("改名", Sys.Factory.CreatPerson(p.Userid).CurrentInstanceInfo.RealName);
            person.Remove(person.CurrentInstanceInfo);
            // After Remove, a fresh IPerson created without an id no longer finds the login.
            Assert.False(Sys.Factory.CreatPerson().hasLoginId(p.UserLogin));
        }

        [Fact]
        public void PasswordChangesOnlyWithTheOldPassword()
        {
            PersonInfo p = Sys.NewPerson();
            IPerson person = Sys.Factory.CreatPerson(p.Userid);
            string changed = SecurityUtil.MD5Encrypt("new");
            // The stored password is still MD5 of "pw", so offering the new hash as the old
            // password must fail.
            Assert.False(person.ChangePassword(p.UserLogin, changed, changed));
            Assert.True(person.ChangePassword(p.UserLogin, p.Password, changed));
            // After the change, the old password signs in neither on the same IPerson nor on a
            // fresh one. The new password returns this person.
            Assert.Null(person.Login(p.UserLogin, p.Password));
            Assert.Null(Sys.Factory.CreatPerson().Login(p.UserLogin, p.Password));
            Assert.Equal(p.Userid, Sys.Factory.CreatPerson().Login(p.UserLogin, changed).Userid);
        }

        /// <summary>A unit added under its parent in the organisation map, as the organisation service (010) adds it.</summary>
        public static T NewUnit<T>(Guid? parent = null) where T : OrganizationInfo, new()
        {
            // Without a parent, the unit hangs under the root of the full organisation map.
            // Parentid is always set here, so the .Value on the next line has a value.
            T unit = new T { Id = Guid.NewGuid(), Name = Sys.Unique("部门"), Parentid = parent ?? Organization.OrganizationFullMap.DataItem.Id };
            // getNode finds the parent's node. The unit is then added below it as a command
            // composite carrying the command of an organisation object built for the unit.
            IComponent<OrganizationInfo> composite = Organization.getNode(unit.Parentid.Value);
            // OR-ing in DataState.New keeps any flags already set and marks the unit as new for
            // the parent's Update.
            unit.DataState = unit.DataState | DataState.New;
            composite.Add(new CmdComposite<OrganizationInfo>(unit, Sys.Factory.CreatOrganization(unit).Command));
            // Update on the parent composite writes the pending child.
            composite.Update();
            return unit;
        }

        public static DepartementInfo NewDepartment(Guid? parent = null) { return NewUnit<DepartementInfo>(parent); }

        [Fact]
        public void OrganizationTreeHoldsDepartmentsAndTheirPeople()
        {
            DepartementInfo d = NewDepartment();
            DepartementInfo sub = NewDepartment(d.Id);
            IOrganization dept = Sys.Factory.CreatOrganization(OrganizationType.Departement, sub.Id);
            // The stored sub reports d as its parent, and the department map finds sub beneath d's
            // node.
            Assert.Equal(d.Id, dept.CurrentInstanceInfo.Parentid);
            Assert.NotNull(Sys.Factory.CreatOrganization(OrganizationType.Departement).OrganizationMap.FindByDataId(d.Id).FindByDataId(sub.Id));
            // After RefreshMap rebuilds the static map, sub's node still has d as parent.
            Organization.RefreshMap();
            Assert.Equal(d.Id, Organization.getNode(sub.Id).Parent.DataItem.Id);
            PersonInfo p = Sys.NewPerson(sub.Id);
            // A person created in sub is listed in sub's PersonCollection and has sub as primary
            // organisation. ToDeptementName then maps sub's id to its name.
            Assert.Contains(p, dept.PersonCollection);
            Assert.Equal(sub.Id, Sys.Factory.CreatPerson(p.Userid).PrimOrganization.Id);
            Assert.Equal(dept.CurrentInstanceInfo.Name, Sys.Factory.CreatConvert().ToDeptementName(sub.Id));
        }

        [Fact]
        public void AMovedUnitKeepsItsNewName()
        {
            DepartementInfo a = NewDepartment(), b = NewDepartment();
            DepartementInfo a1 = NewDepartment(a.Id);
            // as the organisation service (010) saves a unit that the client moved and renamed
            DepartementInfo moved = new DepartementInfo { Id = a1.Id, Name = Sys.Unique("部门"), Parentid = b.Id };
            // SetOrMoveItem re-parents the existing node of a1 under b with the new data, and
            // Update on the node found for it writes the change. The stored row must carry both
            // the new name and b as parent.
            Organization.OrganizationFullMap.SetOrMoveItem(moved);
            Organization.OrganizationFullMap.Find(moved).Update();
            OrganizationInfo stored = Sys.Factory.CreatOrganization(OrganizationType.Departement, a1.Id).CurrentInstanceInfo;
            Assert.Equal(new object[] { moved.Name, b.Id }, new object[] { stored.Name, stored.Parentid });
        }

        [Fact]
        public void GroupMembershipIsKeptFromBothSides()
        {
            // A group is created like a department, as a unit under the root of the organisation
            // map.
            GroupInfo g = NewUnit<GroupInfo>();
            PersonInfo a = Sys.NewPerson(), b = Sys.NewPerson();
            IOrganization group = Sys.Factory.CreatOrganization(OrganizationType.Groups, g.Id);
            // a joins from the group side and b joins from the person side through BelongGroup.
            // Each side stores its change with its own Update.
            group.PersonCollection.Add(a);
            group.PersonCollection.Update();
            IPerson pb = Sys.Factory.CreatPerson(b.Userid);
            pb.BelongGroup.Add(g);
            pb.BelongGroup.Update();
            // Both sequences are ordered, so the result does not depend on the order in which
            // members come back.
            Assert.Equal(new[] { a.Userid, b.Userid }.OrderBy(x => x), Sys.Factory.CreatOrganization(OrganizationType.Groups, g.Id).PersonCollection.Select(x => x.Userid).OrderBy(x => x));
            Assert.Contains(Sys.Factory.CreatPerson(a.Userid).getBelongOrganization(), o => o.Id == g.Id);
            group.PersonCollection.Remove(a);
            group.PersonCollection.Update();
            // Removing a from the group side empties a's BelongGroup as read on a fresh person.
            Assert.Empty(Sys.Factory.CreatPerson(a.Userid).BelongGroup);
        }

        [Fact]
        public void PostsAndLevelsGivePeopleTheirPlace()
        {
            ILevels levels = Sys.Factory.CreatLevel();
            // OrderNo 9 is what the getLevels checks below depend on.
            LevelInfo high = new LevelInfo { Id = Guid.NewGuid(), Name = Sys.Unique("级"), OrderNo = 9 };
            levels.Add(high);
            DepartementInfo d = NewDepartment();
            PostInfo post = new PostInfo { Id = Guid.NewGuid(), Name = Sys.Unique("岗"), Orgid = d.Id, OrgType = OrganizationType.Departement.ToString(), Levelid = high.Id };
            // The post belongs to department d, with OrgType given as the enum's name. It is added
            // to the static PostMap and stored by Update.
            Post.PostMap.Add(post, false);
            Post.PostMap.Update();
            PersonInfo p = Sys.NewPerson(d.Id);
            IPerson person = Sys.Factory.CreatPerson(p.Userid);
            // The person gets the stored post, read through CreatPost, and Update writes the link.
            // The post then lists the person.
            person.PostCollection.Add(Sys.Factory.CreatPost(post.Id).CurrentInstanceInfo);
            person.PostCollection.Update();
            Assert.Contains(p, Sys.Factory.CreatPost(post.Id).PersonCollection);
            IPerson again = Sys.Factory.CreatPerson(p.Userid);
            // A fresh IPerson derives its levels and post organisations from its posts: exactly
            // the new level, and d among the organisations.
            Assert.Equal(new[] { high.Id }, again.BelongLevel.Select(l => l.Id));
            Assert.Contains(again.PostOrganization, o => o.Id == d.Id);
            Assert.Equal(new[] { post.Id }, Sys.Factory.CreatOrganization(OrganizationType.Departement, d.Id).Posts.Select(x => x.Id));
            Assert.Equal(post.Name, Sys.Factory.CreatConvert().ToPostName(post.Id));
            Assert.Equal(high.Name, Sys.Factory.CreatConvert().ToLevelName(high.Id));
            // With 8 as the first argument, the level with OrderNo 9 is listed when the flag is
            // false and left out when it is true.
            Assert.Contains(levels.getLevels(8, false), l => l.Id == high.Id);
            Assert.DoesNotContain(levels.getLevels(8, true), l => l.Id == high.Id);
            IPost emptied = Sys.Factory.CreatPost(post.Id);
            Assert.NotEmpty(emptied.PersonCollection);
            // Once CurrentInstanceInfo is null, PersonCollection is empty, so the list depends on
            // the current post. A random id gives a post whose CurrentInstanceInfo is null rather
            // than an exception.
            emptied.CurrentInstanceInfo = null;
            Assert.Empty(emptied.PersonCollection);
            Assert.Null(Sys.Factory.CreatPost(Guid.NewGuid()).CurrentInstanceInfo);
        }
    }
}
