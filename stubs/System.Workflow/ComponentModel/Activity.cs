// Stand-in for System.Workflow.ComponentModel.Activity, CompositeActivity and ActivityCollection
// (Windows Workflow Foundation 3; Mono's System.Workflow.ComponentModel.dll is empty).
// An activity has a name, a description, an enabled flag and a parent; a composite activity holds child activities.
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace System.Workflow.ComponentModel
{
    public class Activity
    {
        public Activity()
        {
            Enabled = true;
        }

        public Activity(string name)
            : this()
        {
            Name = name;
        }

        /// <summary>Written as x:Name in workflow markup.</summary>
        public string Name { get; set; }

        [DefaultValue(null)]
        public string Description { get; set; }

        [DefaultValue(true)]
        public bool Enabled { get; set; }

        public CompositeActivity Parent { get; internal set; }
    }

    public class CompositeActivity : Activity
    {
        public CompositeActivity()
        {
            Activities = new ActivityCollection(this);
        }

        public CompositeActivity(string name)
            : this()
        {
            Name = name;
        }

        public ActivityCollection Activities { get; private set; }
    }

    /// <summary>Child activities of a composite; adding one sets its Parent.</summary>
    public sealed class ActivityCollection : Collection<Activity>
    {
        private readonly CompositeActivity owner;

        public ActivityCollection(Activity owner)
        {
            this.owner = (CompositeActivity)owner;
        }

        protected override void InsertItem(int index, Activity item)
        {
            base.InsertItem(index, item);
            item.Parent = owner;
        }

        protected override void SetItem(int index, Activity item)
        {
            this[index].Parent = null;
            base.SetItem(index, item);
            item.Parent = owner;
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
        }
    }
}
