// Part of the MvvmCross stand-in: value converters by name, as MvvmCross registers them: every
// IMvxValueConverter class of the loaded assemblies, named without its "ValueConverter" or
// "Converter" suffix, and the ones registered by hand.
using System.Collections.Concurrent;
using System.Reflection;

namespace MvvmCross.Converters
{
    public static class MvxValueConverterLookup
    {
        static readonly ConcurrentDictionary<string, IMvxValueConverter> converters = new();

        public static void Register(string name, IMvxValueConverter converter) => converters[name] = converter;

        public static IMvxValueConverter Find(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            if (converters.TryGetValue(name, out var converter))
                return converter;
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types.Where(t => t != null).ToArray();
                }
                foreach (var type in types)
                {
                    if (type.IsAbstract || type.IsGenericTypeDefinition || !typeof(IMvxValueConverter).IsAssignableFrom(type) || type.GetConstructor(Type.EmptyTypes) == null)
                        continue;
                    var shortName = type.Name.EndsWith("ValueConverter") ? type.Name[..^"ValueConverter".Length]
                        : type.Name.EndsWith("Converter") ? type.Name[..^"Converter".Length] : type.Name;
                    if (shortName == name || type.Name == name)
                        return converters.GetOrAdd(name, _ => (IMvxValueConverter)Activator.CreateInstance(type));
                }
            }
            return null;
        }
    }
}
