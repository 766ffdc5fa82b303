/*
 * Shows one pager fragment per entry in the SimulacionSaludPresupuestoItemViewModel list given to
 * the constructor, and Count is 0 when that list is null. Each fragment sets its item as ViewModel
 * in OnCreate, before base.OnCreate runs. It then inflates the bound budget layout, or the info
 * layout when its item is null.
 */
using Android.Views;
using AndroidX.Fragment.App;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Binding.BindingContext;

using System.Collections.Generic;

namespace TorteZa.Droid.Views
{
    public class SimulacionSaludPresupuestoPagerRecyclerAdapter : FragmentStatePagerAdapter
    {
        private readonly List<SimulacionSaludPresupuestoItemViewModel> mPresupuestos;

        public SimulacionSaludPresupuestoPagerRecyclerAdapter(List<SimulacionSaludPresupuestoItemViewModel> presupuestos, FragmentManager fragmentManager) : base(fragmentManager)
        {
            mPresupuestos = presupuestos;
        }

        public override int Count => mPresupuestos?.Count ?? 0;

        public override Fragment GetItem(int position)
        {
            return PresupuestoPlaceholderfragment.NewInstance(mPresupuestos[position]);
        }

        public class PresupuestoPlaceholderfragment : MvvmCross.Platforms.Android.Views.Fragments.MvxFragment
        {
            View view;
            object mPresupuesto;

            internal static Fragment NewInstance(object presupuesto)
            {
                var sampleFragment = new PresupuestoPlaceholderfragment
                {
                    mPresupuesto = presupuesto
                };
                return sampleFragment;
            }

            public override void OnCreate(Android.OS.Bundle savedInstanceState)
            {
                // Only an item of the expected view model type becomes the ViewModel; any other
                // object stays in mPresupuesto without being set as ViewModel.
                if (mPresupuesto is SimulacionSaludPresupuestoItemViewModel)
                {
                    this.ViewModel = (SimulacionSaludPresupuestoItemViewModel)mPresupuesto;
                }
                base.OnCreate(savedInstanceState);
            }

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
            {
                base.OnCreateView(inflater, container, savedInstanceState);

                if (mPresupuesto != null)
                {
                    // This layout is inflated with a null parent, so the pager container's layout
                    // parameters are not applied to the page's root view.
                    view = this.BindingInflate(Resource.Layout.seguro_salud_presupuesto_pager_view, null);
                }
                else
                {
                    view = this.BindingInflate(Resource.Layout.item_seguro_salud_pager_info, null);
                }
                

                return view;
            }
        }
    }
}
