// Stand-in for MvvmCross's fluent binding set: describes bindings of a view's parts to its view
// model; Apply makes them against the owner's binding context.
namespace MvvmCross.Binding.BindingContext
{
    public class MvxFluentBindingDescriptionSet<TOwningTarget, TSource> where TOwningTarget : class
    {
        readonly IMvxBindingContextOwner owner;
        readonly TOwningTarget owningTarget;
        readonly List<IMvxApplicable> descriptions = new();

        public MvxFluentBindingDescriptionSet(IMvxBindingContextOwner owner, TOwningTarget owningTarget)
        {
            this.owner = owner;
            this.owningTarget = owningTarget;
        }

        public MvxFluentBindingDescriptionSet(TOwningTarget owningTarget) : this((IMvxBindingContextOwner)owningTarget, owningTarget)
        {
        }

        public MvxFluentBindingDescription<TOwningTarget, TSource> Bind() => Bind(owningTarget);

        public MvxFluentBindingDescription<TChildTarget, TSource> Bind<TChildTarget>(TChildTarget childTarget) where TChildTarget : class
        {
            var description = new MvxFluentBindingDescription<TChildTarget, TSource>(owner, childTarget);
            descriptions.Add(description);
            return description;
        }

        public void Apply()
        {
            foreach (var description in descriptions)
                description.Apply();
            descriptions.Clear();
        }
    }

    internal interface IMvxApplicable
    {
        void Apply();
    }
}
