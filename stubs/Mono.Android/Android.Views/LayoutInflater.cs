// Stand-in for Android.Views.LayoutInflater (Mono.Android): inflates a layout resource into a tree of
// views. The layout is the Android XML of the app's res/layout folder (see Resources.GetLayout): each
// element names a view class (android.widget.TextView, a bound or app class by its Java or .NET
// name), created with its (Context, IAttributeSet) constructor; <include> and <merge> work as on
// Android. A factory set on the inflater may create a view first; the context's own factory (an
// activity's, which places <fragment> elements) comes after it.
using System.Collections.Concurrent;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	[Register ("android/view/LayoutInflater", DoNotGenerateAcw = true)]
	public class LayoutInflater : Java.Lang.Object
	{
		static readonly ConcurrentDictionary<string, Type> viewTypes = new ();
		static readonly string [] prefixes = { "android.widget.", "android.view.", "android.webkit.", "android.app." };

		protected LayoutInflater (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		protected internal LayoutInflater (Context context)
		{
			Context = context;
		}

		protected LayoutInflater (LayoutInflater original, Context newContext)
		{
			Context = newContext;
			Factory = original.Factory;
			Factory2 = original.Factory2;
			PrivateFactory = original.PrivateFactory;
		}

		public Context Context { get; }

		public IFactory Factory { get; set; }

		public IFactory2 Factory2 { get; set; }

		/// <summary>The factory of the context the inflater works for (an activity), asked after the others.</summary>
		public IFactory2 PrivateFactory { get; set; }

		public static LayoutInflater FromContext (Context context) => From (context);

		public static LayoutInflater From (Context context) => context.GetSystemService (Context.LayoutInflaterService) as LayoutInflater ?? new LayoutInflater (context);

		public virtual LayoutInflater CloneInContext (Context newContext) => new LayoutInflater (this, newContext);

		public View Inflate (int resource, ViewGroup root) => Inflate (resource, root, root != null);

		public virtual View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			var layout = Context.Resources.GetLayout (resource);
			return Inflate (layout, root, attachToRoot);
		}

		public View Inflate (System.Xml.XmlReader parser, ViewGroup root, bool attachToRoot) => Inflate (XElement.Load (parser), root, attachToRoot);

		View Inflate (XElement element, ViewGroup root, bool attachToRoot)
		{
			if (element.Name.LocalName == "merge") {
				if (root == null || !attachToRoot)
					throw new InflateException ("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
				InflateChildren (element, root);
				return root;
			}
			var attrs = new XmlAttributeSet (Context, element);
			var view = CreateViewFromTag (root, element.Name.LocalName, attrs);
			if (root != null)
				view.LayoutParameters = root.GenerateLayoutParams (attrs);
			if (view is ViewGroup group)
				InflateChildren (element, group);
			view.FinishInflate ();
			if (root != null && attachToRoot) {
				root.AddView (view, view.LayoutParameters);
				return root;
			}
			return view;
		}

		void InflateChildren (XElement parent, ViewGroup group)
		{
			foreach (var child in parent.Elements ()) {
				var name = child.Name.LocalName;
				if (name == "requestFocus" || name == "tag")
					continue;
				if (name == "include") {
					var attrs = new XmlAttributeSet (Context, child);
					var layoutId = attrs.GetAttributeResourceValue (null, "layout", 0);
					var included = Inflate (Context.Resources.GetLayout (layoutId), group, false);
					if (included != group) {
						var id = attrs.GetAttributeResourceValue (AttributeSet.AndroidNs, "id", View.NoId);
						if (id != View.NoId)
							included.Id = id;
						if (attrs.GetAttributeValue (AttributeSet.AndroidNs, "layout_width") != null)
							included.LayoutParameters = group.GenerateLayoutParams (attrs);
						group.AddView (included, included.LayoutParameters);
					}
					continue;
				}
				Inflate (child, group, true);
			}
		}

		protected virtual View CreateViewFromTag (View parent, string name, IAttributeSet attrs)
		{
			var view = Factory2?.OnCreateView (parent, name, Context, attrs) ?? Factory?.OnCreateView (name, Context, attrs) ?? PrivateFactory?.OnCreateView (parent, name, Context, attrs);
			if (view != null)
				return view;
			return OnCreateView (parent, name, attrs);
		}

		protected virtual View OnCreateView (View parent, string name, IAttributeSet attrs) => OnCreateView (name, attrs);

		protected virtual View OnCreateView (string name, IAttributeSet attrs) => CreateView (name, null, attrs);

		/// <summary>Creates the view of this class name with its (Context, IAttributeSet) constructor.</summary>
		public View CreateView (string name, string prefix, IAttributeSet attrs)
		{
			var type = FindViewType (prefix == null ? name : prefix + name)
				?? throw new InflateException ($"Binary XML: Error inflating class {name}");
			try {
				return (View) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { Context, attrs }, null);
			} catch (TargetInvocationException e) when (e.InnerException != null) {
				throw new InflateException ($"Binary XML: Error inflating class {name}", e.InnerException);
			}
		}

		/// <summary>The view class that a layout tag names, by Java name (android.widget. and the like
		/// for a bare name) or by .NET name.</summary>
		public static Type FindViewType (string name)
		{
			return viewTypes.GetOrAdd (name, n => {
				var candidates = n.Contains ('.') ? new [] { n } : prefixes.Select (p => p + n).ToArray ();
				foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ()) {
					Type [] types;
					try {
						types = assembly.GetTypes ();
					} catch (ReflectionTypeLoadException e) {
						types = e.Types.Where (t => t != null).ToArray ();
					}
					foreach (var type in types) {
						if (!typeof (View).IsAssignableFrom (type) || type.IsAbstract)
							continue;
						var javaName = type.GetCustomAttribute<RegisterAttribute> (false)?.Name?.Replace ('/', '.').Replace ('$', '.');
						if (candidates.Any (c => c == javaName || string.Equals (c, type.FullName, StringComparison.OrdinalIgnoreCase)))
							return type;
					}
				}
				return null;
			});
		}

		public interface IFactory : IJavaObject
		{
			View OnCreateView (string name, Context context, IAttributeSet attrs);
		}

		public interface IFactory2 : IFactory
		{
			View OnCreateView (View parent, string name, Context context, IAttributeSet attrs);
		}
	}
}
