/*
 * ViewPager2 adapter that gives each SeguroListItemViewModel its own page, together with the page
 * fragment it creates. The adapter copies the incoming items into a list when it is constructed.
 * CreateFragment passes the item at the requested position, plus the shared handler, to
 * SeguroPlaceholderfragment.NewInstance. The page fragment adopts the item as its MvvmCross view
 * model in OnCreate. It then inflates a card whose icon comes from a converter keyed on TipoSeguro
 * and forwards taps on the card's container to the handler.
 */
using AndroidX.Fragment.App;
using AndroidX.Lifecycle;
using AndroidX.ViewPager2.Adapter;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views.Base;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace TorteZa.Droid.Views.Main.Seguros.Adapters
{
    public class SegurosPagerAdapter : FragmentStateAdapter
    {
        private List<SeguroListItemViewModel> mSeguros;
        private ISegurosPagerHandler mHandler;
        private SeguroListItemViewModel item;

        public SegurosPagerAdapter(IEnumerable<SeguroListItemViewModel> seguros, FragmentManager fragmentManager, ISegurosPagerHandler handler, Lifecycle lifecycle) : base(fragmentManager, lifecycle)
        {
            mHandler = handler;
            // ToList takes a snapshot, so ItemCount and CreateFragment do not see later changes to
            // the source sequence. A null seguros makes ToList throw ArgumentNullException.
            mSeguros = seguros.ToList();
        }
        public override int ItemCount => mSeguros == null ? 0 : mSeguros.Count;

        public override AndroidX.Fragment.App.Fragment CreateFragment(int position)
        {
            // ViewPager2 asks only for positions from 0 to ItemCount-1, so indexing the list
            // directly stays in range.
            return SeguroPlaceholderfragment.NewInstance(mSeguros[position],mHandler);
        }
    }

    [MvxFragmentPresentation(ViewModelType = typeof(SeguroListItemViewModel))]
    public class SeguroPlaceholderfragment : MvxFragment
    {
        private object mSeguro;
        private ISegurosPagerHandler mHandler;
        private const string VIEWMODEL_KEY = "viewmodel";

        /// <summary>
        /// The item and handler are stored straight into fields of the new instance; nothing is
        /// written to the fragment's arguments bundle.
        /// </summary>
        internal static AndroidX.Fragment.App.Fragment NewInstance(object seguro, ISegurosPagerHandler handler)
        {
            var fragment = new SeguroPlaceholderfragment
            {
                mHandler = handler,
                mSeguro = seguro
            };
            return fragment;
        }

        public override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            // Assigned before base.OnCreate so the view model is already set when the base call
            // runs. If mSeguro is not a SeguroListItemViewModel, ViewModel is left untouched.
            if(mSeguro is SeguroListItemViewModel itemViewModel)
                ViewModel = itemViewModel;
            base.OnCreate(savedInstanceState);
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            Android.Views.View view;

            CustomImageView image = null;

            Android.Widget.LinearLayout contenedor = null;

            if (mSeguro is SeguroListItemViewModel seguro)
            {
                view = this.BindingInflate(Resource.Layout.CellViewSeguro, null);
                image = view.FindViewById<CustomImageView>(Resource.Id.ImageView);
                contenedor = view.FindViewById<Android.Widget.LinearLayout>(Resource.Id.container);

                var converter = new Converters.SeguroDrawableConverter();
                // The converter gets the enum's string form and must return a boxed int drawable
                // id; any other return type makes this cast throw.
                var drawable = (int)converter.Convert(seguro.TipoSeguro.ToString(), typeof(int), null, CultureInfo.CurrentCulture);
                image.SetImageResource(drawable);
            }
            else
            {
                // Fallback layout for items that are not SeguroListItemViewModel. Here contenedor
                // stays null, so this page gets no tap handling.
                view = this.BindingInflate(Resource.Layout.SeguroFragmentView, null);
            }

            if (contenedor != null)
            {
                contenedor.Click += View_Click;
            }

            return view;
        }

        private void View_Click(object sender, EventArgs e)
        {
            // With a null handler the tap is ignored. Otherwise the handler receives the stored
            // item object as given to NewInstance.
            mHandler?.OnItemClicked(mSeguro);
        }
    }
}
