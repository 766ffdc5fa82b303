/*
 * Fills pager pages for the funds of a FondosInversionViewModel, one item_fondo_inversion_pager
 * view per fund. Holders are created with their own binding context, but OnBindViewHolder sets the
 * texts directly from the view model's Fondos list at the bound position. The info icon's Click
 * handler is tracked per icon view in _infoClickHandlers. On each rebind the earlier handler is
 * removed before the new one is added, so a recycled page runs only the command of the fund it now
 * shows.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Base;
using MvvmCross.Binding.Extensions;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Pager adapter for investment funds on the FondosInversionViewModel screen. Each fund gets
    /// one item_fondo_inversion_pager page.
    /// </summary>
    public class FondosInversionPagerRecyclerAdapter : MvxRecyclerAdapter
    {
        private Context _context;
        LayoutInflater inflater;
        /// <summary>
        /// Keyed by the info image view rather than the holder. Entries are overwritten on rebind
        /// and never removed, so it holds one entry for each page view that has been bound.
        /// </summary>
        private readonly Dictionary<View, EventHandler> _infoClickHandlers = new Dictionary<View, EventHandler>();

        public FondosInversionPagerRecyclerAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(bindingContext)
        {
            this._context = context;
            inflater = LayoutInflater.From(this._context);
        }

        public override int GetItemViewType(int position)
        {
            return Resource.Layout.item_fondo_inversion_pager;
        }

        /// <summary>
        /// Page count follows ItemsSource; with three items the pager binds positions 0 to 2, each
        /// read from Fondos by that same index.
        /// </summary>
        public override int ItemCount => ItemsSource.Count();

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {

            var bindingContext = new MvxAndroidBindingContext(parent.Context, this.BindingContext.LayoutInflaterHolder);
            return new MvxRecyclerViewHolder(this.InflateViewForHolder(parent, viewType, bindingContext), bindingContext);
        }

        protected override View InflateViewForHolder(
                ViewGroup parent, int viewType, IMvxAndroidBindingContext bindingContext)
        {
            // viewType is not consulted, so every page inflates the same layout; it is not
            // attached to parent because RecyclerView attaches it.
            int viewId = Resource.Layout.item_fondo_inversion_pager;
            return this.inflater.Inflate(viewId, parent, false);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var txtAliasPager = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.txtAliasPager);
            var imgInfo = holder.ItemView.FindViewById<CustomImageView>(Resource.Id.imgInfo);
            var txtParticipacionesPager = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.txtParticipacionesPager);
            var txtValoracionPager = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.txtValoracionPager);
            var txtVPPager = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.txtVPPager);
            var imgLeafPager = holder.ItemView.FindViewById<ImageView>(Resource.Id.imgLeafPager);

            // Any data context other than FondosInversionViewModel leaves the page unbound.
            var viewModel = ((IMvxDataConsumer)(this.BindingContext)).DataContext;
            if (viewModel != null && viewModel is FondosInversionViewModel)
            {
                // Values are read by position from Fondos, so that list must stay aligned with
                // ItemsSource.
                var fondo = ((FondosInversionViewModel)((IMvxDataConsumer)(this.BindingContext)).DataContext).Fondos;

                // An empty fund list leaves the page blank.
                if (fondo.Count() > 0)
                {
                    txtAliasPager.Text = (fondo[position]).Nombre;
                    txtParticipacionesPager.Text = fondo[position].SaldoParticipacionesStr;
                    txtValoracionPager.Text = fondo[position].ValorLiquidativoStr;
                    // SaldoPatrimonial goes through plain ToString, unlike the preformatted Str
                    // values above it.
                    txtVPPager.Text = (fondo[position].SaldoPatrimonial).ToString();

                    imgInfo.Visibility = Android.Views.ViewStates.Visible;
                    // The info icon runs the fund's own DatosGeneralesFondoCommand, with that fund
                    // as parameter.
                    if (_infoClickHandlers.TryGetValue(imgInfo, out var previousInfoClickHandler))
                        imgInfo.Click -= previousInfoClickHandler;
                    // The lambda captures this bind's list and position and reads the fund only
                    // when tapped. For example, a page bound to position 1 and later rebound to
                    // position 4 loses the position-1 handler, so a tap runs the command of
                    // Fondos[4].
                    EventHandler infoClickHandler = (sender, e) => fondo[position].DatosGeneralesFondoCommand.ExecuteAsync(fondo[position]);
                    imgInfo.Click += infoClickHandler;
                    // Stored after subscribing so the next bind of this icon can unsubscribe
                    // exactly this delegate instance, since removing a different lambda would
                    // leave the old one attached.
                    _infoClickHandlers[imgInfo] = infoClickHandler;

                    // The leaf is set in both directions, so a reused page never keeps the leaf
                    // from a previous fund.
                    imgLeafPager.Visibility = fondo[position].Sostenible ? ViewStates.Visible : ViewStates.Gone;
                }
            }


        }

    }
}
