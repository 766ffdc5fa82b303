/*
 * Lists signed documents grouped under headers in an MvxRecyclerView. The view model exposes
 * Documentos as a list of groups. Whenever it signals a change to that property, the handler
 * flattens the groups into one list and assigns it as ItemsSource, with each group's key placed
 * before its items. OnResume subscribes and then raises the notification itself, so the list is
 * built straight away. OnPause unsubscribes.
 */
using Android.Runtime;
using Android.Views;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System.Collections.Generic;
using System.ComponentModel;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel),
        Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratosUsuarioOtrosDocumentosView")]
    public class ContratosUsuarioOtrosDocumentosView : BaseFragment<ContratosUsuarioOtrosDocumentosViewModel>
    {
        MvxRecyclerView rvDocumentos;

        protected override int FragmentId => Resource.Layout.contratosusuario_fragment_otrosdocumentos;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            this.rvDocumentos = view.FindViewById<MvxRecyclerView>(Resource.Id.rvOtrosContratos);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            // The notification is raised after subscribing so the handler runs once at once; this
            // shows data that changed while paused. Swapping the two lines would skip that first
            // build.
            ViewModel.RaisePropertyChanged(nameof(ContratosUsuarioOtrosDocumentosViewModel.Documentos));
        }

        public override void OnPause()
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            base.OnPause();
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes to any other property are ignored.
            if (e.PropertyName == nameof(ContratosUsuarioOtrosDocumentosViewModel.Documentos))
            {
                List<object> flattenedList = GetFlattenedList(ViewModel.Documentos);
                // A new list replaces the source on each change instead of editing the current one
                // in place.
                rvDocumentos.ItemsSource = flattenedList;
            }
        }
        
        /// <summary>
        /// For example, groups A with items d1 and d2, and B with item d3, become [A, d1, d2, B,
        /// d3]. A null input gives an empty list, and an empty group adds only its key.
        /// </summary>
        public List<object> GetFlattenedList(IList<ItemGroup<DocumentoFirmadoItemViewModel>> mensajes)
        {
            var flattenedList = new List<object>();
            if (mensajes == null)
                return flattenedList;

            foreach (var grupo in mensajes)
            {
                flattenedList.Add(grupo.Key);
                flattenedList.AddRange(grupo);
            }

            return flattenedList;
        }
    }
}
