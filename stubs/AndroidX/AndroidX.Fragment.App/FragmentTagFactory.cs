// Part of the AndroidX stand-in: makes the <fragment> (and FragmentContainerView) elements of a layout
// into fragments of a fragment manager.
using Android.Content;
using Android.Util;
using Android.Views;

namespace AndroidX.Fragment.App
{
	internal sealed class FragmentTagFactory : Java.Lang.Object, LayoutInflater.IFactory2
	{
		readonly FragmentManager manager;

		public FragmentTagFactory (FragmentManager manager)
		{
			this.manager = manager;
		}

		public static bool IsFragmentTag (string name) => name == "fragment" || name == "androidx.fragment.app.FragmentContainerView";

		public View OnCreateView (string name, Context context, IAttributeSet attrs) => OnCreateView (null, name, context, attrs);

		public View OnCreateView (View parent, string name, Context context, IAttributeSet attrs)
		{
			if (!IsFragmentTag (name))
				return null;
			// Without a fragment name or class, this stub gives a plain FrameLayout, where
			// AndroidX gives a FragmentContainerView, itself a FrameLayout.
			if (name != "fragment" && attrs.GetAttributeValue (Android.Util.AttributeSet.AndroidNs, "name") == null && attrs.GetAttributeValue (null, "class") == null)
				return new Android.Widget.FrameLayout (context, attrs);
			return manager.OnCreateFragmentView (attrs);
		}
	}
}
