// Stand-in for Android.Views.ViewTreeObserver (Mono.Android): listeners of a view tree's layout. A
// listener added hears one global layout at once (the tree is laid out when it is added).
using Android.Runtime;

namespace Android.Views
{
	[Register ("android/view/ViewTreeObserver", DoNotGenerateAcw = true)]
	public sealed class ViewTreeObserver : Java.Lang.Object
	{
		readonly List<IOnGlobalLayoutListener> globalLayout = new ();
		readonly List<IOnPreDrawListener> preDraw = new ();

		internal ViewTreeObserver () { }

		/// <summary>
		/// Always true in this stub, whereas Android's observer reports false once it has been
		/// merged away, as happens when the view is attached to a window.
		/// </summary>
		public bool IsAlive => true;

		public event EventHandler GlobalLayout;

		public void AddOnGlobalLayoutListener (IOnGlobalLayoutListener listener)
		{
			globalLayout.Add (listener);
			listener.OnGlobalLayout ();
		}

		public void RemoveOnGlobalLayoutListener (IOnGlobalLayoutListener victim) => globalLayout.Remove (victim);

		[Obsolete]
		public void RemoveGlobalOnLayoutListener (IOnGlobalLayoutListener victim) => globalLayout.Remove (victim);

		public void AddOnPreDrawListener (IOnPreDrawListener listener) => preDraw.Add (listener);

		public void RemoveOnPreDrawListener (IOnPreDrawListener victim) => preDraw.Remove (victim);

		/// <summary>A layout pass of the tree: the global layout listeners hear it.</summary>
		public void DispatchOnGlobalLayout ()
		{
			foreach (var l in globalLayout.ToArray ())
				l.OnGlobalLayout ();
			GlobalLayout?.Invoke (this, EventArgs.Empty);
		}

		readonly List<IOnWindowFocusChangeListener> windowFocus = new ();

		public void AddOnWindowFocusChangeListener (IOnWindowFocusChangeListener listener) => windowFocus.Add (listener);

		public void RemoveOnWindowFocusChangeListener (IOnWindowFocusChangeListener victim) => windowFocus.Remove (victim);

		public void DispatchOnWindowFocusChange (bool hasFocus)
		{
			foreach (var l in windowFocus.ToArray ())
				l.OnWindowFocusChanged (hasFocus);
		}

		public bool DispatchOnPreDraw () => preDraw.ToArray ().All (l => l.OnPreDraw ());

		[Register ("android/view/ViewTreeObserver$OnGlobalLayoutListener", "", "Android.Views.ViewTreeObserver/IOnGlobalLayoutListenerInvoker")]
		public interface IOnGlobalLayoutListener : IJavaObject
		{
			void OnGlobalLayout ();
		}

		[Register ("android/view/ViewTreeObserver$OnWindowFocusChangeListener", "", "Android.Views.ViewTreeObserver/IOnWindowFocusChangeListenerInvoker")]
		public interface IOnWindowFocusChangeListener : IJavaObject
		{
			void OnWindowFocusChanged (bool hasFocus);
		}

		[Register ("android/view/ViewTreeObserver$OnPreDrawListener", "", "Android.Views.ViewTreeObserver/IOnPreDrawListenerInvoker")]
		public interface IOnPreDrawListener : IJavaObject
		{
			bool OnPreDraw ();
		}
	}
}
