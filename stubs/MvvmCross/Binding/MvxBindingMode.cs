// Stand-in for MvvmCross's MvxBindingMode: which way a binding copies values.
namespace MvvmCross.Binding
{
    public enum MvxBindingMode
    {
        Default = 0,
        TwoWay = 1,
        OneWay = 2,
        OneTime = 3,
        OneWayToSource = 4,
    }
}
