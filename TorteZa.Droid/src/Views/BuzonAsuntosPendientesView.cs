/*
 * Fragment that shows grouped pending items in one RecyclerView. While resumed, it listens for
 * view model changes, and each change to CorrespondenciaPendiente is flattened into a single list
 * of group keys followed by their items, which then becomes the adapter source. OnResume
 * subscribes and then raises the property once, so the list fills with current data; OnPause
 * unsubscribes.
 */
using Android.OS;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.Models;
using System.Collections.Generic;
using MvvmCross.ViewModels;
using System.ComponentModel;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Android.Runtime.Register("torteza.droid.views.BuzonAsuntosPendientesView")]
    public class BuzonAsuntosPendientesView : BaseFragment<BuzonAsuntosPendientesViewModel>
    {
        private MvxRecyclerView rvAsuntosPendientes;

        protected override int FragmentId => Resource.Layout.buzon_asuntos_pendientes;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            /********** Views **********/
            rvAsuntosPendientes = view.FindViewById<MvxRecyclerView>(Resource.Id.rv_asuntos_pendientes);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Subscribed only while resumed, so updates arriving while paused are not applied.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            // Raised after subscribing so the handler runs at once; swapping these two lines would
            // leave the list empty until the view model next changed.
            ViewModel.RaisePropertyChanged(nameof(ViewModel.CorrespondenciaPendiente));
        }

        public override void OnPause()
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            base.OnPause();
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.CorrespondenciaPendiente))
            {
                var correspondenciaPendiente = GetFlattenedList(ViewModel.CorrespondenciaPendiente);
                // The whole source is replaced on every change rather than edited in place.
                rvAsuntosPendientes.ItemsSource = correspondenciaPendiente;
            }
        }

        /// <summary>
        /// Example: groups A=[a1,a2] and B=[b1] give [A.Key, a1, a2, B.Key, b1]. An empty group
        /// adds only its key, and a null input gives an empty list.
        /// </summary>
        public List<object> GetFlattenedList(IList<ItemGroup<AsuntoListItemViewModel>> mensajes)
        {
            var mensajesList = new List<object>();

            if (mensajes == null)
            {
                return mensajesList;
            }

            foreach (var group in mensajes)
            {
                mensajesList.Add(group.Key);
                mensajesList.AddRange(group);
            }

            return mensajesList;
        }        
    }
}
