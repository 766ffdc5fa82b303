/*
 * Supplies a ViewPager2 with one fragment per EnrolamientoFIDOCarruselItemViewModel. The
 * constructor copies the items into a list, CreateFragment wraps the item at a position in a
 * private SeccionViewPagerFragment, and that fragment makes the item its view model in OnCreate
 * and then inflates a bound step layout. When the stored object is not of that type, the fragment
 * falls back to the placeholder layout.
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
using Android.Content;
using Android.Widget;
using MvvmCross;
using MvvmCross;
using MvvmCross;
using MvvmCross;
using TorteZa.Core.Helpers;
using MvvmCross;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross;
using MvvmCross;
using MvvmCross;

namespace TorteZa.Droid.Views.Main.FIDO.Adapters
{
    public class SeccionesPagerRecyclerAdapter : FragmentStateAdapter
    {
        private List<EnrolamientoFIDOCarruselItemViewModel> mSecciones;

        public SeccionesPagerRecyclerAdapter(IEnumerable<EnrolamientoFIDOCarruselItemViewModel> secciones, FragmentManager fragmentManager, Lifecycle lifecycle)
            : base(fragmentManager, lifecycle)
        {
            // ToList takes a copy, so later changes to the source collection do not reach the
            // pager; a null source throws here.
            mSecciones = secciones.ToList();
        }

        public override int ItemCount
        {
            get
            {
                // A null list counts as zero pages.
                if (mSecciones is null)
                    return 0;

                return mSecciones.Count;
            }
        }

        public override Fragment CreateFragment(int position)
        {
            // ViewPager2 asks only for positions below ItemCount, so the list index stays in
            // range.
            return SeccionViewPagerFragment.NewInstance(mSecciones[position]);
        }

        [MvxFragmentPresentation(ViewModelType = typeof(EnrolamientoFIDOCarruselItemViewModel))]
        private class SeccionViewPagerFragment : MvxFragment
        {
            private object mSeccion;
            private const string VIEWMODEL_KEY = "viewmodel";
            /// <summary>
            /// The item travels through a field set in an object initializer rather than through
            /// fragment arguments, so only fragments built by this method carry it.
            /// </summary>
            internal static Fragment NewInstance(object seccion)
            {
                return new SeccionViewPagerFragment
                {
                    mSeccion = seccion
                };
            }

            public override void OnCreate(Bundle savedInstanceState)
            {
                // Assigned before base.OnCreate so BindingInflate in OnCreateView binds the layout
                // to this item; other types leave ViewModel unset.
                if (mSeccion is EnrolamientoFIDOCarruselItemViewModel)
                    ViewModel = (EnrolamientoFIDOCarruselItemViewModel)mSeccion;

                base.OnCreate(savedInstanceState);
            }

            public override global::Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                base.OnCreateView(inflater, container, savedInstanceState);

                var balloonBuilder = IberBalloonBuilder.Create(Activity, this);
                balloonBuilder.SetTextIsHtml(true);

                global::Android.Views.View view;
                LinearLayout ll_producto_background = null;

                // The type test decides the layout: a carousel item gets
                // fido_paso_placeholder_fragment, anything else, including null, gets
                // producto_publicidad_placeholder_fragment.
                if (mSeccion is EnrolamientoFIDOCarruselItemViewModel)
                {
                    view = this.BindingInflate(Resource.Layout.fido_paso_placeholder_fragment, null);
                    ll_producto_background = view.FindViewById<LinearLayout>(Resource.Id.ll_producto_background);
                }
                else
                {
                    view = this.BindingInflate(Resource.Layout.producto_publicidad_placeholder_fragment, null);
                }

                return view;
            }
        }
    }
}
