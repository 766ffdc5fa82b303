// Stand-in for AndroidX.DrawerLayout.Widget.DrawerLayout (AndroidX): a layout with side drawers that
// open and close; the drawer listeners and events hear it.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.DrawerLayout.Widget
{
	[Register ("androidx/drawerlayout/widget/DrawerLayout", DoNotGenerateAcw = true)]
	public class DrawerLayout : ViewGroup
	{
		readonly HashSet<int> open = new ();
		readonly List<IDrawerListener> listeners = new ();

		public const int LockModeUnlocked = 0;
		public const int LockModeLockedClosed = 1;
		public const int LockModeLockedOpen = 2;

		protected DrawerLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public DrawerLayout (Context context) : base (context) { }

		public DrawerLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public DrawerLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }

		public int DrawerLockMode { get; private set; }

		public event EventHandler<DrawerOpenedEventArgs> DrawerOpened;

		public event EventHandler<DrawerClosedEventArgs> DrawerClosed;

		public void AddDrawerListener (IDrawerListener listener) => listeners.Add (listener);

		public void RemoveDrawerListener (IDrawerListener listener) => listeners.Remove (listener);

		public void SetDrawerLockMode (int lockMode) => DrawerLockMode = lockMode;

		public void SetDrawerLockMode (int lockMode, int edgeGravity) => DrawerLockMode = lockMode;

		public bool IsDrawerOpen (int drawerGravity) => open.Contains (Side (drawerGravity));

		public bool IsDrawerOpen (View drawer) => open.Contains (Side (drawer));

		/// <summary>
		/// Without a child of that gravity the listeners and events get a null drawer here, where
		/// AndroidX throws IllegalArgumentException.
		/// </summary>
		public void OpenDrawer (int gravity) => SetOpen (Side (gravity), true, FindDrawer (gravity));

		public void OpenDrawer (View drawer) => SetOpen (Side (drawer), true, drawer);

		public void CloseDrawer (int gravity) => SetOpen (Side (gravity), false, FindDrawer (gravity));

		public void CloseDrawer (View drawer) => SetOpen (Side (drawer), false, drawer);

		public void CloseDrawers ()
		{
			foreach (var side in open.ToArray ())
				SetOpen (side, false, FindDrawer (side));
		}

		/// <summary>
		/// Start and left both map to 3 (left) here whatever the layout direction, where AndroidX
		/// resolves start and end by the view's layout direction.
		/// </summary>
		static int Side (int gravity) => (gravity & 7) == 5 || gravity == (int) GravityFlags.End ? 5 : 3;

		int Side (View drawer) => drawer?.LayoutParameters is LayoutParams p ? Side (p.Gravity) : 3;

		View FindDrawer (int gravity)
		{
			for (int i = 0; i < ChildCount; i++)
				if (GetChildAt (i).LayoutParameters is LayoutParams p && p.Gravity != 0 && Side (p.Gravity) == Side (gravity))
					return GetChildAt (i);
			return null;
		}

		void SetOpen (int side, bool isOpen, View drawer)
		{
			// The drawer opens or closes at once and listeners hear it at once, with no slide, and
			// OnDrawerSlide and OnDrawerStateChanged are never called, unlike AndroidX.
			if (isOpen ? !open.Add (side) : !open.Remove (side))
				return;
			foreach (var l in listeners.ToArray ())
				if (isOpen)
					l.OnDrawerOpened (drawer);
				else
					l.OnDrawerClosed (drawer);
			if (isOpen)
				DrawerOpened?.Invoke (this, new DrawerOpenedEventArgs (drawer));
			else
				DrawerClosed?.Invoke (this, new DrawerClosedEventArgs (drawer));
		}

		public override ViewGroup.LayoutParams GenerateLayoutParams (IAttributeSet attrs) => new LayoutParams (Context, attrs);

		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }

			public LayoutParams (Context c, IAttributeSet attrs) : base (c, attrs)
			{
				var g = attrs?.GetAttributeValue (Android.Util.AttributeSet.AndroidNs, "layout_gravity");
				Gravity = g == "start" || g == "left" ? 3 : g == "end" || g == "right" ? 5 : 0;
			}

			public int Gravity { get; set; }
		}

		public class DrawerOpenedEventArgs : EventArgs
		{
			public DrawerOpenedEventArgs (View drawerView) { DrawerView = drawerView; }
			public View DrawerView { get; }
		}

		public class DrawerClosedEventArgs : EventArgs
		{
			public DrawerClosedEventArgs (View drawerView) { DrawerView = drawerView; }
			public View DrawerView { get; }
		}

		[Register ("androidx/drawerlayout/widget/DrawerLayout$DrawerListener", "", "AndroidX.DrawerLayout.Widget.DrawerLayout/IDrawerListenerInvoker")]
		public interface IDrawerListener : IJavaObject
		{
			void OnDrawerClosed (View drawerView);
			void OnDrawerOpened (View drawerView);
			void OnDrawerSlide (View drawerView, float slideOffset);
			void OnDrawerStateChanged (int newState);
		}
	}
}
