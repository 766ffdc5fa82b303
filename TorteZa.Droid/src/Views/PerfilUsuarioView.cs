/*
 * Shows grouped shortcut links in one vertical list by flattening each group into its key followed
 * by its items. The list is filled when the view is created and again whenever the view model
 * raises a change for GroupedItems while the fragment is resumed. Item clicks go through a lazily
 * created command that forwards only Enlace items to the view model's selection command. The
 * property-changed subscription lives between OnResume and OnPause.
 */
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using Plugin.CurrentActivity;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.PerfilUsuarioView")]
    public class PerfilUsuarioView : BaseFragment<PerfilUsuarioViewModel>
    {
        private MvxRecyclerView rvAccesosDirectos;
        /// <summary>
        /// This backing field is created on first access to AccesoDirectoItemSelectedCommand and
        /// reused afterwards.
        /// </summary>
        private IMvxCommand<object> _AccesoDirectoItemSelectedCommand;


        protected override int FragmentId => Resource.Layout.fragment_perfil_usuario;


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);
            rvAccesosDirectos = view.FindViewById<MvxRecyclerView>(Resource.Id.rvAccesosDirectos);
            rvAccesosDirectos.SetLayoutManager(new LinearLayoutManager(Context));
            rvAccesosDirectos.AddItemDecoration(new GridSpacingItemDecoration(1, DimensionHelper.DipToPx(Context, 2), false));
            // The command is assigned before the items, so clicks are handled from the first fill.
            rvAccesosDirectos.ItemClick = AccesoDirectoItemSelectedCommand;
            // The initial fill happens here, because the property-changed handler is only
            // subscribed in OnResume.
            IniciarListAccesosDirectos();
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        public override void OnPause()
        {
            base.OnPause();
            // Only changes raised between OnResume and OnPause reach the list. OnResume itself
            // does not refill it.
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The property name is compared as a literal string. A rename of the view-model
            // property would silently stop these updates.
            if (e.PropertyName == "GroupedItems")
            {
                if (ViewModel.GroupedItems != null)
                {
                    // A null GroupedItems leaves the current list on screen rather than clearing
                    // it.
                    rvAccesosDirectos.ItemsSource = GetFlattenedList(ViewModel.GroupedItems.ToList());
                }
            }
        }

        /// <summary>
        /// This command is built once and cached in the field, so the recycler view keeps the same
        /// instance.
        /// </summary>
        public IMvxCommand<object> AccesoDirectoItemSelectedCommand => _AccesoDirectoItemSelectedCommand ?? (_AccesoDirectoItemSelectedCommand = new MvxCommand<object>(item =>
        {
            ExecuteAccesoDirectoItemSelectedCommand(item);
        }));

        private void ExecuteAccesoDirectoItemSelectedCommand(object item)
        {
            // Clicks on anything that is not an Enlace, such as a group key of another type, are
            // ignored.
            if (item is Enlace res)
            {
                ViewModel.EnlaceSeleccionSelectedCommand.Execute(res);
            }
        }

        private void IniciarListAccesosDirectos()
        {
            // Both checks are needed. The groups may not be loaded yet, and the recycler view may
            // not have been found in the layout.
            if (ViewModel.GroupedItems != null && rvAccesosDirectos != null)
            {
                rvAccesosDirectos.ItemsSource = GetFlattenedList(ViewModel.GroupedItems.ToList());
            }
        }


        /// <summary>
        /// Flattens the groups in order, with each key followed by its items. For groups G1 with
        /// [a, b] and G2 with [c], the result is [G1.Key, a, b, G2.Key, c]. A null input yields an
        /// empty list, and an empty group contributes only its key.
        /// </summary>
        private List<object> GetFlattenedList(List<EnlaceGroup> groupedList)
        {
            var flattenedList = new List<object>();
            if (groupedList == null)
            {
                return flattenedList;
            }

            foreach (var group in groupedList)
            {
                flattenedList.Add(group.Key);
                flattenedList.AddRange(group);
            }

            return flattenedList;
        }
    }
}
