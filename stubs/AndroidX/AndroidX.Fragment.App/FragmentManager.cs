// Stand-in for AndroidX.Fragment.App.FragmentManager (AndroidX): the fragments of an activity (or of a
// fragment, for its children). A transaction commits at once (while the host activity resumes, it
// waits for the resume's end): added fragments are brought up to the host's state, removed ones
// taken down (to Created only, when the transaction goes on the back stack); a transaction added to
// the back stack is undone by PopBackStack.
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace AndroidX.Fragment.App
{
	[Register ("androidx/fragment/app/FragmentManager", DoNotGenerateAcw = true)]
	public class FragmentManager : Java.Lang.Object
	{
		readonly List<Fragment> added = new ();
		readonly List<BackStackRecord> backStack = new ();
		readonly List<IOnBackStackChangedListener> backStackListeners = new ();
		readonly List<BackStackRecord> pending = new ();
		bool batching;

		internal FragmentManager (FragmentActivity host)
		{
			HostActivity = host;
		}

		internal FragmentManager (Fragment parent)
		{
			Parent = parent;
		}

		internal FragmentActivity HostActivity { get; }

		internal Fragment Parent { get; }

		Context HostContext => HostActivity ?? Parent?.Context;

		/// <summary>The state that fragments of this manager follow: the host activity's, or the parent fragment's.</summary>
		internal FragmentState HostState => HostActivity?.FragmentHostState ?? Parent?.State ?? FragmentState.Initializing;

		public IList<Fragment> Fragments {
			get {
				lock (added)
					return added.ToList ();
			}
		}

		public int BackStackEntryCount => backStack.Count;

		/// <summary>
		/// Always false here; AndroidX returns true once the host has saved its state.
		/// </summary>
		public bool IsStateSaved => false;

		public bool IsDestroyed => HostState == FragmentState.Initializing && HostActivity?.IsDestroyed == true;

		public event EventHandler BackStackChanged;

		public FragmentTransaction BeginTransaction () => new BackStackRecord (this);

		public Fragment FindFragmentById (int id) => added.LastOrDefault (f => f.Id == id) ?? backStack.SelectMany (r => r.Removed).LastOrDefault (f => f.Id == id);

		public Fragment FindFragmentByTag (string tag) => tag == null ? null : added.LastOrDefault (f => f.Tag == tag) ?? backStack.SelectMany (r => r.Removed).LastOrDefault (f => f.Tag == tag);

		public IBackStackEntry GetBackStackEntryAt (int index) => backStack [index];

		/// <summary>
		/// Runs the transactions committed while the host was resuming, in order and as one batch: a
		/// fragment that a later one removes again never comes up; the others are brought up together.
		/// </summary>
		public bool ExecutePendingTransactions ()
		{
			BackStackRecord [] records;
			lock (pending) {
				records = pending.ToArray ();
				pending.Clear ();
			}
			if (records.Length == 0)
				return false;
			batching = true;
			try {
				foreach (var record in records)
					Execute (record);
			} finally {
				batching = false;
			}
			DispatchState (HostState);
			return true;
		}

		public void AddOnBackStackChangedListener (IOnBackStackChangedListener listener) => backStackListeners.Add (listener);

		public void RemoveOnBackStackChangedListener (IOnBackStackChangedListener listener) => backStackListeners.Remove (listener);

		/// <summary>
		/// These overloads pop at once here; AndroidX only enqueues the pop to run later.
		/// </summary>
		public void PopBackStack () => PopBackStackImmediate ();

		public void PopBackStack (string name, int flags) => PopBackStackImmediate (name, flags);

		public void PopBackStack (int id, int flags) => PopTo (backStack.FindIndex (r => r.Id == id), flags);

		public bool PopBackStackImmediate ()
		{
			ExecutePendingTransactions ();
			if (backStack.Count == 0)
				return false;
			Pop ();
			BackStackChangedNotify ();
			return true;
		}

		public const int PopBackStackInclusive = 1;

		public bool PopBackStackImmediate (string name, int flags)
		{
			// A null name pops every entry here, with or without PopBackStackInclusive; AndroidX
			// pops only the top entry when that flag is not set.
			if (name == null)
				return PopTo (flags == PopBackStackInclusive ? 0 : -1, flags);
			return PopTo (backStack.FindLastIndex (r => r.Name == name), flags);
		}

		bool PopTo (int index, int flags)
		{
			ExecutePendingTransactions ();
			// An index of -1 here (a null or unmatched name, or an unmatched id) without
			// PopBackStackInclusive clears the whole stack; AndroidX pops nothing for an unmatched
			// name or id.
			if (index < 0 && flags != PopBackStackInclusive) {
				if (backStack.Count == 0)
					return false;
				while (backStack.Count > 0)
					Pop ();
				BackStackChangedNotify ();
				return true;
			}
			if (index < 0)
				return false;
			int keep = flags == PopBackStackInclusive ? index : index + 1;
			if (backStack.Count <= keep)
				return false;
			while (backStack.Count > keep)
				Pop ();
			BackStackChangedNotify ();
			return true;
		}

		void Pop ()
		{
			var record = backStack [backStack.Count - 1];
			backStack.RemoveAt (backStack.Count - 1);
			record.Undo ();
		}

		void BackStackChangedNotify ()
		{
			foreach (var l in backStackListeners.ToArray ())
				l.OnBackStackChanged ();
			BackStackChanged?.Invoke (this, EventArgs.Empty);
		}

		/// <summary>
		/// Runs the transaction before returning unless the host is resuming; an AndroidX commit
		/// only schedules it on the main thread.
		/// </summary>
		internal void Commit (BackStackRecord record)
		{
			lock (pending)
				if (HostActivity?.Resuming == true) {
					pending.Add (record);
					return;
				}
			Execute (record);
		}

		void Execute (BackStackRecord record)
		{
			record.Run ();
			if (record.AddToBackStackRequested) {
				record.Id = backStack.Count;
				backStack.Add (record);
				BackStackChangedNotify ();
			}
		}

		// adding and removing

		internal void AddFragment (Fragment fragment, int containerId, string tag)
		{
			if (fragment.Manager != null && fragment.Manager != this)
				throw new Java.Lang.IllegalStateException ($"Fragment {fragment} already added to another manager.");
			fragment.Manager = this;
			fragment.Id = containerId;
			if (tag != null)
				fragment.Tag = tag;
			fragment.IsRemoving = false;
			lock (added)
				added.Add (fragment);
			if (!batching)
				MoveToState (fragment, HostState);
		}

		/// <summary>
		/// A fragment that a transaction on the back stack removes is kept, as the phone keeps it: only
		/// its view goes (down to Created), until a pop adds it again or its host goes.
		/// </summary>
		internal void RemoveFragment (Fragment fragment, bool toBackStack = false)
		{
			lock (added)
				if (!added.Remove (fragment))
					return;
			fragment.IsRemoving = true;
			MoveToState (fragment, toBackStack ? FragmentState.Created : FragmentState.Initializing);
			if (toBackStack)
				return;
			fragment.Manager = null;
			fragment.IsRemoving = false;
		}

		internal void SetHidden (Fragment fragment, bool hidden)
		{
			if (fragment.IsHidden == hidden)
				return;
			fragment.IsHidden = hidden;
			if (fragment.View != null)
				fragment.View.Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
			fragment.OnHiddenChanged (hidden);
		}

		/// <summary>Brings every fragment to the host's new state (called as the host moves).</summary>
		internal void DispatchState (FragmentState state)
		{
			foreach (var fragment in added.ToArray ())
				MoveToState (fragment, state);
			if (state < FragmentState.Created)
				foreach (var fragment in backStack.ToArray ().SelectMany (r => r.Removed).Where (f => !added.Contains (f)).Distinct ().ToArray ())
					MoveToState (fragment, state);
		}

		internal void DispatchConfigurationChanged (Android.Content.Res.Configuration newConfig)
		{
			foreach (var fragment in added.ToArray ()) {
				fragment.OnConfigurationChanged (newConfig);
				fragment.childManager?.DispatchConfigurationChanged (newConfig);
			}
		}

		/// <summary>
		/// Every added fragment gets every result here; AndroidX routes a result only to the
		/// fragment that started the request.
		/// </summary>
		internal void DispatchActivityResult (int requestCode, int resultCode, Intent data)
		{
			foreach (var fragment in added.ToArray ())
				fragment.OnActivityResult (requestCode, resultCode, data);
		}

		internal void MoveToState (Fragment f, FragmentState target)
		{
			var context = HostContext;
			while (f.State < target) {
				switch (f.State) {
				case FragmentState.Initializing:
					f.Host = context;
					f.OnAttach (context);
					f.State = FragmentState.Attached;
					break;
				case FragmentState.Attached:
					// Callbacks always get a null Bundle here, so no fragment state is restored,
					// unlike AndroidX.
					f.OnCreate (null);
					f.State = FragmentState.Created;
					break;
				case FragmentState.Created:
					CreateView (f);
					f.State = FragmentState.ViewCreated;
					break;
				case FragmentState.ViewCreated:
					f.OnActivityCreated (null);
					f.OnViewStateRestored (null);
					f.State = FragmentState.ActivityCreated;
					break;
				case FragmentState.ActivityCreated:
					f.OnStart ();
					f.State = FragmentState.Started;
					break;
				case FragmentState.Started:
					f.OnResume ();
					f.State = FragmentState.Resumed;
					break;
				}
				f.childManager?.DispatchState (f.State);
			}
			while (f.State > target) {
				switch (f.State) {
				case FragmentState.Resumed:
					f.OnPause ();
					f.State = FragmentState.Started;
					break;
				case FragmentState.Started:
					f.OnStop ();
					f.State = FragmentState.ActivityCreated;
					break;
				case FragmentState.ActivityCreated:
				case FragmentState.ViewCreated:
					f.childManager?.DispatchState (FragmentState.Created);
					f.OnDestroyView ();
					if (f.View?.Parent is ViewGroup parent)
						parent.RemoveView (f.View);
					f.View = null;
					f.State = FragmentState.Created;
					break;
				case FragmentState.Created:
					if (!f.RetainInstance || f.IsRemoving)
						f.OnDestroy ();
					f.State = FragmentState.Attached;
					break;
				case FragmentState.Attached:
					f.OnDetach ();
					f.Host = null;
					f.State = FragmentState.Initializing;
					break;
				}
				f.childManager?.DispatchState (f.State < FragmentState.Created ? FragmentState.Initializing : f.State);
			}
		}

		void CreateView (Fragment f)
		{
			ViewGroup container = f.LayoutContainer;
			if (container == null && f.Id != 0) {
				// The container is also looked for in other added fragments' views, which AndroidX
				// does not do.
				container = (HostActivity?.FindViewById (f.Id) ?? Parent?.View?.FindViewById (f.Id)
					?? added.Select (other => other.View?.FindViewById (f.Id)).FirstOrDefault (v => v != null)) as ViewGroup;
				if (container == null)
					throw new Java.Lang.IllegalArgumentException ($"No view found for id 0x{f.Id:x} for fragment {f}");
			}
			var view = f.OnCreateView (f.OnGetLayoutInflater (null), container, null);
			f.View = view;
			if (view != null) {
				if (container != null)
					container.AddView (view);
				if (f.IsHidden)
					view.Visibility = ViewStates.Gone;
				f.OnViewCreated (view, null);
			}
		}

		/// <summary>
		/// A <fragment> element of a layout: the fragment of its class (by .NET or Java name), added with
		/// the element's id and tag (or the one already added with them); its view goes into the
		/// frame that stands in the layout for it.
		/// </summary>
		internal View OnCreateFragmentView (Android.Util.IAttributeSet attrs)
		{
			var ns = Android.Util.AttributeSet.AndroidNs;
			var className = attrs.GetAttributeValue (ns, "name") ?? attrs.GetAttributeValue (null, "class");
			var id = attrs.GetAttributeResourceValue (ns, "id", View.NoId);
			var tag = attrs.GetAttributeValue (ns, "tag");
			// The fragment's view goes into a new FrameLayout that takes the element's attributes
			// and id; AndroidX returns the fragment's own view, given that id.
			var frame = new Android.Widget.FrameLayout (HostContext, attrs) { Id = id };
			var fragment = (id != View.NoId ? FindFragmentById (id) : null) ?? (tag != null ? FindFragmentByTag (tag) : null);
			if (fragment == null) {
				var type = AppDomain.CurrentDomain.GetAssemblies ()
					.SelectMany (a => { try { return a.GetTypes (); } catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where (t => t != null); } })
					.FirstOrDefault (t => typeof (Fragment).IsAssignableFrom (t) && (t.FullName == className || string.Equals (t.FullName, className, StringComparison.OrdinalIgnoreCase)
						|| t.GetCustomAttributes (typeof (RegisterAttribute), false).OfType<RegisterAttribute> ().Any (r => r.Name.Replace ('/', '.') == className)))
					?? throw new Android.Views.InflateException ($"Binary XML: Error inflating class fragment {className}");
				fragment = (Fragment) Activator.CreateInstance (type);
				fragment.LayoutContainer = frame;
				BeginTransaction ().Add (id == View.NoId ? 0 : id, fragment, tag).Commit ();
			} else {
				fragment.LayoutContainer = frame;
				if (fragment.View != null && fragment.View.Parent == null)
					frame.AddView (fragment.View);
			}
			return frame;
		}

		public interface IBackStackEntry : IJavaObject
		{
			int Id { get; }

			string Name { get; }
		}

		public interface IOnBackStackChangedListener : IJavaObject
		{
			void OnBackStackChanged ();
		}
	}
}
