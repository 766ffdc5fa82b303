// Stand-in for the platform's activity manager (android.app.ActivityThread): keeps the back stack of
// activities. Starting an activity through an intent creates it and takes it through OnCreate,
// OnStart and OnResume, pausing and stopping the one below (a NoHistory one finishes then); one
// whose launch mode is single task comes back instead, the activities above it finishing; an
// activity started while another comes up comes up after it, as the platform queues it. Finishing
// one destroys it, hands its result to the one that asked for it and resumes the one below. It also
// keeps the windows shown over the activities: the dialogs showing, from bottom to top.
using System.Reflection;
using Android.Content;
using Android.OS;

namespace Android.App
{
	public static class ActivityThread
	{
		static readonly List<Activity> stack = new ();
		static readonly Dictionary<Type, Service> services = new ();
		static readonly List<Dialog> dialogs = new ();
		[ThreadStatic] static Queue<(Context from, Intent intent, int requestCode, Bundle options)> launching;

		internal static List<Application.IActivityLifecycleCallbacks> LifecycleCallbacks { get; } = new ();

		/// <summary>The activity on top (resumed), if any.</summary>
		public static Activity Current {
			get {
				lock (stack)
					return stack.Count == 0 ? null : stack [stack.Count - 1];
			}
		}

		/// <summary>The activities from bottom to top.</summary>
		public static IReadOnlyList<Activity> Activities {
			get {
				lock (stack)
					return stack.ToArray ();
			}
		}

		/// <summary>The dialogs showing over the activities, from bottom to top.</summary>
		public static IReadOnlyList<Dialog> Dialogs {
			get {
				lock (dialogs)
					return dialogs.ToArray ();
			}
		}

		internal static void Shown (Dialog dialog)
		{
			if (!Application.IsRunning (dialog.Context))
				return;
			lock (dialogs)
				dialogs.Add (dialog);
		}

		internal static void Dismissed (Dialog dialog)
		{
			lock (dialogs)
				dialogs.Remove (dialog);
		}

		internal static void StartActivity (Context from, Intent intent, int requestCode, Bundle options)
		{
			if (!Application.IsRunning (from))
				return;
			if (launching != null) {
				launching.Enqueue ((from, intent, requestCode, options));
				return;
			}
			launching = new ();
			try {
				Launch (from, intent, requestCode, options);
				while (launching.TryDequeue (out var next))
					Launch (next.from, next.intent, next.requestCode, next.options);
			} finally {
				launching = null;
			}
		}

		static void Launch (Context from, Intent intent, int requestCode, Bundle options)
		{
			var type = intent.Component?.Type ?? throw new ActivityNotFoundException ($"No Activity found to handle {intent}");
			var top = Current;
			var launchMode = type.GetCustomAttribute<ActivityAttribute> ()?.LaunchMode ?? Android.Content.PM.LaunchMode.Multiple;
			if (top != null && top.GetType () == type && ((intent.Flags & (ActivityFlags.SingleTop | ActivityFlags.ClearTop)) != 0 || launchMode != Android.Content.PM.LaunchMode.Multiple)) {
				top.Intent = intent;
				top.PerformNewIntent (intent);
				return;
			}
			if ((intent.Flags & ActivityFlags.ClearTask) != 0) {
				foreach (var old in Activities.Reverse ())
					Destroy (old);
			} else if ((intent.Flags & ActivityFlags.ClearTop) != 0 || launchMode >= Android.Content.PM.LaunchMode.SingleTask) {
				var existing = Activities.LastOrDefault (a => a.GetType () == type);
				if (existing != null) {
					foreach (var above in Activities.Reverse ().TakeWhile (a => a != existing))
						Destroy (above);
					existing.Intent = intent;
					existing.PerformNewIntent (intent);
					Resume (existing);
					return;
				}
			}
			var activity = (Activity) Activator.CreateInstance (type, true);
			activity.Attach (from?.ApplicationContext ?? Application.Context);
			activity.Intent = intent;
			activity.RequestCode = requestCode;
			activity.Caller = requestCode >= 0 ? from as Activity : null;
			if (top != null && top.State == ActivityState.Resumed) {
				top.PerformPause ();
				top.State = ActivityState.Paused;
				Notify (c => c.OnActivityPaused (top));
			}
			lock (stack)
				stack.Add (activity);
			activity.PerformCreate (null);
			activity.State = ActivityState.Created;
			Notify (c => c.OnActivityCreated (activity, null));
			if (activity.IsFinishing) {
				FinishStarted (activity, top);
				return;
			}
			activity.PerformStart ();
			activity.State = ActivityState.Started;
			Notify (c => c.OnActivityStarted (activity));
			if (activity.IsFinishing) {
				FinishStarted (activity, top);
				return;
			}
			activity.PerformResume ();
			activity.State = ActivityState.Resumed;
			Notify (c => c.OnActivityResumed (activity));
			activity.Window.Attach ();
			if (top != null && top.State == ActivityState.Paused && Current == activity) {
				top.PerformStop ();
				top.State = ActivityState.Stopped;
				Notify (c => c.OnActivityStopped (top));
				if ((top.Intent?.Flags & ActivityFlags.NoHistory) != 0 || top.GetType ().GetCustomAttribute<ActivityAttribute> ()?.NoHistory == true)
					Finish (top);
			}
		}

