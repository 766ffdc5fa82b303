// Stand-in for Android.Animation.ObjectAnimator (Mono.Android): animates a property of an object,
// set by name (its .NET property of that name) to the last value when it ends.
using Android.Runtime;

namespace Android.Animation
{
	[Register ("android/animation/ObjectAnimator", DoNotGenerateAcw = true)]
	public sealed class ObjectAnimator : ValueAnimator
	{
		object target;
		string propertyName;

		public static ObjectAnimator OfInt (Java.Lang.Object target, string propertyName, params int [] values)
		{
			var animator = new ObjectAnimator { target = target, propertyName = propertyName };
			animator.SetIntValues (values);
			return animator;
		}

		public static ObjectAnimator OfFloat (Java.Lang.Object target, string propertyName, params float [] values)
		{
			var animator = new ObjectAnimator { target = target, propertyName = propertyName };
			animator.SetFloatValues (values);
			return animator;
		}

		internal override void Apply (object value)
		{
			var name = propertyName.Length == 0 ? propertyName : char.ToUpperInvariant (propertyName [0]) + propertyName.Substring (1);
			var property = target?.GetType ().GetProperty (name);
			if (property != null && property.CanWrite && value != null)
				property.SetValue (target, Convert.ChangeType (value, property.PropertyType));
		}
	}
}
