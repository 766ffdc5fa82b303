/*
 * Builds the pages of a favourite-products pager. The adapter holds a copied list of product view
 * models and, for each position, creates a fragment chosen by the item's runtime type, handing it
 * the shared click handler. Each fragment keeps its item and handler in plain fields, sets the
 * item as its view model in OnCreate before the base call, and then binds an inflated layout in
 * OnCreateView. Taps on a page go back through the handler's OnItemClicked with the item. The
 * account page can also show a balloon hint from a help icon.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Android.OS;
using AndroidX.Fragment.App;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Skydoves.Balloon;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Services;
using MvvmCross.Commands;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views.Fragments;
using Object = Java.Lang.Object;

namespace TorteZa.Droid.Views.Main.HomeResume.Adapters
{
    /// <summary>
    /// Pager of favourite products. An account view model gets the account page, and every other
    /// type gets the card page.
    /// </summary>
    public class ProductosPagerAdapter : FragmentStatePagerAdapter
    {
        #region Class fields
        private List<ModuloHomeProductoFavoritoViewModel> mProductos;
        /// <summary>
        /// May be null, and then taps reach no handler because every call goes through a
        /// null-conditional.
        /// </summary>
        private IProductosPagerHandler mHandler;
        #endregion

        #region Constructors
        public ProductosPagerAdapter(IEnumerable<ModuloHomeProductoFavoritoViewModel> productos, FragmentManager fragmentManager, IProductosPagerHandler handler) : base(fragmentManager)
        {
            mHandler = handler;
            // A null sequence throws here, and the list is copied.
            mProductos = productos.ToList();
        }
        #endregion

        public override int Count => mProductos != null ? mProductos.Count : 0;

        public override Fragment GetItem(int position)
        {
            // The pager asks only for positions 0 to Count - 1, so indexing stays in range while
            // the list is unchanged.
            var producto = mProductos[position];

            // The runtime type decides the page. For example, an account view model at position 0
            // gets the account fragment. Any other item, a card or not, gets the card fragment,
            // which falls back to the empty card layout when the item is not a card view model.
            if (producto is ModuloHomeProductoFavoritoCuentaViewModel)
                return ProductoCuentaViewPagerFragment.NewInstance(producto, mHandler);
            else
                return ProductoTarjetaViewPagerFragment.NewInstance(producto, mHandler);
        }

        [MvxFragmentPresentationAttribute(ViewModelType = typeof(ModuloHomeProductoFavoritoCuentaViewModel))]
        private class ProductoCuentaViewPagerFragment : MvxFragment
        {
            #region Class fields
            private object mProducto;
            private IProductosPagerHandler mHandler;
            #endregion

            #region Constructors
            #endregion

            #region Fragment Lifecycle
            const string VIEWMODEL_KEY = "viewmodel";
            /// <summary>
            /// The item and handler are set as fields, not as arguments. A fragment that the system
            /// recreates through its default constructor has neither of them, so it shows the empty
            /// layout and passes no taps on.
            /// </summary>
            internal static Fragment NewInstance(object producto, IProductosPagerHandler handler)
            {
                var mgf = new ProductoCuentaViewPagerFragment
                {
                    mHandler = handler,
                    mProducto = producto
                };
                return mgf;
            }

            public override void OnCreate(Bundle savedInstanceState)
            {
                // The as-cast gives null for any other type, and then ViewModel is left as it is
                // before base.OnCreate.
                var viewModel = mProducto as ModuloHomeProductoFavoritoCuentaViewModel;
                if (viewModel != null)
                    ViewModel = viewModel;
                base.OnCreate(savedInstanceState);
            }

            /// <summary>
            /// Kept as fields so that ImageView_Click can show the balloon anchored to the icon.
            /// Both stay null until OnCreateView finds a promotion account with the icon.
            /// </summary>
            Com.Skydoves.Balloon.Balloon hintCuentaConTuCasa;
            Android.Widget.ImageView helpCuentaConTuCasa;

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                base.OnCreateView(inflater, container, savedInstanceState);

                View view;
                LinearLayout layoutEntero = null;
                // A balloon builder is made for every view, even when no hint is shown. The text
                // is treated as HTML.
                Balloon.Builder builderBallon = IberBalloonBuilder.Create(this.Activity, this);
                builderBallon.SetTextIsHtml(true);

                // After recreation mProducto is null, so this branch is skipped and layoutEntero
                // stays null, leaving the page with no click.
                if (mProducto is ModuloHomeProductoFavoritoCuentaViewModel)
                {
                    view = this.BindingInflate(Resource.Layout.HomeFavourites_PageView_FavouriteProductoCuenta_Fragment, null);
                    layoutEntero = view.FindViewById<LinearLayout>(Resource.Id.parentView);

                    // Only accounts flagged with the promotion get the help icon balloon, and only
                    // when the layout contains that icon.
                    if (((ModuloHomeProductoFavoritoCuentaViewModel)mProducto).EsCuentaConTuCasa)
                    {
                        helpCuentaConTuCasa = view.FindViewById<Android.Widget.ImageView>(Resource.Id.helpCuentaConTuCasa);
                        if (helpCuentaConTuCasa != null)
                        {
                            // The balloon is built once per view creation, with the promotion
                            // description as its HTML text.
                            hintCuentaConTuCasa = builderBallon.SetText(((ModuloHomeProductoFavoritoCuentaViewModel)mProducto).PromoCuentaConTuCasaDesc).Build();

                            // Each OnCreateView inflates a new icon, so this subscription is tied
                            // to the freshly inflated view.
                            helpCuentaConTuCasa.Click += ImageView_Click;
                        }
                    }
                }
                else
                {
                    view = this.BindingInflate(Resource.Layout.HomeFavourites_PageView_EmptyTarjeta_Fragment, null);
                }

                if (layoutEntero != null)
                {
                    // Only the parentView layout takes the tap. If the layout has no such view,
                    // the page does not react to taps.
                    layoutEntero.Click += View_Click;
                }
                
                return view;
            }
            #endregion

            private void View_Click(object sender, EventArgs e)
            {
                // Passes the stored item as is, so the handler gets the same object that was given
                // to NewInstance.
                mHandler?.OnItemClicked(mProducto);
            }
            private void ImageView_Click(object sender, EventArgs e)
            {
                // The balloon is null when no promotion was set up, so the tap then does nothing.
                hintCuentaConTuCasa?.ShowAlignBottom(helpCuentaConTuCasa);
            }
            protected bool IsTablet()
            {
                // True when MAUI reports the device idiom as a tablet.
                return Microsoft.Maui.Devices.DeviceInfo.Idiom == Microsoft.Maui.Devices.DeviceIdiom.Tablet;
            }
        }

        [MvxFragmentPresentationAttribute(ViewModelType = typeof(ModuloHomeProductoFavoritoTarjetaViewModel))]
        private class ProductoTarjetaViewPagerFragment : MvxFragment
        {
            #region Class fields
            private object mProducto;
            private IProductosPagerHandler mHandler;
            #endregion

            #region Constructors
            #endregion

            #region Fragment Lifecycle
            const string VIEWMODEL_KEY = "viewmodel";
            internal static Fragment NewInstance(object producto, IProductosPagerHandler handler)
            {
                var mgf = new ProductoTarjetaViewPagerFragment
                {
                    mHandler = handler,
                    mProducto = producto
                };
                return mgf;
            }

            public override void OnCreate(Bundle savedInstanceState)
            {
                // Only a card view model is set as ViewModel. Other items leave it untouched
                // before the base call.
                var viewModel = mProducto as ModuloHomeProductoFavoritoTarjetaViewModel;
                if (viewModel != null)
                    ViewModel = viewModel;
                base.OnCreate(savedInstanceState);
            }

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                base.OnCreateView(inflater, container, savedInstanceState);

                View view;
                // The same type test decides the layout, so a non-card item bound to this fragment
                // shows the empty card layout instead of the card bindings.
                if (mProducto is ModuloHomeProductoFavoritoTarjetaViewModel)
                {
                    view = this.BindingInflate(Resource.Layout.HomeFavourites_PageView_FavouriteProductoTarjeta_Fragment, null);
                }
                else
                {
                    view = this.BindingInflate(Resource.Layout.HomeFavourites_PageView_EmptyTarjeta_Fragment, null);
                }

               
                // Unlike the account page, the whole root view takes the click, including the
                // empty layout.
                view.Click += View_Click;
                return view;
            }
            #endregion

            private void View_Click(object sender, EventArgs e)
            {
                // The item is passed even when it is not a card view model, so the handler must
                // accept any object.
                mHandler?.OnItemClicked(mProducto);
            }

            protected bool IsTablet()
            {
                return Microsoft.Maui.Devices.DeviceInfo.Idiom == Microsoft.Maui.Devices.DeviceIdiom.Tablet;
            }
        }

        

    }
}
