/*
 * Shows the notes screen for a movement, with a comment field and a confirm button. The button's
 * click handler is attached once in OnCreateView and closes the soft keyboard. The fragment also
 * subscribes to PropertyChanged between resume and pause, with an empty handler.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Snackbar;
using Google.Android.Material.TextField;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.ViewModels;
using System;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views." + nameof(PfmMisNotasView))]
    public class PfmMisNotasView : BaseFragment<PfmMisNotasViewModel>
    {
        private TextInputEditText etComentario;
        private CustomButton btConfirmar;

        protected override int FragmentId => Resource.Layout.pfm_mis_notas_layout;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);
            etComentario = view.FindViewById<TextInputEditText>(Resource.Id.pfm_mis_notas_editText_comentario);
            btConfirmar = view.FindViewById<CustomButton>(Resource.Id.fragment_split_bt_confirmar);
            // Attached in OnCreateView and never removed, so the keyboard closes on every tap
            // while this view exists. The confirm id is the same one the split and tag screens
            // use.
            btConfirmar.Click += BtConfirmar_Click;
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
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }

        private void BtConfirmar_Click(object sender, EventArgs e)
        {
            CloseSoftKeyboard(true);
        }
    }
}
