/*
 * Picks the row layout for each item of an MvxAdapter list by the type of the item's data context.
 */
using Android.Content;
using Android.Views;    
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    public class MovimientosConsultaTransderenciasAdapter : MvxAdapter
    {
        public MovimientosConsultaTransderenciasAdapter(
            Context context,
            IMvxAndroidBindingContext bindingContext) : base(context, bindingContext)
        {
        }

        /// <summary>
        /// Reports two view types, one for each row layout chosen below.
        /// </summary>
        public override int ViewTypeCount => 2;

        protected override View GetBindableView(View convertView, object dataContext, ViewGroup parent, int templateId)
        {
            // A ConsultaTransferenciasMovimientoViewModel gets the detail layout. Every other item
            // gets item_movimientos_transferencias, whatever templateId was passed in.
            if ( dataContext is ConsultaTransferenciasMovimientoViewModel )
            {
                templateId = Resource.Layout.item_movimientos_transferencias_detail;
            }
            else
            {
                templateId = Resource.Layout.item_movimientos_transferencias;
            }

            return base.GetBindableView(convertView, dataContext, parent, templateId);
        }
    }
}
