/*
 * Fills card_plan_pensiones cards for a RecyclerView from PlanesPensiones on the
 * PlanesPensionesViewModel in the adapter's binding context, indexed by position. The item count
 * comes from ItemsSource. Each bind writes name and balance and sets a ForwardClickListener on the
 * forward icon. That listener runs the plan's detail command.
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
    public class PlanesPensionesPagerRecyclerAdapter : MvxRecyclerAdapter
    {
        private Context _context;
        private LayoutInflater inflater;

        public PlanesPensionesPagerRecyclerAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(bindingContext)
        {
            _context = context;
            inflater = LayoutInflater.From(_context);
        }

        public override int GetItemViewType(int position)
        {
            // One view type for all positions, matching the single layout that
            // InflateViewForHolder inflates.
            return Resource.Layout.card_plan_pensiones;
        }

        /// <summary>
        /// Counts ItemsSource, while the values come from PlanesPensiones, so both must stay
        /// aligned.
        /// </summary>
        public override int ItemCount => ItemsSource.Count();

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Each holder gets its own binding context on the parent's context.
            var bindingContext = new MvxAndroidBindingContext(parent.Context, this.BindingContext.LayoutInflaterHolder);
            return new MvxRecyclerViewHolder(this.InflateViewForHolder(parent, viewType, bindingContext), bindingContext);
        }

        protected override View InflateViewForHolder(ViewGroup parent, int viewType, IMvxAndroidBindingContext bindingContext)
        {
            int layoutId = Resource.Layout.card_plan_pensiones;
            return inflater.Inflate(layoutId, parent, false);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // These views are looked up by fixed numeric ids rather than Resource.Id names.
            var lblNombre = holder.ItemView.FindViewById<CustomTextView>(2131363710);
            var lblPpSaldo = holder.ItemView.FindViewById<CustomTextView>(2131363717);
            var ivForward = holder.ItemView.FindViewById<CustomImageView>(2131363707);

            // Nothing is bound unless the data context is a PlanesPensionesViewModel.
            if (this.BindingContext.DataContext != null && this.BindingContext.DataContext is PlanesPensionesViewModel)
            {
                var viewmodel = (PlanesPensionesViewModel)this.BindingContext.DataContext;

                var planesPensiones = viewmodel.PlanesPensiones;
                // With an empty list, the card keeps its earlier content and listener.
                if (planesPensiones.Count() > 0)
                {
                    lblNombre.Text = planesPensiones[position].Nombre;
                    lblPpSaldo.Text = planesPensiones[position].Saldo.ToString();

                    //FORWARD ICON
                    ivForward.SetOnClickListener(new ForwardClickListener(() =>
                    {
                        // Runs the detail command of the plan at the captured position, with the
                        // plan as its parameter, without awaiting it.
                        planesPensiones[position].VerDetallePlanPensionesCommand.ExecuteAsync(planesPensiones[position]);
                    }));
                }
            }
        }

        /// <summary>
        /// Wraps a .NET Action as an Android click listener; it derives from Java.Lang.Object
        /// because Java interfaces can only be implemented on such objects.
        /// </summary>
        private class ForwardClickListener : Java.Lang.Object, IOnClickListener
        {
            private readonly Action _action;

            public ForwardClickListener(Action action)
            {
                _action = action;
            }

            public void OnClick(View v)
            {
                // Ignores the clicked view and just calls the stored action.
                _action();
            }
        }
    }
}
