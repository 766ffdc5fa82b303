// Part of the MvvmCross stand-in: one live binding. The source end follows a property path of the
// data context (A.B[0].C), listening to each object's PropertyChanged (and a collection's
// CollectionChanged) along it; a change is converted and set on the target. Two-way bindings
// set the target's own changes back on the source through the converter's ConvertBack. A binding
// with no target object binds nothing, as in MvvmCross.
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Logging;
using Microsoft.Extensions.Logging;

namespace MvvmCross.Binding
{
    public sealed class MvxBinding : IMvxUpdateableBinding
    {
        readonly IMvxTargetBinding target;
        readonly MvxBindingDescription description;
        readonly MvxBindingMode mode;
        readonly string[] path;
        readonly List<(object owner, Delegate handler, EventInfo e)> listening = new();
        object dataContext;
        bool updatingTarget;
        bool disposed;

        MvxBinding(IMvxTargetBinding target, MvxBindingDescription description)
        {
            this.target = target;
            this.description = description;
            mode = description.Mode == MvxBindingMode.Default ? target.DefaultMode : description.Mode;
            path = (description.SourcePath ?? "").Replace("[", ".[").Split('.', StringSplitOptions.RemoveEmptyEntries);
            if (mode == MvxBindingMode.TwoWay || mode == MvxBindingMode.OneWayToSource)
                target.ValueChanged += OnTargetChanged;
            target.SubscribeToEvents();
        }

        /// <summary>Makes the binding that a description names on a target and registers it with the context.</summary>
        public static IMvxUpdateableBinding Bind(IMvxBindingContext context, object targetObject, MvxBindingDescription description)
        {
            // As in MvvmCross, a binding whose target object is null is warned of and binds nothing.
            if (targetObject == null)
            {
                MvxLogHost.Default?.LogWarning("No target object for the binding of {Target} to {Source}", description.TargetName, description.SourcePath);
                return null;
            }
            if (!MvxTargetBindingFactoryRegistry.Instance.TryCreateBinding(targetObject, description.TargetName, out var target))
                throw new InvalidOperationException($"No binding target '{description.TargetName}' on {targetObject?.GetType().Name}");
            if (target is MvxEventCommandTargetBinding command)
            {
                command.CommandParameter = description.CommandParameter;
                command.HasCommandParameter = description.HasCommandParameter;
            }
            var binding = new MvxBinding(target, description);
            context.RegisterBinding(targetObject, binding);
            binding.DataContext = context.DataContext;
            return binding;
        }

        public object DataContext
        {
            get => dataContext;
            set
            {
                dataContext = value;
                Listen();
                if (mode != MvxBindingMode.OneWayToSource)
                    UpdateTarget();
                if (mode == MvxBindingMode.OneTime)
                    StopListening();
            }
        }

        void Listen()
        {
            StopListening();
            if (mode == MvxBindingMode.OneTime || mode == MvxBindingMode.OneWayToSource)
                return;
            var current = dataContext;
            for (int i = 0; i < path.Length && current != null; i++)
            {
                var name = path[i];
                if (current is INotifyPropertyChanged npc)
                {
                    var expected = name.StartsWith("[") ? "Item[]" : name;
                    PropertyChangedEventHandler h = (s, e) =>
                    {
                        if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == expected || e.PropertyName == "Item[]")
                            OnSourceChanged();
                    };
                    // The handler stays strongly attached until StopListening or Dispose, unlike
                    // MvvmCross, which subscribes to a source's PropertyChanged weakly.
                    npc.PropertyChanged += h;
                    listening.Add((npc, h, typeof(INotifyPropertyChanged).GetEvent(nameof(INotifyPropertyChanged.PropertyChanged))));
                }
                if (name.StartsWith("[") && current is INotifyCollectionChanged ncc)
                {
                    NotifyCollectionChangedEventHandler h = (s, e) => OnSourceChanged();
                    ncc.CollectionChanged += h;
                    listening.Add((ncc, h, typeof(INotifyCollectionChanged).GetEvent(nameof(INotifyCollectionChanged.CollectionChanged))));
                }
                current = Step(current, name, out _);
            }
        }

        void StopListening()
        {
            foreach (var (owner, handler, e) in listening)
                e.RemoveEventHandler(owner, handler);
            listening.Clear();
        }

        void OnSourceChanged()
        {
            if (disposed)
                return;
            Listen();
            UpdateTarget();
        }

        static object Step(object owner, string name, out bool found)
        {
            found = false;
            if (owner == null)
                return null;
            if (name.StartsWith("["))
            {
                var key = name.Trim('[', ']');
                if (owner is IList list && int.TryParse(key, out var index))
                {
                    found = index >= 0 && index < list.Count;
                    return found ? list[index] : null;
                }
                if (owner is IDictionary dict)
                {
                    found = dict.Contains(key);
                    return found ? dict[key] : null;
                }
                return null;
            }
            var property = owner.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy)
                ?? owner.GetType().GetInterfaces().Select(i => i.GetProperty(name)).FirstOrDefault(p => p != null);
            if (property == null || property.GetIndexParameters().Length > 0)
                return null;
            found = true;
            return property.GetValue(owner);
        }

        object SourceValue(out bool found)
        {
            found = true;
            var current = dataContext;
            foreach (var name in path)
            {
                current = Step(current, name, out found);
                if (!found)
                    return null;
            }
            return current;
        }

        void UpdateTarget()
        {
            if (disposed)
                return;
            var value = SourceValue(out var found);
            if (!found || dataContext == null)
                value = description.FallbackValue;
            if (description.Converter != null && (found && dataContext != null))
                value = description.Converter.Convert(value, target.TargetValueType, description.ConverterParameter, CultureInfo.CurrentUICulture);
            updatingTarget = true;
            try
            {
                target.SetValue(value);
            }
            finally
            {
                updatingTarget = false;
            }
        }

        void OnTargetChanged(object sender, MvxTargetChangedEventArgs e)
        {
            if (updatingTarget || disposed || dataContext == null || path.Length == 0)
                return;
            var owner = dataContext;
            for (int i = 0; i < path.Length - 1 && owner != null; i++)
                owner = Step(owner, path[i], out _);
            if (owner == null)
                return;
            var last = path[^1];
            var property = owner.GetType().GetProperty(last, BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy);
            if (property == null || !property.CanWrite)
                return;
            var value = e.Value;
            if (description.Converter != null)
                value = description.Converter.ConvertBack(value, property.PropertyType, description.ConverterParameter, CultureInfo.CurrentUICulture);
            property.SetValue(owner, MvxConvertingTargetBinding.ConvertTo(value, property.PropertyType));
        }

        public void Dispose()
        {
            if (disposed)
                return;
            disposed = true;
            StopListening();
            target.ValueChanged -= OnTargetChanged;
            target.Dispose();
        }
    }
}
