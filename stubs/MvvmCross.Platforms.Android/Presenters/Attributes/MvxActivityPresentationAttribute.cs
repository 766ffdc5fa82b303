// Stand-in for MvvmCross's MvxActivityPresentationAttribute: the view is an activity of its own.
using MvvmCross.Presenters.Attributes;

namespace MvvmCross.Platforms.Android.Presenters.Attributes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class MvxActivityPresentationAttribute : MvxBasePresentationAttribute
    {
        public Type ExtrasKey { get; set; }
    }
}
