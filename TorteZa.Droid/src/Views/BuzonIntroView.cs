/*
 * Fragment showing the mailbox as one flat recycler list in which each group's key row is followed
 * by its entries. The list is rebuilt from ViewModel.Grupos on every resume and on each change of
 * that property while the fragment is resumed. Taps reach SeleccionarEntradaCommand only for entry
 * rows. The PropertyChanged handler is attached in OnResume and detached in OnPause, so it runs
 * only while the fragment is in the foreground.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.OS;
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Commands;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The customer's mailbox: its entries in groups, each group's name heading its entries.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BuzonIntroView")]
    public class BuzonIntroView : BaseFragment<BuzonIntroViewModel>
    {
        private MvxRecyclerView rvBuzon;

        protected override int FragmentId => Resource.Layout.buzon_intro;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // Looked up once, after the base fragment inflates the layout; MostrarGrupos relies on
            // this field being set.
            rvBuzon = view.FindViewById<MvxRecyclerView>(Resource.Id.rvBuzon);
            // Rows include the groups' names, so a click opens only an entry.
            rvBuzon.ItemClick = new MvxCommand<object>(item =>
            {
                if (item is BuzonIntroItemViewModel entrada)
                    ViewModel.SeleccionarEntradaCommand.Execute(entrada);
            });
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            // Rebuilt here as well, because changes made while the fragment was paused raised no
            // handler.
            MostrarGrupos();
        }

        public override void OnPause()
        {
            base.OnPause();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.Grupos))
                MostrarGrupos();
        }

        /// <summary>Each group gives its name, which BuzonGroupsSelector heads with, then its entries.</summary>
        private void MostrarGrupos()
        {
            var filas = new List<object>();
            // A null Grupos gives an empty list. Two groups, A with a1 and a2 and B with b1, give
            // the rows A, a1, a2, B, b1.
            foreach (var grupo in ViewModel.Grupos ?? Enumerable.Empty<Core.Models.ItemGroup<BuzonIntroItemViewModel>>())
            {
                filas.Add(grupo.Key);
                filas.AddRange(grupo);
            }
            rvBuzon.ItemsSource = filas;
        }
    }
}
