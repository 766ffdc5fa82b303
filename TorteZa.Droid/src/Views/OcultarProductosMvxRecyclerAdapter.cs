/*
 * RecyclerView adapter for grouped product lists. The data context of the binding context decides
 * which view model supplies the rows, and each row then gets a title plus a nested MvxRecyclerView
 * of that group's products with a checkbox item template. Two view-model types are handled, and
 * they differ only in which item template the nested list uses.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels.PerfilUsuario.Parcial;
using TorteZa.Droid.CustomViews;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Exceptions;

namespace TorteZa.Droid.Views
{
    public class OcultarProductosMvxRecyclerAdapter : MvxRecyclerAdapter
    {
        /// <summary>
        /// Stored from the constructor; nothing else in this adapter reads it.
        /// </summary>
        public Context _context;
        

        public OcultarProductosMvxRecyclerAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(bindingContext)
        {
            _context = context;
        }
        
        /// <summary>
        /// Holder creation is left to the base adapter.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemBinding = parent.FindViewById<MvxRecyclerView>(Resource.Id.tag_recycler);
               return base.OnCreateViewHolder(parent, viewType);
        }
        
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Both views are looked up in the row's item view, so the layout must contain these
            // ids.
            MvxRecyclerView rvDetalles = holder.ItemView.FindViewById<MvxRecyclerView>(Resource.Id.Item_subcategoria_productos_ocultar);

            CustomTextView tvEtiqueta = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.item_listado_preguntas_textview);
            
    
            
            // The title and nested list come from the group at the same position in
            // ListadoProductos. Example: position 2 sets the label to ListadoProductos[2].Titulo
            // and fills the inner list from ListadoProductos[2].Productos. If the data context is
            // neither view model type, the row's views are left as they are.
            if (BindingContext.DataContext is ConfiguracionGeneralOcultarProductosViewModel cofiguracionViewModel) 
            {
                List<OcultarProductoItemViewModel> item = cofiguracionViewModel.ListadoProductos;
                ObservableCollection<Productos> detalle = item[position].Productos;
                tvEtiqueta.Text = item[position].Titulo;
                
                SetUpBindableDetalles(detalle, rvDetalles);
            }
            else if (BindingContext.DataContext is ConfiguracionGeneralGestionOperabilidadViewModel gestionOperabilidadViewModel)
            {
                List<OcultarProductoItemViewModel> item = gestionOperabilidadViewModel.ListadoProductos;
                ObservableCollection<Productos> detalle = item[position].Productos;
                tvEtiqueta.Text = item[position].Titulo;
                
                SetUpBindableDetallesOperabilidad(detalle, rvDetalles);
            }
        }
        /// <summary>
        /// Sets the item template before the items source, so the nested list builds its rows with
        /// the CheckBoxOcultarProducto layout.
        /// </summary>
        protected void SetUpBindableDetalles(ObservableCollection<Productos> detalles, MvxRecyclerView rvDetalles)
        {
            // A null group is replaced by an empty collection, so the nested list shows no rows.
            if (detalles == null)
            {
                detalles = new ObservableCollection<Productos>();
            }
            rvDetalles.ItemTemplateId = Resource.Layout.CheckBoxOcultarProducto;
            rvDetalles.ItemsSource = detalles;
        }
        
        /// <summary>
        /// Same as SetUpBindableDetalles, with the CheckBoxOcultarProductoOperabilidad template; a
        /// null list again becomes an empty collection.
        /// </summary>
        protected void SetUpBindableDetallesOperabilidad(ObservableCollection<Productos> detalles, MvxRecyclerView rvDetalles)
        {
            if (detalles == null)
            {
                detalles = new ObservableCollection<Productos>();
            }
            rvDetalles.ItemTemplateId = Resource.Layout.CheckBoxOcultarProductoOperabilidad;
            rvDetalles.ItemsSource = detalles;
        }

    }
}
