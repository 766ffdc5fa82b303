// Part of the MvvmCross Android stand-in: a view's visibility from a bool (Visible, Hidden) or from a
// visibility value of any kind (ViewStates, or an enum named Visible/Hidden/Collapsed).
using Android.Views;

namespace MvvmCross.Platforms.Android.Binding.Target
{
    public class MvxViewVisibilityBinding : MvxAndroidTargetBinding
    {
        public enum Kind { Visible, Hidden, Visibility }

        readonly Kind kind;

        public MvxViewVisibilityBinding(View target, Kind kind) : base(target)
        {
            this.kind = kind;
        }

        public override Type TargetValueType => kind == Kind.Visibility ? typeof(object) : typeof(bool);

        protected override void SetValueImpl(object target, object value)
        {
            var view = (View)target;
            view.Visibility = value switch
            {
                ViewStates states => states,
                bool b => (kind == Kind.Hidden ? !b : b) ? ViewStates.Visible : ViewStates.Gone,
                Enum e => e.ToString() == "Visible" ? ViewStates.Visible : e.ToString() == "Hidden" ? ViewStates.Invisible : ViewStates.Gone,
                null => kind == Kind.Hidden ? ViewStates.Visible : ViewStates.Gone,
                _ => ViewStates.Visible,
            };
        }
    }
}
