/*
 * Supplies a ViewPager2 of ModuloHomeProductoFavoritoViewModel items, choosing one of two private
 * fragment types per item. CreateFragment sends ModuloHomeProductoFavoritoCuentaViewModel items to
 * ProductoCuentaViewPagerFragment and every other item to ProductoTarjetaViewPagerFragment; each
 * fragment makes its item the view model, inflates a bound card and forwards a tap on the card
 * background to the shared IProductosPagerHandler with the item. The account fragment can also
 * attach an HTML help balloon to an icon when the item's EsCuentaConTuCasa is true.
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
using MvvmCross;
using MvvmCross.Platforms.Android.Converters;
using MvvmCross.Converters;
using Microsoft.Maui.ApplicationModel;
using Android.Views;
using Microsoft.Maui.Platform;
using MvvmCross;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross;
using MvvmCross.Platforms.Android.Converters;
using MvvmCross;
using MvvmCross;
using MvvmCross.Platforms.Android.Converters;
using MvvmCross.Converters;
using MvvmCross;
using Microsoft.Maui.Devices;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.ViewModels;
using System;
using Android.Content;
using Android.Widget;
using Com.Skydoves.Balloon;
using MvvmCross;
using MvvmCross;
using MvvmCross;
using MvvmCross;
using TorteZa.Core.Helpers;
using MvvmCross;

namespace TorteZa.Droid.Views.Main.HomeResume.Adapters
{
    public class ProductosPagerRecyclerAdapter : FragmentStateAdapter
    {
        private List<ModuloHomeProductoFavoritoViewModel> mProductos;
        /// <summary>
        /// Shared by every fragment this adapter creates; when null, card taps are ignored.
        /// </summary>
        private IProductosPagerHandler mHandler;

        public ProductosPagerRecyclerAdapter(IEnumerable<ModuloHomeProductoFavoritoViewModel> productos, IProductosPagerHandler handler, FragmentManager fragmentManager, Lifecycle lifecycle)
            : base(fragmentManager, lifecycle)
        {
            mHandler = handler;
            // ToList copies the sequence, fixing page count and order at construction; a null
            // productos throws here.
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
            var producto = mProductos[position];

            // Example: items [cuenta, tarjeta, X] give page 0 the account card, page 1 the tarjeta
            // card, and page 2 a tarjeta fragment whose type test fails, so it shows the
            // placeholder layout with no tap handler.
            if (producto is ModuloHomeProductoFavoritoCuentaViewModel)
                return ProductoCuentaViewPagerFragment.NewInstance(producto, mHandler);

            return ProductoTarjetaViewPagerFragment.NewInstance(producto, mHandler);
        }

        [MvxFragmentPresentation(ViewModelType = typeof(ModuloHomeProductoFavoritoCuentaViewModel))]
        private class ProductoCuentaViewPagerFragment : MvxFragment
        {
            private object mProducto;
            private IProductosPagerHandler mHandler;
            private const string VIEWMODEL_KEY = "viewmodel";
            /// <summary>
            /// Built only for items with EsCuentaConTuCasa set and a help icon present; stays null
            /// otherwise, and ImageView_Click then shows nothing.
            /// </summary>
            private Balloon hintCuentaConTuCasa = null;
            private ImageView helpCuentaConTuCasa;

            internal static Fragment NewInstance(object producto, IProductosPagerHandler handler)
            {
                return new ProductoCuentaViewPagerFragment
                {
                    mHandler = handler,
                    mProducto = producto
                };
            }

            public override void OnCreate(Bundle savedInstanceState)
            {
                // Set before base.OnCreate so the bound layout inflated in OnCreateView uses this
                // item as its data context.
                if (mProducto is ModuloHomeProductoFavoritoCuentaViewModel)
                    ViewModel = (ModuloHomeProductoFavoritoCuentaViewModel)mProducto;

                base.OnCreate(savedInstanceState);
            }

            public override global::Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                base.OnCreateView(inflater, container, savedInstanceState);

                global::Android.Views.View view;
                LinearLayout ll_producto_background = null;

                // The builder is prepared for every view, but its balloon is built only in the
                // EsCuentaConTuCasa branch below.
                var balloonBuilder = IberBalloonBuilder.Create(Activity, this);
                balloonBuilder.SetTextIsHtml(true);

                if (mProducto is ModuloHomeProductoFavoritoCuentaViewModel)
                {
                    view = this.BindingInflate(Resource.Layout.producto_cuenta_cardview, null);
                    ll_producto_background = view.FindViewById<LinearLayout>(Resource.Id.ll_producto_background);

                    if (((ModuloHomeProductoFavoritoCuentaViewModel)mProducto).EsCuentaConTuCasa)
                    {
                        helpCuentaConTuCasa = view.FindViewById<ImageView>(Resource.Id.help_cuenta_con_tu_casa);
                        // A layout without the help icon skips the balloon entirely, leaving
                        // hintCuentaConTuCasa null.
                        if (helpCuentaConTuCasa != null)
                        {
							// The localized text holds HTML markup, which the builder renders
							// because SetTextIsHtml(true) was set above.
							var textNotFormatted = ((ModuloHomeProductoFavoritoCuentaViewModel)mProducto).GetLocalizedText("TituloPromoCuentaConTuCasaHTML");
						   
							hintCuentaConTuCasa = balloonBuilder.SetText(textNotFormatted)
                                .Build();

                            helpCuentaConTuCasa.Click += ImageView_Click;
                        }
                    }
                }
                else
                {
                    view = this.BindingInflate(Resource.Layout.producto_publicidad_placeholder_fragment, null);
                }

                // Null when the placeholder layout was used or the card layout lacks the view, so
                // only real cards forward taps.
                if (ll_producto_background != null)
                    ll_producto_background.Click += View_Click;

                return view;
            }

            private void View_Click(object sender, EventArgs e)
            {
                // Passes the item object itself, not the fragment, so the handler can act on the
                // item's type and data.
                mHandler?.OnItemClicked(mProducto);
            }

            private void ImageView_Click(object sender, EventArgs e)
            {
                // ShowAlignBottom places the balloon under the help icon that was tapped.
                hintCuentaConTuCasa?.ShowAlignBottom(helpCuentaConTuCasa);
            }

            /// <summary>
            /// True when MAUI's DeviceInfo reports a tablet idiom.
            /// </summary>
            protected bool IsTablet() => DeviceInfo.Current.Idiom == DeviceIdiom.Tablet;
        }

        [MvxFragmentPresentation(ViewModelType = typeof(ModuloHomeProductoFavoritoTarjetaViewModel))]
        private class ProductoTarjetaViewPagerFragment : MvxFragment
        {
            private object mProducto;
            private IProductosPagerHandler mHandler;
            private const string VIEWMODEL_KEY = "viewmodel";
            internal static Fragment NewInstance(object producto, IProductosPagerHandler handler)
            {
                return new ProductoTarjetaViewPagerFragment
                {
                    mHandler = handler,
                    mProducto = producto
                };
            }

            public override void OnCreate(Bundle savedInstanceState)
            {
                // An item that reached this fragment without being a
                // ModuloHomeProductoFavoritoTarjetaViewModel leaves ViewModel unset and, below,
                // gets the placeholder layout.
                if (mProducto is ModuloHomeProductoFavoritoTarjetaViewModel)
                    ViewModel = (ModuloHomeProductoFavoritoTarjetaViewModel)mProducto;

                base.OnCreate(savedInstanceState);
            }

            public override global::Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                base.OnCreateView(inflater, container, savedInstanceState);

                global::Android.Views.View view;
                LinearLayout ll_producto_background = null;

                if (mProducto is ModuloHomeProductoFavoritoTarjetaViewModel)
                {
                    view = this.BindingInflate(Resource.Layout.producto_tarjeta_cardview, null);
                    ll_producto_background = view.FindViewById<LinearLayout>(Resource.Id.ll_producto_background);
                }
                else
                {
                    view = this.BindingInflate(Resource.Layout.producto_publicidad_placeholder_fragment, null);
                }

                // Same rule as the account card: only the tarjeta layout has a background to tap.
                if (ll_producto_background != null)
                    ll_producto_background.Click += View_Click;

                return view;
            }

            private void View_Click(object sender, EventArgs e)
            {
                mHandler?.OnItemClicked(mProducto);
            }

            protected bool IsTablet() => DeviceInfo.Current.Idiom == DeviceIdiom.Tablet;
        }
    }
}
