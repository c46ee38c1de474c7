// Stand-in for System.Workflow.ComponentModel.Activity, CompositeActivity, ActivityCollection, DependencyProperty,
// ActivityBind and ActivityExecutionStatus (Windows Workflow Foundation 3; Mono's System.Workflow.ComponentModel.dll is empty).
// An activity has a name, a description, an enabled flag, a parent and dependency-property values; a value can be
// bound (ActivityBind) to a property path of another activity of the same tree, read and written through the bind.
// Execute/Cancel/Initialize are run by the stand-in runtime (System.Workflow.Runtime.WorkflowInstance).
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Workflow.Runtime;

namespace System.Workflow.ComponentModel
{
    public enum ActivityExecutionStatus { Initialized, Executing, Canceling, Closed, Compensating, Faulting }

    public class Activity
    {
        internal readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();
        internal WorkflowInstance instance;
        internal Action closed;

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

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ActivityExecutionStatus ExecutionStatus { get; internal set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Guid WorkflowInstanceId
        {
            get { WorkflowInstance i = Root.instance; return i == null ? Guid.Empty : i.InstanceId; }
        }

        internal Activity Root
        {
            get { Activity a = this; while (a.Parent != null) a = a.Parent; return a; }
        }

        protected internal virtual void Initialize(IServiceProvider provider) { }

        protected internal virtual ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            return ActivityExecutionStatus.Closed;
        }

        protected internal virtual ActivityExecutionStatus Cancel(ActivityExecutionContext executionContext)
        {
            return ActivityExecutionStatus.Closed;
        }

        /// <summary>Hands user data to the tracking channels of the running instance.</summary>
        protected void TrackData(object userData)
        {
            if (Root.instance != null) Root.instance.Track(this, userData);
        }

        public object GetValue(DependencyProperty dependencyProperty)
        {
            object value;
            if (!values.TryGetValue(dependencyProperty, out value)) return dependencyProperty.DefaultValue;
            ActivityBind bind = value as ActivityBind;
            return bind == null ? value : bind.GetRuntimeValue(this);
        }

        /// <summary>A bound property is written through to the bind's target.</summary>
        public void SetValue(DependencyProperty dependencyProperty, object value)
        {
            object old;
            ActivityBind bind = values.TryGetValue(dependencyProperty, out old) ? old as ActivityBind : null;
            if (bind != null && !(value is ActivityBind)) bind.SetRuntimeValue(this, value);
            else values[dependencyProperty] = value;
        }

        public void SetBinding(DependencyProperty dependencyProperty, ActivityBind bind)
        {
            values[dependencyProperty] = bind;
        }

        public ActivityBind GetBinding(DependencyProperty dependencyProperty)
        {
            object value;
            return values.TryGetValue(dependencyProperty, out value) ? value as ActivityBind : null;
        }

        public bool IsBindingSet(DependencyProperty dependencyProperty)
        {
            return GetBinding(dependencyProperty) != null;
        }

        /// <summary>A new activity of the same type carrying this one's name, values, binds and event handlers (as WF3 clones replicated children).</summary>
        internal Activity Clone()
        {
            Activity copy = (Activity)Activator.CreateInstance(GetType());
            copy.Name = Name;
            foreach (KeyValuePair<DependencyProperty, object> v in values) copy.values[v.Key] = v.Value;
            for (Type t = GetType(); t != typeof(Activity); t = t.BaseType)
                foreach (Reflection.FieldInfo f in t.GetFields(Reflection.BindingFlags.Instance | Reflection.BindingFlags.Public | Reflection.BindingFlags.NonPublic | Reflection.BindingFlags.DeclaredOnly))
                    if (typeof(Delegate).IsAssignableFrom(f.FieldType)) f.SetValue(copy, f.GetValue(this));
            return copy;
        }

        public override string ToString()
        {
            return Name + " [" + GetType().FullName + "]";
        }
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

        protected bool CanModifyActivities { get; set; }

        /// <summary>Children that run in order (fault and cancellation handlers and disabled children do not).</summary>
        internal IEnumerable<Activity> RunnableActivities
        {
            get { return Activities.Where(a => a.Enabled && !(a is System.Workflow.Activities.CancellationHandlerActivity) && !(a is System.Workflow.Activities.FaultHandlersActivity)); }
        }

