// Stand-in for MvvmCross's MvxDialogFragmentPresentationAttribute: the view is a dialog fragment
// shown over the activity on top.
namespace MvvmCross.Platforms.Android.Presenters.Attributes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class MvxDialogFragmentPresentationAttribute : MvxFragmentPresentationAttribute
    {
        public MvxDialogFragmentPresentationAttribute(Type activityHostViewModelType = null, bool addToBackStack = false, bool cancelable = true)
            : base(activityHostViewModelType, global::Android.Resource.Id.Content, addToBackStack)
        {
            Cancelable = cancelable;
        }

        public bool Cancelable { get; set; }
    }
}
