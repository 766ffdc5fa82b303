// Stand-in for MvvmCross's MvxFrameControl: a frame that inflates its template with bindings of its
// own; its data context is its content's.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace MvvmCross.Platforms.Android.Binding.Views
{
    [Register("mvvmcross.platforms.android.binding.views.MvxFrameControl")]
    public class MvxFrameControl : FrameLayout, IMvxDataConsumer, IMvxBindingContextOwner
    {
        readonly int templateId;
        bool inflated;

        public MvxFrameControl(Context context, IAttributeSet attrs) : this(MvxAttributeHelpers.ReadTemplateId(context, attrs), context, attrs)
        {
        }

        public MvxFrameControl(int templateId, Context context, IAttributeSet attrs = null) : base(context, attrs)
        {
            this.templateId = templateId;
            // Any context serves here, through LayoutInflater.From; MvvmCross requires the context
            // itself to be an IMvxLayoutInflaterHolder and throws otherwise.
            BindingContext = new MvxAndroidBindingContext(context, new MvxSimpleLayoutInflaterHolder(global::Android.Views.LayoutInflater.From(context)));
            Content();
        }

        protected MvxFrameControl(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get => BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }

        void Content()
        {
            if (inflated || templateId == 0)
                return;
            inflated = true;
            this.BindingInflate(templateId, this);
        }
    }
}
