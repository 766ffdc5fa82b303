// Stand-in for MvvmCross's MvxPopBackStack: how far a back stack pop by name goes.
namespace MvvmCross.Platforms.Android.Presenters.Attributes
{
    public enum MvxPopBackStack
    {
        None = 0,
        Inclusive = 1,
        PopToTop = 2,
    }
}
