// Stand-in for MvvmCross's binding-context extensions: the fluent binding set of a view and its
// bind helpers.
namespace MvvmCross.Binding.BindingContext
{
    public static class MvxBindingContextOwnerExtensions
    {
        public static MvxFluentBindingDescriptionSet<TTarget, TSource> CreateBindingSet<TTarget, TSource>(this TTarget target)
            where TTarget : class, IMvxBindingContextOwner
            => new MvxFluentBindingDescriptionSet<TTarget, TSource>(target);

        public static MvxFluentBindingDescriptionSet<TTarget, TSource> CreateBindingSet<TTarget, TSource>(this TTarget target, IMvxBindingContextOwner owner)
            where TTarget : class
            => new MvxFluentBindingDescriptionSet<TTarget, TSource>(owner, target);

        public static void DelayBind(this IMvxBindingContextOwner owner, Action action) => owner.BindingContext.DelayBind(action);

        public static void ClearAllBindings(this IMvxBindingContextOwner owner) => owner.BindingContext?.ClearAllBindings();

        public static object DataContext(this IMvxBindingContextOwner owner) => owner.BindingContext?.DataContext;
    }
}
