// Stand-in for MvvmCross's property target binding: sets a property of the target by name; where
// the target raises "<Property>Changed" (or "<Property>Change"), the binding reports the new value
// back, so the binding can run both ways.
using System.Reflection;

namespace MvvmCross.Binding.Bindings.Target
{
    public class MvxPropertyInfoTargetBinding : MvxConvertingTargetBinding
    {
        readonly PropertyInfo property;
        readonly EventInfo changeEvent;
        Delegate handler;

        public MvxPropertyInfoTargetBinding(object target, PropertyInfo property) : base(target)
        {
            this.property = property;
            changeEvent = target.GetType().GetEvent(property.Name + "Changed") ?? target.GetType().GetEvent(property.Name + "Change");
        }

        public override Type TargetValueType => property.PropertyType;

        public override MvxBindingMode DefaultMode => changeEvent != null && property.CanRead ? MvxBindingMode.TwoWay : MvxBindingMode.OneWay;

        protected override void SetValueImpl(object target, object value)
        {
            if (!property.CanWrite)
                return;
            if (value == null && property.PropertyType.IsValueType && Nullable.GetUnderlyingType(property.PropertyType) == null)
                value = Activator.CreateInstance(property.PropertyType);
            property.SetValue(target, value);
        }

        public override void SubscribeToEvents()
        {
            if (changeEvent == null || !property.CanRead || Target == null)
                return;
            var invoke = changeEvent.EventHandlerType.GetMethod("Invoke");
            var parameters = invoke.GetParameters().Select(p => System.Linq.Expressions.Expression.Parameter(p.ParameterType)).ToArray();
            var call = System.Linq.Expressions.Expression.Call(System.Linq.Expressions.Expression.Constant(this), typeof(MvxPropertyInfoTargetBinding).GetMethod(nameof(OnTargetChanged), BindingFlags.Instance | BindingFlags.NonPublic));
            handler = System.Linq.Expressions.Expression.Lambda(changeEvent.EventHandlerType, call, parameters).Compile();
            changeEvent.AddEventHandler(Target, handler);
        }

        void OnTargetChanged()
        {
            var target = Target;
            if (target != null)
                FireValueChanged(property.GetValue(target));
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing && handler != null && Target != null)
                changeEvent.RemoveEventHandler(Target, handler);
            handler = null;
            base.Dispose(isDisposing);
        }
    }
}
