// Stand-in for AndroidX.Lifecycle.Lifecycle (AndroidX): the state of a lifecycle owner and its observers.
using Android.Runtime;

namespace AndroidX.Lifecycle
{
	[Register ("androidx/lifecycle/Lifecycle", DoNotGenerateAcw = true)]
	public abstract class Lifecycle : Java.Lang.Object
	{
		public abstract State CurrentState { get; }

		public abstract void AddObserver (ILifecycleObserver observer);

		public abstract void RemoveObserver (ILifecycleObserver observer);

		[Register ("androidx/lifecycle/Lifecycle$State", DoNotGenerateAcw = true)]
		public sealed class State : Java.Lang.Object
		{
			readonly int order;

			State (string name, int order)
			{
				Name = name;
				this.order = order;
			}

			public string Name { get; }

			public static State Destroyed { get; } = new State ("DESTROYED", 0);
			public static State Initialized { get; } = new State ("INITIALIZED", 1);
			public static State Created { get; } = new State ("CREATED", 2);
			public static State Started { get; } = new State ("STARTED", 3);
			public static State Resumed { get; } = new State ("RESUMED", 4);

			public bool IsAtLeast (State state) => order >= state.order;

			public override string ToString () => Name;
		}

		[Register ("androidx/lifecycle/Lifecycle$Event", DoNotGenerateAcw = true)]
		public sealed class Event : Java.Lang.Object
		{
			Event (string name) { Name = name; }

			public string Name { get; }

			/// <summary>
			/// The library's Event also has ON_ANY, which this stub lacks.
			/// </summary>
			public static Event OnCreate { get; } = new Event ("ON_CREATE");
			public static Event OnStart { get; } = new Event ("ON_START");
			public static Event OnResume { get; } = new Event ("ON_RESUME");
			public static Event OnPause { get; } = new Event ("ON_PAUSE");
			public static Event OnStop { get; } = new Event ("ON_STOP");
			public static Event OnDestroy { get; } = new Event ("ON_DESTROY");

			public override string ToString () => Name;
		}
	}
}
