// Stand-in for AndroidX.Activity.ComponentActivity (AndroidX): an activity with a lifecycle and a back
// dispatcher.
using Android.OS;
using Android.Runtime;
using AndroidX.Lifecycle;

namespace AndroidX.Activity
{
	[Register ("androidx/activity/ComponentActivity", DoNotGenerateAcw = true)]
	public class ComponentActivity : Android.App.Activity, ILifecycleOwner
	{
		protected ComponentActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public ComponentActivity () { }

		LifecycleRegistry lifecycle;

		public Lifecycle.Lifecycle Lifecycle => Registry;

		LifecycleRegistry Registry => lifecycle ??= new LifecycleRegistry (this);

		/// <summary>
		/// Unlike AndroidX, OnBackPressed is not overridden here, so the back button never reaches
		/// this dispatcher.
		/// </summary>
		public OnBackPressedDispatcher OnBackPressedDispatcher { get; } = new OnBackPressedDispatcher ();

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			Registry.HandleLifecycleEvent (global::AndroidX.Lifecycle.Lifecycle.Event.OnCreate);
		}

		protected override void OnStart ()
		{
			base.OnStart ();
			Registry.HandleLifecycleEvent (global::AndroidX.Lifecycle.Lifecycle.Event.OnStart);
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			Registry.HandleLifecycleEvent (global::AndroidX.Lifecycle.Lifecycle.Event.OnResume);
		}

		protected override void OnPause ()
		{
			Registry.HandleLifecycleEvent (global::AndroidX.Lifecycle.Lifecycle.Event.OnPause);
			base.OnPause ();
		}

		protected override void OnStop ()
		{
			Registry.HandleLifecycleEvent (global::AndroidX.Lifecycle.Lifecycle.Event.OnStop);
			base.OnStop ();
		}

		protected override void OnDestroy ()
		{
			Registry.HandleLifecycleEvent (global::AndroidX.Lifecycle.Lifecycle.Event.OnDestroy);
			base.OnDestroy ();
		}
	}
}
