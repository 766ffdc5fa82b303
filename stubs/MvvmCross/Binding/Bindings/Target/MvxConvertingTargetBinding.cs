// Stand-in for MvvmCross's MvxConvertingTargetBinding: brings a value to the target's type before
// SetValueImpl sets it (a string for a string target, a number for a number target).
using System.Globalization;

namespace MvvmCross.Binding.Bindings.Target
{
    public abstract class MvxConvertingTargetBinding : MvxTargetBinding
    {
        protected MvxConvertingTargetBinding(object target) : base(target)
        {
        }

        public override void SetValue(object value)
        {
            var target = Target;
            if (target == null)
                return;
            SetValueImpl(target, ConvertTo(value, TargetValueType));
        }

        protected abstract void SetValueImpl(object target, object value);

        internal static object ConvertTo(object value, Type type)
        {
            if (value == null || type == null || type.IsInstanceOfType(value))
                return value;
            var underlying = Nullable.GetUnderlyingType(type) ?? type;
            if (underlying == typeof(string))
                return Convert.ToString(value, CultureInfo.CurrentCulture);
            if (underlying.IsEnum && value is string s)
                return Enum.Parse(underlying, s);
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(underlying))
                return Convert.ChangeType(value, underlying, CultureInfo.CurrentCulture);
            return value;
        }
    }
}
