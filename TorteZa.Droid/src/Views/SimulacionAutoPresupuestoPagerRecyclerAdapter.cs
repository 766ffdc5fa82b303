/*
 * Pages through a list of SimulacionAutoPresupuestoItemViewModel items, one fragment per item, and
 * tracks which page was tapped. A tap on a page's view calls back into OnItemSelected, which
 * records the position, runs the parent view model's selection command and calls
 * NotifyDataSetChanged. GetItemPosition always returns PositionNone, so that call makes the pager
 * rebuild its pages through GetItem. Each new fragment therefore receives the current
 * selectedPosition and draws the selected or plain background.
 */
using System;
using Android.Views;
using AndroidX.Fragment.App;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Platforms.Android.Views.Fragments;
using System.Collections.Generic;

namespace TorteZa.Droid.Views
{
    public class SimulacionAutoPresupuestoPagerRecyclerAdapter : FragmentStatePagerAdapter
    {
        private readonly List<SimulacionAutoPresupuestoItemViewModel> mPresupuestos;
        /// <summary>
        /// A value of -1 means no page is selected, so no fragment matches it until a tap or a call
        /// to SetSelectedPosition.
        /// </summary>
        int selectedPosition = -1;
        SimulacionAutoPresupuestoViewModel viewModel;

        public SimulacionAutoPresupuestoPagerRecyclerAdapter(List<SimulacionAutoPresupuestoItemViewModel> presupuestos, FragmentManager fragmentManager, SimulacionAutoPresupuestoViewModel viewModel) : base(fragmentManager)
        {
            mPresupuestos = presupuestos;
            this.viewModel = viewModel;
        }

        public override int Count => mPresupuestos?.Count ?? 0;

        public override Fragment GetItem(int position)
        {
            return PresupuestoPlaceholderFragment.NewInstance(mPresupuestos[position], position,  selectedPosition, OnItemSelected);
        }

        private void OnItemSelected(int position)
        {
            selectedPosition = position;
            // The command's task is not awaited, so the page refresh below runs without waiting
            // for the command to finish.
            viewModel.SeleccionarPresupuestoCommand.ExecuteAsync(mPresupuestos[position]);

            NotifyDataSetChanged();
        }


        public override int GetItemPosition(Java.Lang.Object objectValue)
        {
            return PositionNone;
        }

        /// <summary>
        /// This does not call NotifyDataSetChanged, so the new selection appears only on pages
        /// created after this call.
        /// </summary>
        public void SetSelectedPosition(int selectedPosition)
        {
            this.selectedPosition = selectedPosition;
        }

        public class PresupuestoPlaceholderFragment : MvxFragment<SimulacionAutoPresupuestoItemViewModel>
        {
            View view;
            int position;
            int selectedPosition;
            Action<int> itemSelectedCallback;

            internal static PresupuestoPlaceholderFragment NewInstance(SimulacionAutoPresupuestoItemViewModel presupuesto, int position, int selectedPosition, Action<int> itemSelectedCallback)
            {
                var sampleFragment = new SimulacionAutoPresupuestoPagerRecyclerAdapter.PresupuestoPlaceholderFragment
                {
                    ViewModel = presupuesto,
                    position = position,
                    itemSelectedCallback = itemSelectedCallback,
                    selectedPosition = selectedPosition,
                };

                return sampleFragment;
            }

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle? savedInstanceState)
            {
                // A binding context is built only once per fragment, with the item view model as
                // DataContext, so that BindingInflate below can bind the page layout.
                if (BindingContext == null)
                {
                    var bindingContext = new MvxAndroidBindingContext(Context, new MvxSimpleLayoutInflaterHolder(inflater));
                    bindingContext.DataContext = ViewModel;
                    BindingContext = bindingContext;
                }

                view = this.BindingInflate(Resource.Layout.presupuesto_pager_view, container, false);
                UpdateBackground();

                view.Click += (sender, e) =>
                {
                    // Reports this page's position, captured when the fragment was created, to the
                    // adapter's OnItemSelected.
                    itemSelectedCallback?.Invoke(position);
                };

                return view;
            }

            private void UpdateBackground()
            {
                if (position == selectedPosition)
                {
                    view.SetBackgroundResource(Resource.Drawable.frame_gradient_selected);
                }
                else
                {
                    view.SetBackgroundResource(Resource.Drawable.frame_bg_rounded);
                }
            }
        }
    }
}
