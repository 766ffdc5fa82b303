// Stand-in for MvvmCross's MvxAndroidTargetBinding: the base of an Android view's target binding.
using MvvmCross.Binding.Bindings.Target;

namespace MvvmCross.Platforms.Android.Binding.Target
{
    public abstract class MvxAndroidTargetBinding : MvxConvertingTargetBinding
    {
        protected MvxAndroidTargetBinding(object target) : base(target)
        {
        }

        /// <summary>
        /// Gives null when IMvxAndroidGlobals is unregistered; MvvmCross resolves it outright,
        /// which throws.
        /// </summary>
        protected IMvxAndroidGlobals AndroidGlobals => Mvx.IoCProvider.CanResolve(typeof(IMvxAndroidGlobals)) ? Mvx.IoCProvider.Resolve<IMvxAndroidGlobals>() : null;
    }

    public abstract class MvxAndroidTargetBinding<TTarget, TValue> : MvxTargetBinding<TTarget, TValue> where TTarget : class
    {
        protected MvxAndroidTargetBinding(TTarget target) : base(target)
        {
        }
    }
}
