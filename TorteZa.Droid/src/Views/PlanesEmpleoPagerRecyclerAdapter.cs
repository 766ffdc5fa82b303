/*
 * Fills plan cards for a RecyclerView from PlanesPensionesEmpleo on the
 * PlanesPensionesEmpleoViewModel found in the adapter's binding context, indexed by position. The
 * item count comes from ItemsSource. Name, code and balance are written to the card directly. The
 * forward icon gets a handler that runs the plan's detail command, but the icon is set to Gone on
 * every bind.
 */
using System;
using Android.Content;
using Android.Widget;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using MvvmCross.Binding.Extensions;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using TorteZa.Core.ViewModels;
using System.Linq;
using Android.App;
using static Android.Views.View;

namespace TorteZa.Droid.Views
{
    public class PlanesEmpleoPagerRecyclerAdapter : MvxRecyclerAdapter
    {
        private Context _context;
        private LayoutInflater inflater;

        public PlanesEmpleoPagerRecyclerAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(bindingContext)
        {
            _context = context;
            inflater = LayoutInflater.From(_context);
        }

        public override int GetItemViewType(int position)
        {
            // Reports card_plan_empleo as the single view type, although InflateViewForHolder
            // inflates item_plan_empleo for it.
            return Resource.Layout.card_plan_empleo;
        }

        /// <summary>
        /// Counts ItemsSource, while the values come from PlanesPensionesEmpleo, so both must hold
        /// the same plans in the same order.
        /// </summary>
        public override int ItemCount => ItemsSource.Count();

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Each holder gets a fresh binding context on the parent's context.
            var bindingContext = new MvxAndroidBindingContext(parent.Context, this.BindingContext.LayoutInflaterHolder);
            return new MvxRecyclerViewHolder(this.InflateViewForHolder(parent, viewType, bindingContext), bindingContext);
        }

        protected override View InflateViewForHolder(ViewGroup parent, int viewType, IMvxAndroidBindingContext bindingContext)
        {
            // The viewType argument is not used; every holder uses item_plan_empleo, and
            // RecyclerView attaches it.
            int layoutId = Resource.Layout.item_plan_empleo;
            return inflater.Inflate(layoutId, parent, false);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var lblNombre = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.lblNombre);
            var ivForward = holder.ItemView.FindViewById<CustomImageView>(Resource.Id.ivForward);
            var lblNumero = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.lblNumero);
            var lblPpSaldo = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.lblPpSaldo);

            // Binding happens only for this view model type; otherwise the views keep their
            // current content.
            if (this.BindingContext.DataContext != null && this.BindingContext.DataContext is PlanesPensionesEmpleoViewModel)
            {
                var viewmodel = (PlanesPensionesEmpleoViewModel)this.BindingContext.DataContext;

                var planesEmpleo = viewmodel.PlanesPensionesEmpleo;
                // With no plans, nothing is written to the card.
                if (planesEmpleo.Count() > 0)
                {
                    lblNombre.Text = planesEmpleo[position].Nombre;
                    lblNumero.Text = planesEmpleo[position].CodigoPlan;
                    // Saldo is shown with ToString and no null check, unlike the account adapters.
                    lblPpSaldo.Text = planesEmpleo[position].Saldo.ToString();

                    //FORWARD ICON
                    ivForward.Visibility = ViewStates.Gone;
                    ivForward.Click += (sender, e) =>
                    {
                        // Passes the plan at the captured position to its own detail command
                        // without awaiting it.
                        planesEmpleo[position].VerDetallePlanPensionesEmpleoCommand.ExecuteAsync(planesEmpleo[position]);
                    };
                }
            }
        }
    }
}
