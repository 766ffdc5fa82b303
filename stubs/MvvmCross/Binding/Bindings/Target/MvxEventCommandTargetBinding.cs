// Stand-in for MvvmCross's event-to-command target binding: an event of the target (Click,
// LongClick, ...) runs the bound command, where it can execute, with the binding's command
// parameter.
using System.Reflection;
using System.Windows.Input;

namespace MvvmCross.Binding.Bindings.Target
{
    public class MvxEventCommandTargetBinding : MvxTargetBinding
    {
        readonly EventInfo targetEvent;
        Delegate handler;
        ICommand command;

        public MvxEventCommandTargetBinding(object target, EventInfo targetEvent) : base(target)
        {
            this.targetEvent = targetEvent;
        }

        public object CommandParameter { get; set; }

        public bool HasCommandParameter { get; set; }

        public override Type TargetValueType => typeof(ICommand);

        public override void SetValue(object value) => command = value as ICommand;

        public override void SubscribeToEvents()
        {
            var target = Target;
            if (target == null)
                return;
            var invoke = targetEvent.EventHandlerType.GetMethod("Invoke");
            var parameters = invoke.GetParameters().Select(p => System.Linq.Expressions.Expression.Parameter(p.ParameterType)).ToArray();
            var call = System.Linq.Expressions.Expression.Call(System.Linq.Expressions.Expression.Constant(this),
                typeof(MvxEventCommandTargetBinding).GetMethod(nameof(OnEvent), BindingFlags.Instance | BindingFlags.NonPublic),
                parameters.Length > 1 ? System.Linq.Expressions.Expression.Convert(parameters[1], typeof(object)) : System.Linq.Expressions.Expression.Constant(null));
            handler = System.Linq.Expressions.Expression.Lambda(targetEvent.EventHandlerType, call, parameters).Compile();
            targetEvent.AddEventHandler(target, handler);
        }

        void OnEvent(object args)
        {
            var parameter = HasCommandParameter ? CommandParameter : null;
            if (command != null && command.CanExecute(parameter))
                command.Execute(parameter);
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing && handler != null && Target != null)
                targetEvent.RemoveEventHandler(Target, handler);
            handler = null;
            base.Dispose(isDisposing);
        }
    }
}
