/*
 * Feeds a ViewPager2 with one fragment per FirmasPendientesItemViewModel. The constructor copies
 * the items into a list. CreateFragment passes the item at the requested position to the nested
 * fragment's NewInstance, which keeps it in a field. OnCreate installs that item as the ViewModel
 * before the MvvmCross base runs, and OnCreateView inflates a layout bound to it. The fragment
 * manager and lifecycle go straight to FragmentStateAdapter, which creates the fragments and keeps
 * their state.
 */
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
using Com.Skydoves.Balloon;
using Com.Skydoves.Balloon.Animations;

using TorteZa.Core.ViewModels;

using Java.Lang;
using Java.Util.Functions;
using MvvmCross.Commands;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views.Fragments;
using AndroidX.ViewPager2.Widget;

namespace TorteZa.Droid.Views.Main.HomeResume.Adapters
{
    public class FirmasPendientesPagerRecyclerAdapter : FragmentStateAdapter
    {
        #region Class fields
        private List<FirmasPendientesItemViewModel> mFirmas;
        #endregion

        #region Constructors
        public FirmasPendientesPagerRecyclerAdapter(IEnumerable<FirmasPendientesItemViewModel> firmas, FragmentManager fragmentManager, Lifecycle lifecycle) : base(fragmentManager, lifecycle)
        {
            // firmas must not be null, because LINQ's ToList throws ArgumentNullException on a
            // null source.
            mFirmas = firmas.ToList();
        }
        #endregion

        public override int ItemCount => mFirmas != null ? mFirmas.Count : 0;

        public override Fragment CreateFragment(int position)
        {
            // Each call builds a new fragment for a position in 0..ItemCount-1.
            return FirmaPublicidadViewPagerFragment.NewInstance(mFirmas[position]);
        }

        /// <summary>
        /// Ties the nested fragment to FirmasPendientesItemViewModel for MvvmCross presentation.
        /// </summary>
        [MvxFragmentPresentationAttribute(ViewModelType = typeof(FirmasPendientesItemViewModel))]
        private class FirmaPublicidadViewPagerFragment : MvxFragment
        {
            #region Class fields
            private object mFirma;
            #endregion

            #region Constructors
            #endregion

            #region Fragment Lifecycle
            const string VIEWMODEL_KEY = "viewmodel";
            internal static Fragment NewInstance(object firma)
            {
                var mgf = new FirmaPublicidadViewPagerFragment
                {
                    mFirma = firma
                };
                return mgf;
            }

            public override void OnCreate(Bundle savedInstanceState)
            {
                // A null item, or one of another type, leaves ViewModel unassigned here.
                var viewModel = mFirma as FirmasPendientesItemViewModel;
                if (viewModel != null)
                    ViewModel = viewModel;
                base.OnCreate(savedInstanceState);
            }

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                base.OnCreateView(inflater, container, savedInstanceState);

                // BindingInflate binds the layout to the ViewModel set in OnCreate. The view is
                // built without a parent and returned for the fragment to attach.
                View view = this.BindingInflate(Resource.Layout.HomeFavourites_FirmasPendientes_Item_Fragment, null);
                LinearLayout layoutEntero = view.FindViewById<LinearLayout>(Resource.Id.parentView);

                return view;
            }
            #endregion

        }
        
    }
}
