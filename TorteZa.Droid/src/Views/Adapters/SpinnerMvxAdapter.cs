/*
 * Feeds an MvvmCross-bound spinner and changes only the drop-down rows. The row at position 0 gets
 * the bold font and every other row gets the regular one. Rows come from the base GetView, so the
 * drop-down uses the same item template as the closed spinner.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

namespace TorteZa.Droid.Views.Adapters
{
    public class SpinnerMvxAdapter : MvxAdapter
    {
        public SpinnerMvxAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(context, bindingContext)
        {
        }
        
        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            var view = base.GetView(position, convertView, parent);

            // The item template must contain tv_spinner_value. The font is set on every call
            // because a recycled row can arrive carrying either font.
            var texto = view.FindViewById<CustomTextView>(Resource.Id.tv_spinner_value);

            if (position == 0)
            {
                var nombreFuenteNormal = "fonts/Talvotix-Bold";
                texto.SetTypeface(Typefaces.Get(Context, nombreFuenteNormal), TypefaceStyle.Bold);
            }
            else
            {
                var nombreFuenteNormal = "fonts/Talvotix-Regular";
                texto.SetTypeface(Typefaces.Get(Context, nombreFuenteNormal), TypefaceStyle.Normal);
            }

            return view;
        }
    }
}
