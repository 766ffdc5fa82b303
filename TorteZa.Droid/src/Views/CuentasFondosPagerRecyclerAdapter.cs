/*
 * Fills the fund-account pager rows from the CuentasFondos list of a FondosViewModel found in the
 * binding context's DataContext. Each row gets alias, number and balance text by position, and its
 * info icon is wired to that account's detail command. Every row uses the single item_fondo_pager
 * layout, which is inflated with the adapter's own inflater. Click handlers are tracked per view
 * holder, so a recycled holder drops its previous handler before it gets a new one.
 */
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Base;
using MvvmCross.Binding.Extensions;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using System.Linq;
using System.Collections.Generic;

namespace TorteZa.Droid.Views
{
    public class CuentasFondosPagerRecyclerAdapter : MvxRecyclerAdapter
    {
        public Context _context;
        LayoutInflater inflater;
        /// <summary>
        /// Maps each view holder to the Click handler last attached to its info icon. Without it,
        /// rebinding a recycled holder would stack handlers and run the command once per stacked
        /// handler on a single tap.
        /// </summary>
        private readonly Dictionary<RecyclerView.ViewHolder, System.EventHandler> infoClickHandlers = new Dictionary<RecyclerView.ViewHolder, System.EventHandler>();

        public CuentasFondosPagerRecyclerAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(bindingContext)
        {
            this._context = context;
            inflater = LayoutInflater.From(this._context);
        }

        public override int GetItemViewType(int position)
        {
            return Resource.Layout.item_fondo_pager;
        }

        /// <summary>
        /// Counts the bound ItemsSource, while OnBindViewHolder indexes CuentasFondos, so both
        /// collections need matching lengths for every position to resolve.
        /// </summary>
        public override int ItemCount => ItemsSource.Count();

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {

            // Each holder gets its own binding context, built from the parent's Context and the
            // adapter's inflater holder.
            var bindingContext = new MvxAndroidBindingContext(parent.Context, this.BindingContext.LayoutInflaterHolder);
            return new MvxRecyclerViewHolder(this.InflateViewForHolder(parent, viewType, bindingContext), bindingContext);
        }

        protected override View InflateViewForHolder(
                ViewGroup parent, int viewType, IMvxAndroidBindingContext bindingContext)
        {
            int viewId = Resource.Layout.item_fondo_pager;
            return this.inflater.Inflate(viewId, parent, false);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var txtAliasPager = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.txtAliasPager);
            var imgInfo = holder.ItemView.FindViewById<CustomImageView>(Resource.Id.imgInfo);
            var txtNumeroPager = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.txtNumeroPager);
            var txtSaldoPager = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.txtSaldoPager);
            var imgVisibleCuenta = holder.ItemView.FindViewById<CustomImageView>(Resource.Id.imgVisibleCuenta);

            var viewModel = ((IMvxDataConsumer)(this.BindingContext)).DataContext;
            if (viewModel != null && viewModel is FondosViewModel)
            {
                var cuentaFondo = ((FondosViewModel)((IMvxDataConsumer)(this.BindingContext)).DataContext).CuentasFondos;

                // When the account list is empty, the row's views keep their inflated state and no
                // click handler is attached.
                if (cuentaFondo.Count() > 0)
                {
                    txtAliasPager.Text = (cuentaFondo[position]).Alias;
                    txtNumeroPager.Text = (cuentaFondo[position]).Numero;
                    txtSaldoPager.Text = cuentaFondo[position].Saldo != null ? cuentaFondo[position].Saldo.ToString() : "";

                    imgVisibleCuenta.Visibility = Android.Views.ViewStates.Gone;
                    imgInfo.Visibility = Android.Views.ViewStates.Visible;
                    if (infoClickHandlers.TryGetValue(holder, out var previousHandler))
                        imgInfo.Click -= previousHandler;
                    // The lambda captures the position from this bind, so a tap runs the command
                    // for the account the row showed when it was last bound.
                    System.EventHandler infoHandler = (sender, e) => cuentaFondo[position].VerDetalleProductoCommand.ExecuteAsync(cuentaFondo[position]);
                    infoClickHandlers[holder] = infoHandler;
                    imgInfo.Click += infoHandler;
                }
            }


        }

    }
}
