// Stand-in for MvvmCross's IMvxBindingContext: a view's data context and the bindings made against it.
using MvvmCross.Base;

namespace MvvmCross.Binding.BindingContext
{
    public interface IMvxBindingContext : IMvxDataConsumer
    {
        event EventHandler DataContextChanged;

        void RegisterBinding(object target, IMvxUpdateableBinding binding);

        void DelayBind(Action action);

        void ClearAllBindings();

        void ClearBindings(object target);
    }

    /// <summary>A binding that follows its context's data context.</summary>
    public interface IMvxUpdateableBinding : IDisposable
    {
        object DataContext { get; set; }
    }

    public interface IMvxBindingContextOwner
    {
        IMvxBindingContext BindingContext { get; set; }
    }
}
