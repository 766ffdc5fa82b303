// Stand-in for MvvmCross's MvxListItemView: a list item's view, its template inflated with bindings to
// the item.
using Android.Content;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace MvvmCross.Platforms.Android.Binding.Views
{
    public class MvxListItemView : MvxFrameControl
    {
        public MvxListItemView(Context context, IMvxLayoutInflaterHolder layoutInflaterHolder, object dataContext, global::Android.Views.ViewGroup parent, int templateId)
            : base(templateId, context)
        {
            TemplateId = templateId;
            DataContext = dataContext;
        }

        public int TemplateId { get; }
    }
}