		/// <summary>An activity that finished while it was being created or started: it is destroyed once
		/// that step is over, and the one below comes back.</summary>
		static void FinishStarted (Activity activity, Activity below)
		{
			Destroy (activity);
			if (activity.Caller != null && activity.RequestCode >= 0)
				activity.Caller.DeliverResult (activity.RequestCode, activity.ResultCode, activity.ResultData);
			if (below != null && Current == below)
				Resume (below);
		}

		internal static void Finish (Activity activity)
		{
			if (activity.IsFinishing && activity.State == ActivityState.Destroyed)
				return;
			activity.IsFinishing = true;
			if (activity.State == ActivityState.Initialized || activity.State == ActivityState.Created)
				return;
			bool wasTop = Current == activity;
			Destroy (activity);
			if (activity.Caller != null && activity.RequestCode >= 0)
				activity.Caller.DeliverResult (activity.RequestCode, activity.ResultCode, activity.ResultData);
			if (wasTop && Current is Activity below)
				Resume (below);
		}

		/// <summary>The activity and those below it finish; those started above it stay.</summary>
		internal static void FinishAffinity (Activity activity)
		{
			foreach (var a in Activities.Reverse ().SkipWhile (a => a != activity)) {
				a.IsFinishing = true;
				Destroy (a);
			}
		}

		internal static void Recreate (Activity activity)
		{
			var type = activity.GetType ();
			var intent = activity.Intent;
			Finish (activity);
			StartActivity (Application.Context, intent, -1, null);
		}

		static void Resume (Activity activity)
		{
			if (activity.State == ActivityState.Stopped) {
				activity.PerformRestart ();
				activity.PerformStart ();
				activity.State = ActivityState.Started;
				Notify (c => c.OnActivityStarted (activity));
			}
			if (activity.State != ActivityState.Resumed) {
				activity.PerformResume ();
				activity.State = ActivityState.Resumed;
				Notify (c => c.OnActivityResumed (activity));
			}
		}

		static void Destroy (Activity activity)
		{
			if (activity.State == ActivityState.Resumed) {
				activity.PerformPause ();
				activity.State = ActivityState.Paused;
				Notify (c => c.OnActivityPaused (activity));
			}
			if (activity.State == ActivityState.Paused || activity.State == ActivityState.Started || activity.State == ActivityState.Created) {
				activity.PerformStop ();
				activity.State = ActivityState.Stopped;
				Notify (c => c.OnActivityStopped (activity));
			}
			if (activity.State != ActivityState.Destroyed) {
				activity.PerformDestroy ();
				activity.State = ActivityState.Destroyed;
				activity.IsDestroyed = true;
				activity.Window.Detach ();
				lock (dialogs)
					dialogs.RemoveAll (d => d.Context == activity);
				Notify (c => c.OnActivityDestroyed (activity));
			}
			lock (stack)
				stack.Remove (activity);
		}

		static void Notify (Action<Application.IActivityLifecycleCallbacks> call)
		{
			foreach (var callback in LifecycleCallbacks.ToArray ())
				call (callback);
		}

		internal static ComponentName StartService (Context from, Intent intent)
		{
			var type = intent.Component?.Type;
			if (type == null)
				return null;
			Service service;
			lock (services) {
				if (!services.TryGetValue (type, out service)) {
					service = (Service) Activator.CreateInstance (type, true);
					service.Attach (from?.ApplicationContext ?? Application.Context);
					services [type] = service;
					service.OnCreate ();
				}
			}
			service.OnStartCommand (intent, 0, 1);
			return intent.Component;
		}

		internal static bool StopService (Intent intent)
		{
			var type = intent.Component?.Type;
			Service service;
			lock (services) {
				if (type == null || !services.Remove (type, out service))
					return false;
			}
			service.OnDestroy ();
			return true;
		}
	}
}
