/*
 * Shows the general operability settings screen as a fragment in the main view's content frame.
 * When the view is created it sets up a recycler view with a custom adapter that shares this
 * fragment's binding context. It also binds the view model's list of product types to the
 * ListadoTiposProductos property. That property's setter copies the display names of the product
 * types into the spinner, so the spinner follows whatever list the view model publishes.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(
        typeof(MainViewModel),
        Resource.Id.content_frame,
        true)]
    public class ConfiguracionGeneralGestionOperabilidadView : BaseFragment<ConfiguracionGeneralGestionOperabilidadViewModel>
    {
        private MvxRecyclerView rvResultadoTiposProductos;
        private LinearLayout llResultadosComparacion;
        MvxSpinner spListadoTiposProductos;
        IList<KeyValuePair<int, string>> listadoTiposProductos;

        protected override int FragmentId => Resource.Layout.configuraciongeneralgestionoperabilidadview;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            this.rvResultadoTiposProductos = view.FindViewById<MvxRecyclerView>(Resource.Id.rvResultadoTiposProductos);
            this.llResultadosComparacion = view.FindViewById<LinearLayout>(Resource.Id.llResultadosComparacion);
            this.spListadoTiposProductos = view.FindViewById<MvxSpinner>(Resource.Id.spListadoTiposProductos);

            // The adapter is given the fragment's binding context, so item layouts can bind
            // against the same data context as the fragment.
            var itemsAdapter = new OcultarProductosMvxRecyclerAdapter(this.Context, (IMvxAndroidBindingContext)this.BindingContext);
            this.rvResultadoTiposProductos.Adapter = itemsAdapter;

            var set = this.CreateBindingSet<ConfiguracionGeneralGestionOperabilidadView, ConfiguracionGeneralGestionOperabilidadViewModel>();
            // A one-way binding from the view model into this fragment's property. Each time the
            // view model raises a change, the setter below runs and refreshes the spinner.
            set.Bind(this).For(v => v.ListadoTiposProductos).To(vm => vm.ListadoTiposProductos);
            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public IList<KeyValuePair<int, string>> ListadoTiposProductos
        {
            get
            {
                return listadoTiposProductos;
            }
            set
            {
                // The backing field is updated even when the new list is null or empty, but in
                // that case the spinner keeps whatever items it showed before.
                listadoTiposProductos = value;

                if (listadoTiposProductos != null && listadoTiposProductos.Any())
                {
                    // Only the string values reach the spinner and the integer keys are dropped,
                    // in enumeration order. For example, [(1, "A"), (2, "B")] becomes ["A", "B"],
                    // so the spinner position is the only link back to a key.
                    var listado = new List<string>();
                    foreach (var tipoProducto in listadoTiposProductos)
                    {
                        listado.Add(tipoProducto.Value);
                    }

                    spListadoTiposProductos.ItemsSource = listado;
                }
            }
        }
        public override void SetTitleFromViewModel()
        {
            base.SetTitleFromViewModel();
        }
    }
}
