/*
 * Shows the tag-editing screen, with suggested tags as tappable chips in a flexbox layout. The
 * chips are rebuilt on each resume and whenever EtiquetasRecomendadas changes. Tapping a chip runs
 * SeleccionarEtiquetaRecomendadaCommand with that chip's text. The confirm button's click handler
 * closes the soft keyboard.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.Core.Content;
using Com.Google.Android.Flexbox;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.ViewModels;
using System;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views." + nameof(PfmEdicionEtiquetasView))]
    public class PfmEdicionEtiquetasView : BaseFragment<PfmEdicionEtiquetasViewModel>
    {
        private FlexboxLayout tagsLayout;
        CustomButton btConfirmar;
        private View view;

        protected override int FragmentId => Resource.Layout.pfm_edicion_etiquetas_layout;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            tagsLayout = view.FindViewById<FlexboxLayout>(Resource.Id.pfm_edit_tags_container_tags);
            btConfirmar = view.FindViewById<CustomButton>(Resource.Id.fragment_split_bt_confirmar);
            // Attached in OnCreateView rather than OnResume, so it stays wired for as long as this
            // view exists.
            btConfirmar.Click += BtConfirmar_Click;
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Built before PropertyChanged is subscribed, so suggestions already in the view model
            // show at once.
            IniciarEtiquetasRecomendadas(tagsLayout);
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        public override void OnPause()
        {
            base.OnPause();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "EtiquetasRecomendadas")
            {
                IniciarEtiquetasRecomendadas(tagsLayout);
            }
        }

        private void IniciarEtiquetasRecomendadas(FlexboxLayout tagsContainer)
        {
            // Clearing first means each rebuild replaces the chips, and a null
            // EtiquetasRecomendadas leaves the layout empty.
            tagsContainer.RemoveAllViews();
            if (ViewModel.EtiquetasRecomendadas != null)
            {
                foreach (var tag in ViewModel.EtiquetasRecomendadas)
                {
                    PFMTag tagView = CreatePfmTag(tag);
                    // The lambda captures this chip and reads its text at tap time, so each chip
                    // sends its own label.
                    tagView.Click += (sender, e) =>
                    {
                        ViewModel.SeleccionarEtiquetaRecomendadaCommand.Execute(tagView.GetTagText());
                    };
                    tagsContainer.AddView(tagView);
                }
            }
        }

        private PFMTag CreatePfmTag(string name)
        {
            // Chips here use the default PFMTag style, unlike the dark ones on the transaction
            // detail screen.
            PFMTag pFMTag = new PFMTag(Context);
            pFMTag.SetTagText(name);
            return pFMTag;
        }

        private void BtConfirmar_Click(object sender, EventArgs e)
        {
            CloseSoftKeyboard(true);
        }
    }
}
