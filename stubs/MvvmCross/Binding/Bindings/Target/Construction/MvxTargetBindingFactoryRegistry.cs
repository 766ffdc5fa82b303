// Stand-in for MvvmCross's target binding factory registry: custom target bindings by view type and
// name (the host registers them at start); else a property of that name, else an event of that name
// bound to a command.
using System.Reflection;

namespace MvvmCross.Binding.Bindings.Target.Construction
{
    public interface IMvxTargetBindingFactoryRegistry
    {
        void RegisterCustomBindingFactory<TView>(string customName, Func<TView, IMvxTargetBinding> creator) where TView : class;

        bool TryCreateBinding(object target, string targetName, out IMvxTargetBinding binding);
    }

    public class MvxTargetBindingFactoryRegistry : IMvxTargetBindingFactoryRegistry
    {
        readonly Dictionary<(Type, string), Func<object, IMvxTargetBinding>> factories = new();

        /// <summary>
        /// This stub keeps one shared registry in a static property, whereas MvvmCross reaches the
        /// registry through its IoC container as IMvxTargetBindingFactoryRegistry.
        /// </summary>
        public static MvxTargetBindingFactoryRegistry Instance { get; } = new();

        public void RegisterCustomBindingFactory<TView>(string customName, Func<TView, IMvxTargetBinding> creator) where TView : class
        {
            lock (factories)
                factories[(typeof(TView), customName)] = o => creator((TView)o);
        }

        public bool TryCreateBinding(object target, string targetName, out IMvxTargetBinding binding)
        {
            binding = null;
            if (target == null)
                return false;
            lock (factories)
            {
                for (var type = target.GetType(); type != null; type = type.BaseType)
                    if (factories.TryGetValue((type, targetName), out var creator))
                    {
                        binding = creator(target);
                        return binding != null;
                    }
                foreach (var entry in factories)
                    if (entry.Key.Item1.IsInterface && entry.Key.Item2 == targetName && entry.Key.Item1.IsInstanceOfType(target))
                    {
                        binding = entry.Value(target);
                        return binding != null;
                    }
            }
            var property = target.GetType().GetProperty(targetName, BindingFlags.Instance | BindingFlags.Public);
            if (property != null)
            {
                binding = new MvxPropertyInfoTargetBinding(target, property);
                return true;
            }
            var targetEvent = target.GetType().GetEvent(targetName, BindingFlags.Instance | BindingFlags.Public);
            if (targetEvent != null)
            {
                binding = new MvxEventCommandTargetBinding(target, targetEvent);
                return true;
            }
            return false;
        }
    }
}
