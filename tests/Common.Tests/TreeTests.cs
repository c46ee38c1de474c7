/*
 * Exercises the tree and entry-list types from PELRILOR.Common against in-memory fakes. Node is
 * the row type, and Creator hands a builder a flat list that it links by Parentid. Recorder and
 * LinqRecorder log each batch a database tree passes to its command as "Op:name,name", and
 * LinkConvertor maps each entry to a link row. Each test builds a tree or list from these fakes,
 * edits it and calls Update, then compares the recorder's log and the tree's flattened names with
 * an expected order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.Common;
using Xunit;

namespace Common.Tests
{
    /// <summary>
    /// Minimal row for the trees; a Parentid of Guid.Empty marks a top-level row.
    /// </summary>
    public class Node : IDbState
    {
        public Guid Id { get; set; }
        public Guid Parentid { get; set; }
        public string Name { get; set; }
        public DataState DataState { get; set; }
        /// <summary>
        /// Gives each node a fresh Id and links it to the parent's Id, or to Guid.Empty with no
        /// parent. Every node starts as DataState.Normal, so only later edits mark it for writing.
        /// </summary>
        public static Node Of(string name, Node parent = null)
        {
            return new Node { Id = Guid.NewGuid(), Parentid = parent == null ? Guid.Empty : parent.Id, Name = name, DataState = DataState.Normal };
        }
    }

    // Reads the tree from a flat list by Parentid, as the system parts' creators read their tables.
    class Creator : ITreeCreator<Node>
    {
        /// <summary>
        /// Kept in the order given; CreateRoot relies on the root being passed first.
        /// </summary>
        readonly List<Node> rows;
        public Creator(params Node[] rows) { this.rows = rows.ToList(); }
        /// <summary>
        /// Scans the whole list on each call, and children come back in list order, which fixes the
        /// sibling order the tests assert.
        /// </summary>
        public IList<Node> GetChilds(Node parent) { return rows.Where(r => r.Parentid == parent.Id).ToList(); }
        /// <summary>
        /// Throws on an empty creator, since there is no first row.
        /// </summary>
        public Node CreateRoot() { return rows[0]; }
        public Node GetRoot(Node root) { return root; }
        public IComponent<Node> BuildTree(Node root) { throw new NotSupportedException(); }
        public IComponent<Node> BuildTree() { throw new NotSupportedException(); }
        public void SetBuilder(IComponentBuilder<Node> builder) { }
    }

    // Records what the database tree hands to its command.
    class Recorder : IDoubleCommand<Node>
    {
        public readonly List<string> Log = new List<string>();
        /// <summary>
        /// Joins names in the order the batch enumerates them, so each log entry also records the
        /// order inside one batch; an empty batch still logs "Op:".
        /// </summary>
        void Write(string op, IEnumerable<Node> data) { Log.Add(op + ":" + string.Join(",", data.Select(n => n.Name))); }
        public void Save(IEnumerable<Node> data) { Write("Save", data); }
        public void Add(IEnumerable<Node> data) { Write("Add", data); }
        public void Update(IEnumerable<Node> data) { Write("Update", data); }
        public void Remove(IEnumerable<Node> data) { Write("Remove", data); }
    }

    // The LINQ form of the recorder, as the system parts' trees take it.
    class LinqRecorder : Recorder, ILinqCommand<Node>
    {
        /// <summary>
        /// Returns null, so nothing here reaches a database.
        /// </summary>
        public System.Data.Linq.DataContext Context { get { return null; } }
        /// <summary>
        /// Each single-item call is wrapped in a one-element array and logged like a batch, so the
        /// log shows a per-item call as a batch of one.
        /// </summary>
        public void Save(Node item) { Save(new[] { item }); }
        public void Add(Node item) { Add(new[] { item }); }
        public void Update(Node item) { Update(new[] { item }); }
        public void Remove(Node item) { Remove(new[] { item }); }
    }

    // Stores an entry as a link row, as a person's posts are stored as person-post rows.
    class LinkConvertor : IConvertor<Node, Node>
    {
        /// <summary>
        /// The link row keeps only a prefixed name and a default Guid.Empty Id, so the log shows
        /// which entry it came from.
        /// </summary>
        public Node Convert(Node data) { return new Node { Name = "link-" + data.Name }; }
        public IList<Node> Convert(IList<Node> datalist) { return datalist.Select(Convert).ToList(); }
    }

    public class TreeTests
    {
        /// <summary>
        /// Flattens the tree and keeps only names, so assertions check order as well as content.
        /// </summary>
        static IEnumerable<string> Names(IComponent<Node> tree) { return tree.ToList().Select(n => n.Name); }

        [Fact]
        public void BuilderBuildsTreeFromCreator()
        {
            // A root with two departments, and one group under the first department: depths 0, 1
            // and 2.
            Node root = Node.Of("公司"), a = Node.Of("财务部", root), a1 = Node.Of("出纳组", a), b = Node.Of("人事部", root);
            IComponent<Node> tree = new ComponentBuilder<Node>(new Creator(root, a, a1, b)).DefaultTree();

            // Each node comes before its children, and siblings keep creator order.
            Assert.Equal(new[] { "公司", "财务部", "出纳组", "人事部" }, Names(tree));
            IComponent<Node> cashier = tree.FindByDataId(a1.Id);
            // Depth counts steps from the root, so the group two levels down is 2, which is also
            // the tree's greatest depth.
            Assert.Equal(2, cashier.Depth);
            Assert.Equal(2, tree.getMaxDepth());
            Assert.Same(tree, cashier.GetRoot());

            // Removing a department drops its whole subtree, so its group vanishes too.
            tree.FindByDataId(a.Id).Remove();
            Assert.Equal(new[] { "公司", "人事部" }, Names(tree));
        }

        [Fact]
        public void DbTreeHandsAddsUpdatesAndDeletesToItsCommand()
        {
            Recorder cmd = new Recorder();
            Node root = Node.Of("公司"), finance = Node.Of("财务部", root), cashier = Node.Of("出纳组", finance);
            // The builder's tree is cast to IDbComponent to reach Update; the creator's rows are
            // Normal, so loading them queues nothing.
            IDbComponent<Node> tree = (IDbComponent<Node>)new DbComponentBuilder<Node>(cmd, new Creator(root, finance, cashier)).DefaultTree();
            tree.Add(Node.Of("人事部"), false);
            // Child[1] is the department just added, because the root already had one child, so
            // the new group goes under it.
            tree.Child[1].Add(Node.Of("招聘组"), true);
            tree.Update();                                   // only the new rows, parents before children

            // The replacement keeps finance's Id but has an empty Parentid; the tree treats the
            // same Id as an update, and the next assertion shows the root's Id is restored.
            tree.Child[0].DataItem = new Node { Id = finance.Id, Name = "财务中心" };
            tree.Update();                                   // same id: an update, still under the root
            Assert.Equal(root.Id, tree.Child[0].DataItem.Parentid);

            tree.Child[1].Remove();
            tree.Update();                                   // children deleted before their parent

            // One Add batch with the parent before its child, one Update, and one Remove batch
            // with the child before its parent.
            Assert.Equal(new[] { "Add:人事部,招聘组", "Update:财务中心", "Remove:招聘组,人事部" }, cmd.Log);
            Assert.Equal(new[] { "公司", "财务中心", "出纳组" }, Names(tree));
        }

        [Fact]
        public void LinqTreeDeletesAStoredLeafThatIsRemoved()
        {
            LinqRecorder cmd = new LinqRecorder();
            IDbComponent<Node> tree = (IDbComponent<Node>)new CmdComponentBuilder<Node>(cmd, new Creator(Node.Of("公司"))).DefaultTree();
            tree.Add(Node.Of("人事部"), true);
            tree.Update();
            // The leaf was stored by the first Update, so removing it has to produce a delete.
            tree.Child[0].Remove();
            tree.Update();
            Assert.Equal(new[] { "Add:人事部", "Remove:人事部" }, cmd.Log);
        }

        [Fact]
        public void LeafListsItsDeleteOnceHoweverOftenAsked()
        {
            Node gone = Node.Of("人事部");
            // Adds the Delete flag on top of Normal, marking the leaf for deletion.
            gone.DataState |= DataState.Delete;
            DbLeaf<Node> db = new DbLeaf<Node>(gone, new Recorder());
            // Asking a second time still yields a single list with the node once, so repeated
            // calls add no duplicates.
            db.ToPendingDeletes();
            Assert.Equal(new[] { gone }, db.ToPendingDeletes().Values.Single());
            // The same check for the LINQ leaf.
            CmdLeaf<Node> cmd = new CmdLeaf<Node>(gone, new LinqRecorder());
            cmd.ToPendingDeletes();
            Assert.Equal(new[] { gone }, cmd.ToPendingDeletes().Values.Single());
        }

        [Fact]
        public void EntryListWritesBackWhatChanged()
        {
            Recorder cmd = new Recorder();
            Node a = Node.Of("张三"), b = Node.Of("李四"), c = Node.Of("王五");
            IEntryList<Node> persons = EntryList<Node>.Parse(new[] { a, b }, cmd, false);
            persons.Add(c);
            // Removes an original row and adds a new one. b is then marked Modify by hand, because
            // the list sees no edit to b itself.
            persons.Remove(a);
            b.DataState = DataState.Modify;
            persons.Update();
            persons.ReplaceWith(new[] { c }, false);
            persons.Update();
            // Within one Update, removes come before adds and adds before updates. ReplaceWith
            // holding only c then removes b and leaves c, which is already listed, untouched.
            Assert.Equal(new[] { "Remove:张三", "Add:王五", "Update:李四", "Remove:李四" }, cmd.Log);

            Recorder links = new Recorder();
            // The two-type list writes through LinkConvertor: only the added b is written, as one
            // Save of its link row, and the original a is not written.
            IEntryList<Node> posts = EntryList<Node, Node>.Parse(new[] { a }, links, new LinkConvertor());
            posts.Add(b);
            posts.Update();
            Assert.Equal(new[] { "Save:link-李四" }, links.Log);
        }
    }
}