        /// <summary>Runs the children one after another, then closes; a composite without children closes at once.</summary>
        protected internal override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            return executionContext.RunChildren(RunnableActivities.ToList(), false);
        }

        /// <summary>Finds the activity with the given name in this subtree (this one included).</summary>
        public Activity GetActivityByName(string activityName)
        {
            if (Name == activityName) return this;
            foreach (Activity a in Activities)
            {
                CompositeActivity c = a as CompositeActivity;
                Activity found = c != null ? c.GetActivityByName(activityName) : (a.Name == activityName ? a : null);
                if (found != null) return found;
            }
            return null;
        }
    }

    /// <summary>Child activities of a composite; adding one sets its Parent.</summary>
    public sealed class ActivityCollection : Collection<Activity>
    {
        private readonly CompositeActivity owner;

        public ActivityCollection(Activity owner)
        {
            this.owner = (CompositeActivity)owner;
        }

        public Activity this[string key]
        {
            get { return this.FirstOrDefault(a => a.Name == key); }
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

    /// <summary>A named, typed property slot of activities; unset value-type properties read as the type's default.</summary>
    public sealed class DependencyProperty
    {
        private static readonly List<DependencyProperty> registered = new List<DependencyProperty>();

        private DependencyProperty(string name, Type propertyType, Type ownerType)
        {
            Name = name;
            PropertyType = propertyType;
            OwnerType = ownerType;
            if (propertyType.IsValueType && Nullable.GetUnderlyingType(propertyType) == null)
                DefaultValue = Activator.CreateInstance(propertyType);
        }

        public string Name { get; private set; }
        public Type PropertyType { get; private set; }
        public Type OwnerType { get; private set; }
        internal object DefaultValue { get; private set; }

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType)
        {
            DependencyProperty p = new DependencyProperty(name, propertyType, ownerType);
            lock (registered) registered.Add(p);
            return p;
        }

        public static DependencyProperty FromName(string propertyName, Type ownerType)
        {
            lock (registered)
                return registered.LastOrDefault(p => p.Name == propertyName && p.OwnerType.IsAssignableFrom(ownerType));
        }
    }

    /// <summary>
    /// Binds a property to Path (dotted, e.g. "Messages.Envelopes") of the activity named Name: the nearest ancestor
    /// with that name (or, inside a custom composite, of that type name, which is the name its InitializeComponent
    /// declares), else any activity of that name in the tree.
    /// </summary>
    public sealed class ActivityBind
    {
        public ActivityBind() { }

        public ActivityBind(string name, string path)
        {
            Name = name;
            Path = path;
        }

        public string Name { get; set; }
        public string Path { get; set; }

        private Activity Source(Activity activity)
        {
            for (Activity a = activity; a != null; a = a.Parent)
                if (a.Name == Name || a.GetType().Name == Name) return a;
            CompositeActivity root = activity.Root as CompositeActivity;
            Activity found = root == null ? null : root.GetActivityByName(Name);
            if (found == null) throw new InvalidOperationException("Activity '" + Name + "' of the bind " + this + " was not found.");
            return found;
        }

        private static object Member(object target, string name, bool read, object value)
        {
            Reflection.PropertyInfo p = target.GetType().GetProperty(name);
            if (p == null) throw new InvalidOperationException("Type " + target.GetType().FullName + " has no property " + name + ".");
            if (read) return p.GetValue(target, null);
            p.SetValue(target, value, null);
            return null;
        }

        public object GetRuntimeValue(Activity activity)
        {
            object target = Source(activity);
            foreach (string part in Path.Split('.'))
            {
                if (target == null) return null;
                target = Member(target, part, true, null);
            }
            return target;
        }

        public void SetRuntimeValue(Activity activity, object value)
        {
            object target = Source(activity);
            string[] parts = Path.Split('.');
            for (int i = 0; i < parts.Length - 1; i++) target = Member(target, parts[i], true, null);
            Member(target, parts[parts.Length - 1], false, value);
        }

        public override string ToString()
        {
            return "{ActivityBind " + Name + ",Path=" + Path + "}";
        }
    }
}
