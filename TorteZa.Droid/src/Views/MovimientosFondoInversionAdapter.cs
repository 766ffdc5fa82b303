/*
 * Chooses the layout for each item in a fund movements list: string items use the plain text
 * template and every other item uses the movement data template. The templateId passed in by the
 * base adapter is ignored.
 */
using Android.Content;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

namespace TorteZa.Droid.Views
{
    public class MovimientosFondoInversionAdapter : MvxAdapter
    {

        public MovimientosFondoInversionAdapter(Context context, IMvxAndroidBindingContext bindingContext)
            : base(context, bindingContext)
        {
        }

        /// <summary>
        /// A single view type is reported for every row, so a recycled convertView may come from
        /// either layout.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return 0;
        }

        public override int ViewTypeCount
        {
            get { return 1; }
        }

        protected override View GetBindableView(View convertView, object source, ViewGroup parent, int templateId)
        {
            if (source is string)
            {
                return base.GetBindableView(convertView, source, parent, Resource.Layout.tipo_texto);
            }
            else
            {
                return base.GetBindableView(convertView, source, parent, Resource.Layout.layout_data_movimiento_fondo);
            }
        }
    }
}
