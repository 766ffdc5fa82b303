using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The operations waiting for the user's signature on the multiple signature screen, written from
    /// that screen: one row per operation it hands over, bound to its operation; a tap on a row
    /// selects or deselects the operation through its selection command.
    /// </summary>
    public class MultiFirmaMultiplePantallaPrincipalAdapter : MvxRecyclerAdapter
    {
        public MultiFirmaMultiplePantallaPrincipalAdapter(Context context, IMvxBindingContext bindingContext)
            : base((IMvxAndroidBindingContext)bindingContext)
        {
        }

        public override int GetItemViewType(int position) => Resource.Layout.multifirma_multiple_operacion_item;

        protected override View InflateViewForHolder(ViewGroup parent, int viewType, IMvxAndroidBindingContext bindingContext) =>
            bindingContext.BindingInflate(viewType, parent, false);

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var holder = (MvxRecyclerViewHolder)base.OnCreateViewHolder(parent, viewType);
            holder.Click += (sender, e) =>
            {
                if (holder.DataContext is FirmasPendientesItemViewModel operacion)
                    operacion.SeleccionarOperacionPendienteCommand?.Execute(operacion);
            };
            return holder;
        }
    }
}
