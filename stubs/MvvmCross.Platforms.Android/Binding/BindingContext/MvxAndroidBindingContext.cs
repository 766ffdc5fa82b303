// Stand-in for MvvmCross's MvxAndroidBindingContext: inflates a layout through a factory that binds
// each view's MvxBind description (any namespace) to this context; views made meanwhile (lists,
// frames) find the context through MvxAndroidBindingContextHelpers.Current.
using Android.Content;
using Android.Util;
using Android.Views;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;

namespace MvvmCross.Platforms.Android.Binding.BindingContext
{
    public class MvxAndroidBindingContext : MvxBindingContext, IMvxAndroidBindingContext
    {
        public MvxAndroidBindingContext(Context context, IMvxLayoutInflaterHolder layoutInflaterHolder, object source = null) : base(source)
        {
            Context = context;
            LayoutInflaterHolder = layoutInflaterHolder;
        }

        /// <summary>The context layouts inflate in (a fragment's is set when it is attached).</summary>
        internal Context Context { get; set; }

        public IMvxLayoutInflaterHolder LayoutInflaterHolder { get; set; }

        public View BindingInflate(int resourceId, ViewGroup viewGroup) => BindingInflate(resourceId, viewGroup, viewGroup != null);

        public virtual View BindingInflate(int resourceId, ViewGroup viewGroup, bool attachToRoot)
        {
            var context = Context ?? global::Android.App.Application.Context;
            var inflater = (LayoutInflaterHolder?.LayoutInflater ?? LayoutInflater.From(context)).CloneInContext(context);
            inflater.Factory2 = new BindingFactory(this, inflater);
            MvxAndroidBindingContextHelpers.Push(this);
            try
            {
                return inflater.Inflate(resourceId, viewGroup, attachToRoot);
            }
            finally
            {
                MvxAndroidBindingContextHelpers.Pop();
            }
        }

        sealed class BindingFactory : Java.Lang.Object, LayoutInflater.IFactory2
        {
            readonly MvxAndroidBindingContext bindingContext;
            readonly LayoutInflater inflater;

            public BindingFactory(MvxAndroidBindingContext bindingContext, LayoutInflater inflater)
            {
                this.bindingContext = bindingContext;
                this.inflater = inflater;
            }

            public View OnCreateView(string name, Context context, IAttributeSet attrs) => OnCreateView(null, name, context, attrs);

            public View OnCreateView(View parent, string name, Context context, IAttributeSet attrs)
            {
                if (name == "fragment" || name == "androidx.fragment.app.FragmentContainerView")
                    return null;
                var view = inflater.CreateView(name, null, attrs);
                string bind = null;
                for (int i = 0; i < attrs.AttributeCount; i++)
                    if (attrs.GetAttributeName(i) == "MvxBind")
                        bind = attrs.GetAttributeValue(i);
                foreach (var description in MvxBindingDescription.Parse(bind))
                    MvxBinding.Bind(bindingContext, view, description);
                return view;
            }
        }
    }

    /// <summary>The binding context that is inflating a layout on this thread, for the views it makes.</summary>
    public static class MvxAndroidBindingContextHelpers
    {
        [ThreadStatic]
        static Stack<IMvxAndroidBindingContext> current;

        public static IMvxAndroidBindingContext Current() => current != null && current.Count > 0 ? current.Peek() : null;

        internal static void Push(IMvxAndroidBindingContext context) => (current ??= new Stack<IMvxAndroidBindingContext>()).Push(context);

        internal static void Pop() => current.Pop();
    }
}
