/*
 * Lists workshop search results in a RecyclerView with one row layout, filling each row by hand.
 * The row count comes from ItemsSource, but the row text is read by position from the Markers list
 * of the CuadroTalleresResultadoViewModel that serves as the data context. Each bind sets the
 * name, address and CP/province labels. It also wires the row's detail button to that marker's
 * VerDetalleMarkerCommand. A dictionary keeps the last handler for each button so a recycled row
 * swaps its handler instead of adding another.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels.Seguros.Servicios.Auto.Parcial;
using MvvmCross.Binding.Extensions;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorteZa.Droid.Views
{
    public class CuadroTalleresResultadoPagerRecyclerAdapter : MvxRecyclerAdapter
    {
        private Context _context;
        private LayoutInflater inflater;
        /// <summary>
        /// Maps each row's detail button to its current click handler; the entry is replaced on
        /// every bind of that button.
        /// </summary>
        private readonly Dictionary<View, EventHandler> _detalleHandlers = new Dictionary<View, EventHandler>();

        public CuadroTalleresResultadoPagerRecyclerAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(bindingContext)
        {
            this._context = context;
            this.inflater = LayoutInflater.From(_context);
        }
        /// <summary>
        /// All rows share one view type, given by the row layout id.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return Resource.Layout.cuadro_talleres_resultado_listitem;
        }

        /// <summary>
        /// LINQ Count walks ItemsSource when it is not a collection.
        /// </summary>
        public override int ItemCount => ItemsSource.Count();

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Each holder gets its own binding context, built from the adapter's layout inflater
            // holder.
            var bindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);
            var view = InflateViewForHolder(parent, viewType, bindingContext);
            return new MvxRecyclerViewHolder(view, bindingContext);
        }

        /// <summary>
        /// Ignores viewType and the binding context and always inflates the one row layout;
        /// attachToRoot is false because RecyclerView attaches rows itself.
        /// </summary>
        protected override View InflateViewForHolder(ViewGroup parent, int viewType, IMvxAndroidBindingContext bindingContext)
        {
            int resId = Resource.Layout.cuadro_talleres_resultado_listitem;
           
            return inflater.Inflate(resId, parent, false);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            LinearLayout btnVerDetalle = holder.ItemView.FindViewById<LinearLayout>(Resource.Id.btnVerDetalle);
            // Unhooks the handler from the row's previous bind before a new one may be added.
            if (_detalleHandlers.TryGetValue(btnVerDetalle, out EventHandler oldHandler))
            {
                btnVerDetalle.Click -= oldHandler;
                _detalleHandlers.Remove(btnVerDetalle);
            }
            CustomTextView lblNombre = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.lblNombre);
            CustomTextView lblDireccion = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.lblDireccion);

            IList<CuadroTalleresMapaMarkerViewModel> markers;
            CustomTextView lblCp = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.lblCp);
            
            // Labels are filled only when the data context is the results view model; otherwise
            // the row keeps whatever it showed before.
            if(BindingContext.DataContext != null && BindingContext.DataContext is CuadroTalleresResultadoViewModel)
            {
                markers = (BindingContext.DataContext as CuadroTalleresResultadoViewModel).Markers;

                // With an empty Markers list the labels stay as they were and the button gets no
                // handler.
                if (markers.Count() > 0)
                {
                    lblNombre.Text = markers[position].Titulo;
                    lblDireccion.Text = markers[position].Descripcion;
                    lblCp.Text = markers[position].CPProvincia;

                    // The click handler is added on every bind. A recycled holder's earlier
                    // handler is removed first, so one click runs one command.
                    EventHandler handler = (sender, e) =>
                    {
                        // Runs the marker's own command, passing that same marker as the
                        // parameter.
                        markers[position].VerDetalleMarkerCommand.ExecuteAsync(markers[position]);
                    };
                    // The handler is stored so the next bind of this button can remove it.
                    _detalleHandlers[btnVerDetalle] = handler;
                    btnVerDetalle.Click += handler;
                }
            }            
        }
    }
}
