/*
 * Supplies a ViewPager2 with one marketing card per ModuloHomeProductoMarketingViewModel. Each
 * page is a private ProductoPublicidadViewPagerFragment that takes its item as view model in
 * OnCreate, inflates producto_publicidad_tarjeta_cardview with bindings and forwards a tap on the
 * card background to the shared IProductosPagerHandler with the item.
 */
using System.Collections.Generic;
using Android.OS;
using AndroidX.Fragment.App;
using AndroidX.Lifecycle;
using AndroidX.ViewPager2.Adapter;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views.Fragments;
using System.Linq;
using System;
using Android.Views;
using Android.Widget;
using Microsoft.Maui.Devices;

namespace TorteZa.Droid.Views.Main.HomeResume.Adapters
{
    public class ProductosPublicidadPagerRecyclerAdapter : FragmentStateAdapter
    {
        private List<ModuloHomeProductoMarketingViewModel> mProductos;
        private IProductosPagerHandler mHandler;

        public ProductosPublicidadPagerRecyclerAdapter(IEnumerable<ModuloHomeProductoMarketingViewModel> productos, IProductosPagerHandler handler, FragmentManager fragmentManager, Lifecycle lifecycle)
            : base(fragmentManager, lifecycle)
        {
            mHandler = handler;
            // ToList copies the sequence, so pages match the items as they were at construction; a
            // null sequence throws here.
            mProductos = productos.ToList();
        }

        public override int ItemCount
        {
            get
            {
                if (mProductos is null)
                    return 0;

                return mProductos.Count;
            }
        }

        public override Fragment CreateFragment(int position)
        {
            // Every position yields the same fragment type, and each one receives the same
            // handler.
            return ProductoPublicidadViewPagerFragment.NewInstance(mProductos[position], mHandler);
        }

        [MvxFragmentPresentation(ViewModelType = typeof(ModuloHomeProductoMarketingViewModel))]
        private class ProductoPublicidadViewPagerFragment : MvxFragment
        {
            private object mProducto;
            private IProductosPagerHandler mHandler;
            private const string VIEWMODEL_KEY = "viewmodel";
            internal static Fragment NewInstance(object producto, IProductosPagerHandler handler)
            {
                return new ProductoPublicidadViewPagerFragment
                {
                    mHandler = handler,
                    mProducto = producto
                };
            }

            public override void OnCreate(Bundle savedInstanceState)
            {
                // Set before base.OnCreate so the binding done in OnCreateView uses this item;
                // other types leave ViewModel unset.
                if (mProducto is ModuloHomeProductoMarketingViewModel)
                    ViewModel = (ModuloHomeProductoMarketingViewModel)mProducto;

                base.OnCreate(savedInstanceState);
            }

            public override global::Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                base.OnCreateView(inflater, container, savedInstanceState);

                LinearLayout ll_producto_background = null;

                // Unlike the favourite-product cards, the layout here does not depend on the
                // item's type.
                var view = this.BindingInflate(Resource.Layout.producto_publicidad_tarjeta_cardview, null);
                ll_producto_background = view.FindViewById<LinearLayout>(Resource.Id.ll_producto_background);

                // Tap forwarding depends only on the layout containing ll_producto_background.
                if (ll_producto_background != null)
                    ll_producto_background.Click += View_Click;

                return view;
            }

            private void View_Click(object sender, EventArgs e)
            {
                // A null handler makes the tap a no-op.
                mHandler?.OnItemClicked(mProducto);
            }

            protected bool IsTablet() => DeviceInfo.Current.Idiom == DeviceIdiom.Tablet;
        }
    }
}
