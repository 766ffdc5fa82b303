/*
 * Builds the views of a fund orders list: string items get the text layout, and order items get
 * the order layout with a sign icon. The icon's image, tint and background frame depend on the
 * order's operation type. A subscription shows an add icon on the success frame, a reimbursement
 * shows a subtract icon on the error frame, and any other operation shows a combined icon on the
 * warning frame.
 */
using Android.Content;
using Android.Text;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

namespace TorteZa.Droid.Views
{
    public class OrdenesFondosAdapter : MvxAdapter
    {
        public OrdenesFondosAdapter(Context context, IMvxAndroidBindingContext bindingContext)
            : base(context, bindingContext)
        {
        }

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
            // The order layout is inflated and its icon looked up before the item type is checked,
            // so a string item causes a second inflation from the text layout.
            var view = base.GetBindableView(convertView, source, parent, Resource.Layout.item_orden_fondo); 
            var imgIconoSigno = view.FindViewById<CustomImageView>(Resource.Id.imgIconoSigno); 

            if (source is string)
            {
                view = base.GetBindableView(convertView, source, parent, Resource.Layout.tipo_texto);
                return view;
            } else {
                // Any item that is not a string must be an OrdenFondosListItemViewModel, or this
                // cast throws.
                var ordenFondo = (OrdenFondosListItemViewModel)(source);

                if(ordenFondo.IsOperacionSuscripcion()){
                    imgIconoSigno.SetImageResource(Resource.Drawable.add);
                    imgIconoSigno.TintColor = Resource.Color.semaphore_success.ToString();
                    imgIconoSigno.SetBackgroundResource(Resource.Drawable.frame_semaphore_success_mini);
                } else if(ordenFondo.IsOperacionReembolso()){
                    imgIconoSigno.SetImageResource(Resource.Drawable.subtract);
                    imgIconoSigno.TintColor = Resource.Color.semaphore_error.ToString();
                    imgIconoSigno.SetBackgroundResource(Resource.Drawable.frame_semaphore_error_mini);
                } else {
                    imgIconoSigno.SetImageResource(Resource.Drawable.subscription_reimbursement);
                    imgIconoSigno.TintColor = Resource.Color.semaphore_warning.ToString();
                    imgIconoSigno.SetBackgroundResource(Resource.Drawable.frame_semaphore_warning_mini);
                }
                
                return view;
            }
        }
    }
}
