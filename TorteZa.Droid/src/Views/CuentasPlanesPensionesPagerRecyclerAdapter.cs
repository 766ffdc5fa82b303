/*
 * Fills one card_cuentas_plan_pensiones card per account for a carousel-style RecyclerView. The
 * item count comes from ItemsSource, while OnBindViewHolder reads accounts by position from
 * CuentasCarrusel on the CuentasPensionesViewModel in the binding context. The texts are set
 * directly. Every click handler, including both menu buttons, goes through SetClick, which keeps
 * exactly one handler per view. Rebinding a recycled card therefore replaces the earlier actions
 * instead of adding to them.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using MvvmCross.Binding.Extensions;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using Android.Widget;
using TorteZa.Core.ViewModels;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Droid.Views
{
    public class CuentasPlanesPensionesPagerRecyclerAdapter : MvxRecyclerAdapter
    {
        private Context _context;
        private LayoutInflater inflater;
        /// <summary>
        /// Remembers the handler attached to each view so that it can be detached on the next bind;
        /// the entries stay for the life of the adapter.
        /// </summary>
        private readonly Dictionary<View, EventHandler> _clickHandlers = new Dictionary<View, EventHandler>();

        /// <summary>
        /// Example: the first bind of a link adds handler A; rebinding the view removes A, stores B
        /// and attaches B, so one tap runs only B.
        /// </summary>
        private void SetClick(View view, EventHandler handler)
        {
            if (_clickHandlers.TryGetValue(view, out var previous))
                view.Click -= previous;
            _clickHandlers[view] = handler;
            view.Click += handler;
        }

        public CuentasPlanesPensionesPagerRecyclerAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(bindingContext)
        {
            _context = context;
            inflater = LayoutInflater.From(_context);
        }

        /// <summary>
        /// One shared view type for all positions, so any holder can be reused for any account.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return Resource.Layout.card_cuentas_plan_pensiones;
        }

        /// <summary>
        /// Counts ItemsSource, although the values come from CuentasCarrusel, so both collections
        /// must line up.
        /// </summary>
        public override int ItemCount => ItemsSource.Count();

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var bindingContext = new MvxAndroidBindingContext(parent.Context, this.BindingContext.LayoutInflaterHolder);
            return new MvxRecyclerViewHolder(this.InflateViewForHolder(parent, viewType, bindingContext), bindingContext);
        }

        /// <summary>
        /// Inflates the same card layout for every viewType; RecyclerView does the attaching, so
        /// attachToRoot is false.
        /// </summary>
        protected override View InflateViewForHolder(ViewGroup parent, int viewType, IMvxAndroidBindingContext bindingContext)
        {
            int layoutId = Resource.Layout.card_cuentas_plan_pensiones;
            return inflater.Inflate(layoutId, parent, false);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var lblNombre = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.lblNombre);
            var lblNumero = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.lblNumero);
            var lblPpSaldo = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.lblPpSaldo);
            var ivMenuVisible = holder.ItemView.FindViewById<ImageButton>(Resource.Id.ivMenuVisible);
            var ivMenuOculto = holder.ItemView.FindViewById<ImageButton>(Resource.Id.ivMenuOculto);
            var llMenu = holder.ItemView.FindViewById<LinearLayout>(Resource.Id.llMenu);
            var lblVerDetalle = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.lblVerDetalle);
            var lblMasInformacion = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.lblMasInformacion);

            // Nothing is bound unless the data context is a CuentasPensionesViewModel.
            if (this.BindingContext.DataContext != null && this.BindingContext.DataContext is CuentasPensionesViewModel)
            {
                var viewmodel = (CuentasPensionesViewModel)this.BindingContext.DataContext;
                var cuentaPlanesPensiones = viewmodel.CuentasCarrusel;
                // An empty list leaves the card's previous texts and handlers in place.
                if (cuentaPlanesPensiones.Count() > 0)
                {
                    lblNombre.Text = cuentaPlanesPensiones[position].Nombre;
                    lblNumero.Text = cuentaPlanesPensiones[position].Numero;
                    // A null balance shows as an empty string.
                    lblPpSaldo.Text = cuentaPlanesPensiones[position].Saldo != null ? cuentaPlanesPensiones[position].Saldo.ToString() : "";

                    // Collapses the menu: hides the menu and this button and shows the button that
                    // opens it.
                    SetClick(ivMenuVisible, (sender, e) =>
                    {
                        ivMenuVisible.Visibility = ViewStates.Gone;
                        llMenu.Visibility = ViewStates.Gone;
                        ivMenuOculto.Visibility = ViewStates.Visible;
                    });
                    // Opens the menu, waits three seconds without blocking the UI thread, then
                    // collapses it whatever happened meanwhile.
                    SetClick(ivMenuOculto, async (sender, e) =>
                    {
                        ivMenuVisible.Visibility = ViewStates.Visible;
                        llMenu.Visibility = ViewStates.Visible;
                        ivMenuOculto.Visibility = ViewStates.Gone;

                        await Task.Delay(3000);
                        ivMenuVisible.Visibility = ViewStates.Gone;
                        llMenu.Visibility = ViewStates.Gone;
                        ivMenuOculto.Visibility = ViewStates.Visible;
                    });

                    lblVerDetalle.Text = cuentaPlanesPensiones[position].VerDetalle;
                    SetClick(lblVerDetalle, (sender, e) =>
                    {
                        // Runs the detail command of the account at the captured position, passing
                        // the account itself; the task is not awaited.
                        cuentaPlanesPensiones[position].VerDetalleCuentaPlanPensionesCommand.ExecuteAsync(cuentaPlanesPensiones[position]);
                    });

                    lblMasInformacion.Text = cuentaPlanesPensiones[position].MasInformacion;
                    SetClick(lblMasInformacion, (sender, e) =>
                    {
                        // Runs the account's more-information command in the same way as the
                        // detail link.
                        cuentaPlanesPensiones[position].MasInformacionCuentaPlanPensionesCommand.ExecuteAsync(cuentaPlanesPensiones[position]);
                    });
                }
            }
        }
    }
}
