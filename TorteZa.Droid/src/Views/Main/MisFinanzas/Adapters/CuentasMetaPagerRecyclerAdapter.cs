/*
 * Builds ViewPager2 pages for CuentaMetaItemViewModel items, each page a fragment bound to its
 * item, and reports taps back to a shared IProductosPagerHandler. The adapter copies the items and
 * keeps the handler, and CreateFragment gives both to the nested fragment's NewInstance. The
 * fragment installs the item as its ViewModel in OnCreate. OnCreateView then inflates either the
 * account card layout or the empty-card layout. A click on the card's parentView passes the item
 * to the handler. The handler and the item travel only in fields, not in saved state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Gms.Common.Apis;
using Android.Gms.Tasks;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager2.Adapter;
using AndroidX.Fragment.App;
using AndroidX.Lifecycle;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views.Main.HomeResume.Adapters;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views.Fragments;

namespace TorteZa.Droid.Views.Main.MisFinanzas.Adapters
{
    public class CuentasMetaPagerRecyclerAdapter: FragmentStateAdapter
    {
        #region Class fields
        private List<CuentaMetaItemViewModel> mCuentasMeta;
        private IProductosPagerHandler mHandler;
        #endregion

        #region Constructors
        public CuentasMetaPagerRecyclerAdapter(IList<CuentaMetaItemViewModel> cuentasMeta, IProductosPagerHandler handler, FragmentManager fragmentManager, Lifecycle lifecycle) : base(fragmentManager, lifecycle)
        {
            mHandler = handler;
            // cuentasMeta must not be null, because ToList throws on a null source. Individual
            // entries may be null.
            mCuentasMeta = cuentasMeta.ToList();
        }
        #endregion

        public override int ItemCount => mCuentasMeta != null ? mCuentasMeta.Count : 0;

        public override Fragment CreateFragment(int position)
        {
            // Every page receives the same handler instance.
            return ProductoCuentaViewPagerFragment.NewInstance(mCuentasMeta[position], mHandler);
        }

        [MvxFragmentPresentationAttribute(ViewModelType = typeof(CuentaMetaItemViewModel))]
        private class ProductoCuentaViewPagerFragment : MvxFragment
        {
            #region Class fields
            private object mCuentaMeta;
            private IProductosPagerHandler mHandler;
            #endregion

            #region Constructors
            #endregion

            #region Fragment Lifecycle
            const string VIEWMODEL_KEY = "viewmodel";
            internal static Fragment NewInstance(object cuentaMeta, IProductosPagerHandler handler)
            {
                var mgf = new ProductoCuentaViewPagerFragment
                {
                    mHandler = handler,
                    mCuentaMeta = cuentaMeta
                };
                return mgf;
            }

            public override void OnCreate(Bundle savedInstanceState)
            {
                // This is assigned before base.OnCreate, so the item is in place as the ViewModel
                // when the base runs.
                var viewModel = mCuentaMeta as CuentaMetaItemViewModel;
                if (viewModel != null)
                    ViewModel = viewModel;
                base.OnCreate(savedInstanceState);
            }

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                base.OnCreateView(inflater, container, savedInstanceState);

                View view;
                LinearLayout layoutEntero = null;

                // A null entry fails this type test, so it gets the empty-card layout, and no
                // click handler is attached to it.
                if (mCuentaMeta is CuentaMetaItemViewModel)
                {
                    view = this.BindingInflate(Resource.Layout.HomeFavourites_PageView_FavouriteCuenta_Fragment, null);
                    // Only the card layout is looked up for parentView, so only real items become
                    // tappable.
                    layoutEntero = view.FindViewById<LinearLayout>(Resource.Id.parentView);
                }
                else
                {
                    view = this.BindingInflate(Resource.Layout.HomeFavourites_PageView_EmptyTarjeta_Fragment, null);
                }

                if (layoutEntero != null)
                {
                    // Each time the view is created, a layout is freshly inflated and given its
                    // own subscription.
                    layoutEntero.Click += View_Click;
                }

                return view;
            }
            #endregion

            private void View_Click(object sender, EventArgs e)
            {
                // The click reports the item itself, not its position. With no handler, the tap
                // does nothing.
                mHandler?.OnItemClicked(mCuentaMeta);
            }

            protected bool IsTablet()
            {
                // Uses the MAUI device information to tell tablets apart from other device types.
                return Microsoft.Maui.Devices.DeviceInfo.Idiom == Microsoft.Maui.Devices.DeviceIdiom.Tablet;
            }
        }

    }
}
