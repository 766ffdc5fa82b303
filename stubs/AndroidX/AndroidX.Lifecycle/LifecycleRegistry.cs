// Stand-in for AndroidX.Lifecycle.LifecycleRegistry (AndroidX): a lifecycle moved by its owner; event
// observers hear each event.
using Android.Runtime;

namespace AndroidX.Lifecycle
{
	[Register ("androidx/lifecycle/LifecycleRegistry", DoNotGenerateAcw = true)]
	public class LifecycleRegistry : Lifecycle
	{
		readonly ILifecycleOwner owner;
		readonly List<ILifecycleObserver> observers = new ();
		State state = State.Initialized;

		public LifecycleRegistry (ILifecycleOwner provider)
		{
			owner = provider;
		}

		public override State CurrentState => state;

		/// <summary>
		/// Added observers hear no catch-up events here; AndroidX replays events until a new
		/// observer reaches the current state.
		/// </summary>
		public override void AddObserver (ILifecycleObserver observer) => observers.Add (observer);

		public override void RemoveObserver (ILifecycleObserver observer) => observers.Remove (observer);

		public void HandleLifecycleEvent (Event e)
		{
			state = e == Event.OnCreate || e == Event.OnStop ? State.Created
				: e == Event.OnStart || e == Event.OnPause ? State.Started
				: e == Event.OnResume ? State.Resumed : State.Destroyed;
			foreach (var observer in observers.OfType<ILifecycleEventObserver> ().ToArray ())
				observer.OnStateChanged (owner, e);
		}
	}
}
