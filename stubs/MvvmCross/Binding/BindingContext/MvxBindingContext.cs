// Stand-in for MvvmCross's MvxBindingContext: holds the data context; setting it runs the delayed
// bind actions once and hands the new context to every binding.
namespace MvvmCross.Binding.BindingContext
{
    public class MvxBindingContext : IMvxBindingContext
    {
        readonly List<(object target, IMvxUpdateableBinding binding)> bindings = new();
        readonly List<Action> delayed = new();
        object dataContext;

        public MvxBindingContext()
        {
        }

        public MvxBindingContext(object dataContext)
        {
            this.dataContext = dataContext;
        }

        public event EventHandler DataContextChanged;

        public object DataContext
        {
            get => dataContext;
            set
            {
                if (ReferenceEquals(dataContext, value))
                    return;
                dataContext = value;
                foreach (var (_, binding) in bindings.ToArray())
                    binding.DataContext = value;
                if (value != null && delayed.Count > 0)
                {
                    var actions = delayed.ToArray();
                    delayed.Clear();
                    foreach (var action in actions)
                        action();
                }
                DataContextChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void RegisterBinding(object target, IMvxUpdateableBinding binding) => bindings.Add((target, binding));

        public void DelayBind(Action action)
        {
            if (dataContext != null)
                action();
            else
                delayed.Add(action);
        }

        /// <summary>
        /// Queued DelayBind actions stay queued here and still run on the next non-null data
        /// context, whereas MvvmCross's ClearAllBindings also drops them.
        /// </summary>
        public void ClearAllBindings()
        {
            foreach (var (_, binding) in bindings)
                binding.Dispose();
            bindings.Clear();
        }

        public void ClearBindings(object target)
        {
            foreach (var (_, binding) in bindings.Where(b => ReferenceEquals(b.target, target)).ToArray())
                binding.Dispose();
            bindings.RemoveAll(b => ReferenceEquals(b.target, target));
        }
    }
}
