/*
 * Feeds a FragmentStatePagerAdapter with one fragment per
 * TarjetaSeguroAutoSimulacionListItemViewModel. GetItem hands the item to
 * CoberturaPlaceholderfragment, which makes it the fragment's view model in OnCreate and then
 * inflates a bound coverage layout, or a placeholder layout when no item was given.
 */
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views.Fragments;
using System.Collections.Generic;

namespace TorteZa.Droid.Views.Main.ContratacionesSeguros.Adapters
{
    public class CoberturasPagerAdapter : FragmentStatePagerAdapter
    {
        readonly List<TarjetaSeguroAutoSimulacionListItemViewModel> mCoberturas;
        public CoberturasPagerAdapter(List<TarjetaSeguroAutoSimulacionListItemViewModel> coberturas, FragmentManager fragmentManager)
            : base(fragmentManager)
        {
            // The list is kept by reference, not copied, so changes made to it elsewhere change
            // what the pager sees.
            this.mCoberturas = coberturas;
        }

        /// <summary>
        /// A null list counts as zero pages, so GetItem is never asked for a position.
        /// </summary>
        public override int Count => mCoberturas?.Count ?? 0;


        public override Fragment GetItem(int position)
        {
            // position runs from 0 to Count - 1, so indexing the list directly stays in range
            // while the list is unchanged.
            return CoberturaPlaceholderfragment.NewInstance(mCoberturas[position]);
        }
    }

    public class CoberturaPlaceholderfragment : MvxFragment
    {

        Android.Views.View view;
        private object mCobertura;

        internal static Fragment NewInstance(object cobertura)
        {
            return new CoberturaPlaceholderfragment
            {
                mCobertura = cobertura
            };
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            // Set before base.OnCreate so the view model is already in place when BindingInflate
            // binds the layout; an item of any other type leaves ViewModel unset.
            if (mCobertura is TarjetaSeguroAutoSimulacionListItemViewModel)
                ViewModel = (TarjetaSeguroAutoSimulacionListItemViewModel)mCobertura;

            base.OnCreate(savedInstanceState);
        }

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // The choice rests on null only: any non-null item gets
            // cobertura_contrata_item_fragment.
            if (mCobertura != null)
                view = this.BindingInflate(Resource.Layout.cobertura_contrata_item_fragment, null);
            else
                view = this.BindingInflate(Resource.Layout.producto_publicidad_placeholder_fragment, null);

            return view;
        }
    }
}
