/*
 * Presents a fragment that lists product types in a recycler view and a spinner, both fed from the
 * view model. The recycler view gets a dedicated adapter built on the fragment's binding context.
 * A binding pushes the view model's key/value list into a view property, whose setter hands only
 * the text values to the spinner. The lifecycle and title overrides just defer to the base class.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using Xamarin.Cjrvdev.Skydoves.Balloon;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ConfiguracionGeneralOcultarProductosView")]
    public class ConfiguracionGeneralOcultarProductosView : BaseFragment<ConfiguracionGeneralOcultarProductosViewModel>
    {
        private MvxRecyclerView rvResultadoTiposProductos;
        private LinearLayout llResultadosComparacion;
        private MvxSpinner spListadoTiposProductos;
        private IList<KeyValuePair<int, string>> listadoTiposProductos;

        protected override int FragmentId => Resource.Layout.fragment_configuracion_general_ocultar_productos;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);
            rvResultadoTiposProductos = view.FindViewById<MvxRecyclerView>(Resource.Id.rvResultadoTiposProductos);
            llResultadosComparacion = view.FindViewById<LinearLayout>(Resource.Id.llResultadosComparacion);
            spListadoTiposProductos = view.FindViewById<MvxSpinner>(Resource.Id.spListadoTiposProductos);
            // The adapter is built on this fragment's binding context, so its item bindings
            // resolve against the same view model.
            OcultarProductosMvxRecyclerAdapter adapter = new OcultarProductosMvxRecyclerAdapter(Context, (IMvxAndroidBindingContext)BindingContext);
            rvResultadoTiposProductos.Adapter = adapter;

            MvxFluentBindingDescriptionSet<ConfiguracionGeneralOcultarProductosView, ConfiguracionGeneralOcultarProductosViewModel> bindingSet = this.CreateBindingSet<ConfiguracionGeneralOcultarProductosView, ConfiguracionGeneralOcultarProductosViewModel>();
            // This binding delivers each new list from the view model to the setter of
            // ListadoTiposProductos below.
            bindingSet.Bind(this).For(v => v.ListadoTiposProductos).To(vm => vm.ListadoTiposProductos);
            bindingSet.Apply();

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
        /// <summary>
        /// The setter keeps the full key/value pairs but gives the spinner only the values, in the
        /// same order, so spinner position i matches pair i. For example, [(1,"A"),(2,"B")] yields
        /// the items ["A","B"]. A null or empty list is stored, but the spinner keeps whatever
        /// items it already had.
        /// </summary>
        public IList<KeyValuePair<int, string>> ListadoTiposProductos
        {
            get => listadoTiposProductos;
            set
            {
                listadoTiposProductos = value;
                if (listadoTiposProductos != null && listadoTiposProductos.Any())
                {
                    List<string> items = new List<string>();
                    foreach (var item in listadoTiposProductos)
                    {
                        items.Add(item.Value);
                    }
                    spListadoTiposProductos.ItemsSource = items;
                }
            }
        }

        /// <summary>
        /// Simply defers to the base implementation, so the title still comes from the view model.
        /// </summary>
        public override void SetTitleFromViewModel()
        {
            base.SetTitleFromViewModel();
        }
    }
}
