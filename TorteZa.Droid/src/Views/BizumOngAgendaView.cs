/*
 * Lists the ONGs a Bizum can be sent to, grouped under headers, in an MvxRecyclerView. Bound
 * Contactos groups are flattened into one list where each group key is followed by its items,
 * which becomes the adapter source. Item taps go to a cached command in the view. That command
 * forwards only contact items to the view model's SeleccionarOngCommand, so header rows do nothing
 * when tapped.
 */
using Android.Content;
using TorteZa.Droid.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AndroidX.AppCompat.Widget;
using Android.Views;
using TorteZa.Core.ViewModels;
using Android.OS;
using MvvmCross.Binding.BindingContext;
using AndroidX.Core.Widget;
using Android.Widget;
using TorteZa.Droid.CustomViews;
using MvvmCross.Commands;
using MvvmCross.DroidX.RecyclerView;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using TorteZa.Core.Models;
using AndroidX.RecyclerView.Widget;
using Android.Runtime;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, addToBackStack: true)]
    [Register("torteza.droid.views.BizumOngAgendaView")]
    public class BizumOngAgendaView : BaseFragment<BizumOngAgendaViewModel>
    {
        private MvxRecyclerView rvOperativas;
        private IMvxAsyncCommand<object> _contactoItemSeleccionadoCommand;
        /// <summary>
        /// Last value received through binding; the list shown is rebuilt from the view model when
        /// it is set.
        /// </summary>
        private List<ItemGroup<BizumContactoSeleccionableItemViewModel>> _Contactos;

        protected override int FragmentId => Resource.Layout.view_bizumongagenda;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            rvOperativas = view.FindViewById<MvxRecyclerView>(Resource.Id.operativas);
            // Single-column vertical list; the decoration adds a 2 dip gap between rows.
            rvOperativas.SetLayoutManager(new LinearLayoutManager(this.Context));
            rvOperativas.AddItemDecoration(new GridSpacingItemDecoration(1, DimensionHelper.DipToPx(this.Context, 2), false));
            // Assigned before binding, so taps work as soon as items appear.
            rvOperativas.ItemClick = ContactoItemSeleccionadoCommand;

            var set = this.CreateBindingSet<BizumOngAgendaView, BizumOngAgendaViewModel>();
            set.Bind(this).For(v => v.Contactos).To(vm => vm.Contactos);
            set.Apply();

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

        /// <summary>
        /// Puts each group key before its members. Groups A (a1, a2) and B (b1) become [A, a1, a2,
        /// B, b1], five entries. Null input gives an empty list.
        /// </summary>
        public List<object> GetFlattenedList(IList<ItemGroup<BizumContactoSeleccionableItemViewModel>> movimientosAgrupados)
        {
            var flattenedList = new List<object>();

            if (movimientosAgrupados == null)
            {
                return flattenedList;
            }

            foreach (var group in movimientosAgrupados)
            {
                flattenedList.Add(group.Key);
                flattenedList.AddRange(group);
            }

            return flattenedList;
        }

        public IMvxAsyncCommand<object> ContactoItemSeleccionadoCommand
        {
            get
            {
                // Created on first access and then reused, so the recycler and later callers share
                // one instance.
                return _contactoItemSeleccionadoCommand ?? (_contactoItemSeleccionadoCommand = new MvxAsyncCommand<object>(async item =>
                {
                    await ExecuteContactoItemSeleccionadoCommand(item);
                }));
            }
        }

        private async Task ExecuteContactoItemSeleccionadoCommand(object item)
        {

            if (item != null)
            {
                // Group keys are also clickable rows; anything that is not a contact item is
                // ignored.
                if (item is BizumContactoSeleccionableItemViewModel itemContacto)
                {
                    await this.ViewModel.SeleccionarOngCommand.ExecuteAsync(itemContacto);
                }
            }
        }

        public List<ItemGroup<BizumContactoSeleccionableItemViewModel>> Contactos
        {
            get
            {
                return _Contactos;
            }
            set
            {
                _Contactos = value;
                // A null value keeps the previous items on screen.
                if (value != null)
                {
                    // Reads the view model's Contactos rather than the value just passed in, then
                    // flattens it for the adapter.
                    this.rvOperativas.ItemsSource = this.GetFlattenedList(this.ViewModel.Contactos.ToList());
                    this.rvOperativas.RefreshDrawableState();
                }
            }
        }


    }
}
