/*
 * Fills one card_cuentas_plan_empleo card per account for a carousel-style RecyclerView. The item
 * count comes from ItemsSource, while OnBindViewHolder reads the data by position from
 * CuentasCarrusel on the CuentasPlanPensionesEmpleoViewModel in the adapter's binding context. It
 * sets the text fields directly instead of through bindings. The menu buttons toggle a small menu,
 * and the two links run commands on the bound account. SetClick keeps one handler per link view,
 * so rebinding a recycled card replaces its previous click action.
 */
using System;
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
using System.Runtime.CompilerServices;

namespace TorteZa.Droid.Views
{
    public class CuentasPlanesEmpleoPagerRecyclerAdapter : MvxRecyclerAdapter
    {
        private Context _context;
        private LayoutInflater inflater;
        /// <summary>
        /// Maps each link view to the handler currently attached to it. The keys are held weakly,
        /// so an entry does not keep a discarded view alive.
        /// </summary>
        private readonly ConditionalWeakTable<View, EventHandler> _clickHandlers = new ConditionalWeakTable<View, EventHandler>();

        /// <summary>
        /// Detaches and forgets any earlier handler before adding the new one, so a recycled view
        /// fires only the action for its latest bind.
        /// </summary>
        private void SetClick(View view, EventHandler handler)
        {
            if (_clickHandlers.TryGetValue(view, out var old))
            {
                view.Click -= old;
                _clickHandlers.Remove(view);
            }
            _clickHandlers.Add(view, handler);
            view.Click += handler;
        }

        public CuentasPlanesEmpleoPagerRecyclerAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(bindingContext)
        {
            _context = context;
            inflater = LayoutInflater.From(_context);
        }

        /// <summary>
        /// Every position shares one view type, so all holders are interchangeable when recycled.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return Resource.Layout.card_cuentas_plan_empleo;
        }

        /// <summary>
        /// Counts ItemsSource, while binding reads CuentasCarrusel, so the two collections are
        /// expected to have the same length and order.
        /// </summary>
        public override int ItemCount => ItemsSource.Count();

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Each holder gets its own binding context built on the parent's context and the
            // adapter's inflater holder.
            var bindingContext = new MvxAndroidBindingContext(parent.Context, this.BindingContext.LayoutInflaterHolder);
            return new MvxRecyclerViewHolder(this.InflateViewForHolder(parent, viewType, bindingContext), bindingContext);
        }

        protected override View InflateViewForHolder(ViewGroup parent, int viewType, IMvxAndroidBindingContext bindingContext)
        {
            // The same card layout is inflated whatever viewType is passed; attachToRoot is false
            // because RecyclerView attaches the view itself.
            int layoutId = Resource.Layout.card_cuentas_plan_empleo;
            return inflater.Inflate(layoutId, parent, false);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var lblNombre = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.lblNombre);
            var lblNumero = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.lblNumero);
            var lblPpSaldo = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.lblPpSaldo);
            var lblPeriodicidad = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.lblPeriodicidad);
            var lblAportacionInicial = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.lblAportacionInicial);
            var ivMenuVisible = holder.ItemView.FindViewById<ImageButton>(Resource.Id.ivMenuVisible);
            var ivMenuOculto = holder.ItemView.FindViewById<ImageButton>(Resource.Id.ivMenuOculto);
            var llMenu = holder.ItemView.FindViewById<LinearLayout>(Resource.Id.llMenu);
            var lblVerDetalle = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.lblVerDetalle);
            var lblMasInformacion = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.lblMasInformacion);

            // Binding runs only when the adapter's data context is this view model type; otherwise
            // the card keeps its previous content.
            if (this.BindingContext.DataContext != null && this.BindingContext.DataContext is CuentasPlanPensionesEmpleoViewModel)
            {
                var viewmodel = (CuentasPlanPensionesEmpleoViewModel)this.BindingContext.DataContext;
                var cuentaPlanesEmpleo = viewmodel.CuentasCarrusel;
                // With an empty carousel list nothing is written, so a recycled card would show
                // the old texts.
                if (cuentaPlanesEmpleo.Count() > 0)
                {
                    lblNombre.Text = cuentaPlanesEmpleo[position].Alias;
                    lblNumero.Text = cuentaPlanesEmpleo[position].Numero;
                    // A null balance is shown as an empty label instead of throwing.
                    lblPpSaldo.Text = cuentaPlanesEmpleo[position].Saldo != null ? cuentaPlanesEmpleo[position].Saldo.ToString() : "";
                    lblPeriodicidad.Text = cuentaPlanesEmpleo[position].AportacionMaxText;
                    // AportacionMax is rendered with ToString, so its format follows the current
                    // culture.
                    lblAportacionInicial.Text = cuentaPlanesEmpleo[position].AportacionMax.ToString();

                    // Hides the menu and the visible button and brings back the collapsed button.
                    ivMenuVisible.Click += (sender, e) =>
                    {
                        ivMenuVisible.Visibility = ViewStates.Gone;
                        llMenu.Visibility = ViewStates.Gone;
                        ivMenuOculto.Visibility = ViewStates.Visible;
                    };
                    // Opens the menu for three seconds and then collapses it again; the awaited
                    // delay doesn't block the UI thread.
                    ivMenuOculto.Click += async (sender, e) =>
                    {
                        ivMenuVisible.Visibility = ViewStates.Visible;
                        llMenu.Visibility = ViewStates.Visible;
                        ivMenuOculto.Visibility = ViewStates.Gone;

                        // If the menu is closed during the wait, this still applies the collapsed
                        // state after three seconds.
                        await Task.Delay(3000);
                        ivMenuVisible.Visibility = ViewStates.Gone;
                        llMenu.Visibility = ViewStates.Gone;
                        ivMenuOculto.Visibility = ViewStates.Visible;
                    };

                    lblVerDetalle.Text = cuentaPlanesEmpleo[position].VerDetalle;
                    // Goes through SetClick, so the handler reads the position captured by the
                    // latest bind of this view.
                    SetClick(lblVerDetalle, (sender, e) =>
                    {
                        // Runs the account's detail command with the account itself as the
                        // parameter; the returned task is not awaited.
                        cuentaPlanesEmpleo[position].VerDetalleCuentaPlanPensionesEmpleoCommand.ExecuteAsync(cuentaPlanesEmpleo[position]);
                    });

                    lblMasInformacion.Text = cuentaPlanesEmpleo[position].MasInformacion;
                    SetClick(lblMasInformacion, (sender, e) =>
                    {
                        // Same pattern as the detail link, using the more-information command of
                        // the account at this position.
                        cuentaPlanesEmpleo[position].MasInformacionCuentaPlanPensionesEmpleoCommand.ExecuteAsync(cuentaPlanesEmpleo[position]);
                    });
                }
            }
        }
    }
}
