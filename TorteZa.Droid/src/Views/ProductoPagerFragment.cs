/*
 * Pages through a list of product view models, one fragment per product, and reports a tap on a
 * page to a handler. The adapter creates each page with NewInstance, which stores the model as
 * JSON in the fragment arguments. OnCreate reads the model back before base.OnCreate, and
 * OnCreateView picks a layout from the kind of product and binds it to that copy. Because
 * GetItemPosition always returns PositionNone, a data-set change rebuilds every page, so a model
 * replaced with UpdateViewModelAtPosition shows once the pager is notified.
 */
using Android.OS;
using Android.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Views.Fragments;
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Widget;
using TorteZa.Core.Models;
using Newtonsoft.Json;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace TorteZa.Droid.Views
{
    public class ProductoPagerFragment : MvxFragment, View.IOnClickListener
    {
        private ProductViewModel mViewModel;
        private IProductoPagerFragmentHandler mHandler;

        private const string VIEWMODEL_KEY = "viewmodel";

        /// <summary>
        /// The view model travels as JSON in the arguments so the fragment can be recreated from
        /// its bundle; the handler is only a field, and a recreated page takes it back from the
        /// parent fragment that hosts the pager.
        /// </summary>
        public static ProductoPagerFragment NewInstance(ProductViewModel vm, IProductoPagerFragmentHandler handler)
        {
            var fragment = new ProductoPagerFragment();
            var bundle = new Bundle();

            if (vm != null)
            {
                var serializedVm = JsonConvert.SerializeObject(vm);
                bundle.PutString(VIEWMODEL_KEY, serializedVm);
            }

            fragment.Arguments = bundle;
            fragment.mHandler = handler;

            return fragment;
        }

        /// <summary>
        /// Picks the page layout. Fund and pension products are checked before Tipo, then each
        /// listed TipoProducto gets its own layout, and a null model, CUENTA and any other kind
        /// share one layout. For example, a TARJETA that is also flagged IsPlanPension gets the
        /// fund-and-pension layout, not the card layout.
        /// </summary>
        private int GetLayoutResourceByProductViewModel(ProductViewModel vm)
        {
            int layoutResource = 0;
            if (vm == null)
            {
                layoutResource = 2131559767;
            }
            else if (vm.IsFondoInversion || vm.IsPlanPension)
            {
                layoutResource = 2131559762;
            }
            else
            {
                switch(vm.Tipo)
                {
                    case TipoProducto.CUENTA:
                        layoutResource = 2131559767;
                        break;
                    case TipoProducto.VALORES:
                        layoutResource = 2131559502;
                        break;
                    case TipoProducto.PRESTAMO:
                        layoutResource = 2131560548;
                        break;
                    case TipoProducto.TARJETA:
                        layoutResource = 2131560481;
                        break;
                    default:
                        layoutResource = 2131559767;
                        break;
                }
            }
            return layoutResource;
        }

        /// <summary>
        /// The view model must be restored before base.OnCreate so the binding context starts with
        /// it. A page recreated from saved state has no handler field; the pager's host is the
        /// parent fragment, which handles its taps.
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState)
        {
            mHandler ??= ParentFragment as IProductoPagerFragmentHandler;

            if (this.Arguments != null)
            {
                // A missing key returns the empty default, so a fragment created with a null model
                // keeps mViewModel null and OnCreateView falls back to the null-model layout.
                var vmSerialized = this.Arguments.GetString(VIEWMODEL_KEY, "");

                if (!string.IsNullOrEmpty(vmSerialized))
                {
                    mViewModel = JsonConvert.DeserializeObject<ProductViewModel>(vmSerialized);

                    this.ViewModel = mViewModel;
                }
            }

            base.OnCreate(savedInstanceState);
        }

        public override global::Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The layout comes from the restored model. The base view is discarded, and the page
            // is inflated with binding and no parent root so the pager can attach it.
            int layout = GetLayoutResourceByProductViewModel(mViewModel);
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(layout, null);
            view.SetOnClickListener(this);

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

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        public void OnClick(View v)
        {
            // The whole page is the click target. The handler receives the copy deserialized from
            // the arguments, not the instance held in the adapter's list.
            mHandler?.OnItemClicked(mViewModel);
        }
    }

    public class ProductoPagerFragmentAdapter : global::AndroidX.Fragment.App.FragmentStatePagerAdapter
    {
        /// <summary>
        /// The caller's list is kept by reference, not copied, so Count and GetItem see later
        /// changes made to that list.
        /// </summary>
        private List<ProductViewModel> mProductosItems;
        private IProductoPagerFragmentHandler mFragmentHandler;

        public ProductoPagerFragmentAdapter(global::AndroidX.Fragment.App.FragmentManager fragmentManager, IProductoPagerFragmentHandler fragmentHandler, List<ProductViewModel> productosItems) : base(fragmentManager) {
            mProductosItems = productosItems;
            mFragmentHandler = fragmentHandler;
        }

        public override int Count
        {
            get
            {
                if (mProductosItems != null) {
                    return mProductosItems.Count;
                }
                return 0;
            }
        }

        public override global::AndroidX.Fragment.App.Fragment GetItem(int position)
        {
            return ProductoPagerFragment.NewInstance(mProductosItems[position], mFragmentHandler);
        }

        /// <summary>
        /// Replaces the model at an index in the shared list. An index out of range, or a null
        /// list, throws an exception that the empty catch drops, leaving the list unchanged. The
        /// new model is shown only after a data-set change is notified.
        /// </summary>
        public void UpdateViewModelAtPosition(int productoIndexSelected, ProductViewModel productViewModel)
        {
            try
            {
                this.mProductosItems[productoIndexSelected] = productViewModel;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Returning PositionNone for every page makes a data-set change destroy all pages and
        /// rebuild them through GetItem, which is how a replaced model reaches its page.
        /// </summary>
        public override int GetItemPosition(Java.Lang.Object objectValue)
        {
            return PositionNone;
        }
    }
}
