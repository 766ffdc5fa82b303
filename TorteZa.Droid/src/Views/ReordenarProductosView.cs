/*
 * Lets the user reorder products within categories. For each category in
 * ReordenarProductosViewModel.Categorias it adds one bound panel to a vertical container. Each
 * panel holds a Telerik list with a reorder behaviour, whose listener passes moves to
 * ViewModel.MoverProducto, and an adapter that receives EditarAliasCommand. The list wiring needs
 * the panel's inner views, so it runs either at once or from ViewAttachedToWindow, depending on
 * whether the panel is already attached. The container is rebuilt on resume and whenever
 * Categorias changes. A view holder class keeps references to a product row's subviews.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Com.Telerik.Widget.List;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views.Main.MisProductos.Listeners;
using Java.Util.Logging;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using System.ComponentModel;
using System.Linq;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true, popBackStack: MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.PopToTop)]
    [Register("torteza.droid.views.ReordenarProductosView")]
    public class ReordenarProductosView : BaseFragment<ReordenarProductosViewModel>
    {
        private LinearLayout productosContainer;
        private View view;

        protected override int FragmentId => 2131560595;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            // Inicializar el contenedor para productos
            productosContainer = view.FindViewById<LinearLayout>(2131363172);
            return view;
        }

        /// <summary>
        /// Adds the panel to the container first and only then checks IsAttachedToWindow. Both
        /// branches end with the same wiring, but the second branch waits for the attach event.
        /// </summary>
        private View SetupCategoriaProducto(CategoriaProductosReordenablesViewModel categoriaProducto)
        {
            var child = new MvvmCross.Platforms.Android.Binding.Views.MvxFrameControl(Resource.Layout.layout_productos_reordenables, Context, null);
            // The category is stored as DataContext so the deferred attach handler can read it
            // back from the view alone.
            child.DataContext = categoriaProducto;

            child.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);

            productosContainer.AddView(child);

            if (child.IsAttachedToWindow)
            {
                // Accede a los componentes del layout una vez que la vista está adjunta.
                child.FindViewById<CustomTextView>(Resource.Id.tvCategoriaNombre).Text = categoriaProducto.Nombre;

                var listView = child.FindViewById<NonScrollableRadListView>(Resource.Id.nonScrollProductos);
                ItemReorderBehavior itemReorderBehavior = new ItemReorderBehavior();
                // The method group is converted to a delegate, so the listener calls the view
                // model's MoverProducto directly. The listener is also given the panel it serves.
                Func<string, int, int, System.Threading.Tasks.Task> moverProductoCommand = ViewModel.MoverProducto;
                var listener = new ProductoItemReorderListener(child, moverProductoCommand);
                itemReorderBehavior.AddListener(listener);
                listView.AddBehavior(itemReorderBehavior);

                // ToList gives the adapter a separate list. Later changes to
                // categoriaProducto.Productos show up only when PopulateProductos rebuilds the
                // panels.
                var adapter = new ProductosReordenablesListViewAdapter(categoriaProducto.Productos.ToList(), ViewModel.EditarAliasCommand);
                listView.SetAdapter(adapter);
            }
            else
            {
                // Si no está adjunto, espera a que lo esté.
                child.ViewAttachedToWindow += ModuleView_ViewAttachedToWindow;
            }

            return child;
        }

        /// <summary>
        /// This handler repeats the wiring from SetupCategoriaProducto for a panel that was not
        /// attached yet. It depends on DataContext holding a
        /// CategoriaProductosReordenablesViewModel.
        /// </summary>
        private void ModuleView_ViewAttachedToWindow(object sender, View.ViewAttachedToWindowEventArgs e)
        {
            // Accede a los componentes del layout una vez que la vista está adjunta.
            var child = (MvvmCross.Platforms.Android.Binding.Views.MvxFrameControl)e.AttachedView;
            // The cast holds only for panels built by SetupCategoriaProducto, which sets this
            // DataContext before it subscribes.
            var context = (CategoriaProductosReordenablesViewModel)child.DataContext;

            child.FindViewById<CustomTextView>(Resource.Id.tvCategoriaNombre).Text = context.Nombre;
            var listView = child.FindViewById<NonScrollableRadListView>(Resource.Id.nonScrollProductos);
            ItemReorderBehavior itemReorderBehavior = new ItemReorderBehavior();
            Func<string, int, int, System.Threading.Tasks.Task> moverProductoCommand = ViewModel.MoverProducto;
            var listener = new ProductoItemReorderListener(child, moverProductoCommand);
            itemReorderBehavior.AddListener(listener);
            listView.AddBehavior(itemReorderBehavior);

            var adapter = new ProductosReordenablesListViewAdapter(context.Productos.ToList(), ViewModel.EditarAliasCommand);
            listView.SetAdapter(adapter);

            // Dejar de escuchar el evento una vez gestionado.
            child.ViewAttachedToWindow -= ModuleView_ViewAttachedToWindow;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Categorias may already be loaded before the fragment resumes, and the subscription
            // below reports only later changes. The list is therefore built here first.
            if (ViewModel.Categorias != null)
            {
                PopulateProductos();
            }

            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        public override void OnPause()
        {
            base.OnPause();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        private void ViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // The property name is matched as a plain string and must equal the view model's
            // property name exactly.
            if (e.PropertyName == "Categorias")
            {
                PopulateProductos();
            }
        }
        private void PopulateProductos()
        {
            // Existing panels are removed first, so repeated resumes or Categorias changes do not
            // stack duplicate categories.
            productosContainer.RemoveAllViews();
            foreach (var productoCategoria in ViewModel.Categorias)
            {
                SetupCategoriaProducto(productoCategoria);
            }
        }
    }

    /// <summary>
    /// Finds the product row's subviews by resource id once per row, so a list adapter can reuse
    /// the references when it rebinds the row.
    /// </summary>
    public class ProductosReordenablesCustomViewHolder : ListViewHolder
    {
        public CustomTextView tvProducto;
        public CustomTextView tvNumero;
        public CustomTextView tvCantidad;
        public ImageView ivEditar;

        public ProductosReordenablesCustomViewHolder(View itemView) : base(itemView)
        {
            tvProducto = itemView.FindViewById<CustomTextView>(2131363605);
            tvNumero = itemView.FindViewById<CustomTextView>(2131363597);
            ivEditar = itemView.FindViewById<ImageView>(2131362747);
        }
    }
}
