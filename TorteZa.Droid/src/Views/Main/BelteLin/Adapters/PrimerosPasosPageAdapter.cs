/*
 * Turns a list of first-steps slide view models into pager pages, with one fragment for each
 * slide. The adapter copies the items once, when it is built. GetItem hands each item to
 * PasoPlaceholderfragment.NewInstance, which keeps it in a field. OnCreate then installs the item
 * as the fragment's ViewModel, and OnCreateView binds a layout against it. A slide that is null
 * gets the empty-card layout instead.
 */
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views.Fragments;

namespace TorteZa.Droid.Views.Main.BelteLin.Adapters
{
    public class PrimerosPasosPageAdapter : FragmentStatePagerAdapter
    {
        #region Class fields
        private readonly List<BeltelinPrimerosPasosSlideItemViewModel> mPasos;
        #endregion

        #region Constructors
        public PrimerosPasosPageAdapter(IEnumerable<BeltelinPrimerosPasosSlideItemViewModel> pasos, FragmentManager fragmentManager) : base(fragmentManager)
        {
            // A null sequence is kept as null, not turned into an empty list. Count then reports
            // 0, so the pager never asks GetItem for a page.
            mPasos = pasos != null ? pasos.ToList() : null;
        }
        #endregion

        #region Overrides
        public override int Count => mPasos?.Count ?? 0;

        public override Fragment GetItem(int position)
        {
            // position is expected to be in 0..Count-1, and the list is indexed directly with it.
            return PasoPlaceholderfragment.NewInstance(mPasos[position]);
        }
        #endregion

        #region Additional methods


        #endregion
    }

    public class PasoPlaceholderfragment : MvxFragment
    {
        #region Class fields
        View view;
        private object mPaso;
        
        #endregion
        #region Constructors

        #endregion
        // Instances a new fragment with the value sent
        internal static Fragment NewInstance(object paso)
        {
            var mgf = new PasoPlaceholderfragment() { mPaso = paso };

            return mgf;
        }
        public override void OnCreate(Bundle savedInstanceState)
        {
            // This is set before base.OnCreate, so the view model is already in place when the
            // MvvmCross base runs. A null item, or one of another type, leaves ViewModel
            // unassigned here.
            var viewModel = mPaso as BeltelinPrimerosPasosSlideItemViewModel;
            if (viewModel != null)
                ViewModel = viewModel;
            base.OnCreate(savedInstanceState);
        }
        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // mPaso lives only in a field, so a fragment that was not built through NewInstance
            // sees null here and shows the empty-card layout.
            if (mPaso != null)
            {
                view = this.BindingInflate(Resource.Layout.BelteLin_PrimerosPasos_Fragment, null);
            }
            else
            {
                view = this.BindingInflate(Resource.Layout.HomeFavourites_PageView_EmptyTarjeta_Fragment, null);
            }

            return view;
        }
    }
}
