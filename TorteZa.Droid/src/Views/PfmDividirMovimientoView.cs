/*
 * Drives the split-movement screen. A checkbox reveals the plus and minus controls and the amount
 * label and enables the confirm button, and those controls send changes to the view model. The
 * checkbox listener is attached once in OnCreateView. The button, editor-action and
 * PropertyChanged handlers are attached in OnResume and detached in OnPause. Plus and minus both
 * run ModificarCommand and differ only in its parameter. The typed amount reaches
 * NuevaDivisionText only when the keyboard's Done action fires.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;
using System;
using Android.Views.InputMethods;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views." + nameof(PfmDividirMovimientoView))]
    public class PfmDividirMovimientoView : BaseFragment<PfmDividirMovimientoViewModel>
    {
        private ImageButton btMinus;
        private ImageButton btPlus;
        private CustomTextView cantidadADividirTitle;
        private LinearLayout sliderContainer;
        private EditText etNuevaDivision;
        private CustomButton btConfirmar;
        private CustomTextView tvCantidadNuevaDivision;
        private CheckBox cbNuevaDivisionChecked;

        protected override int FragmentId => Resource.Layout.pfm_dividir_movimiento_layout;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            btMinus = view.FindViewById<ImageButton>(Resource.Id.fragment_split_id_minus);
            btPlus = view.FindViewById<ImageButton>(Resource.Id.fragment_split_id_plus);
            cantidadADividirTitle = view.FindViewById<CustomTextView>(Resource.Id.fragment_split_tv_cantidad_a_dividir);
            tvCantidadNuevaDivision = view.FindViewById<CustomTextView>(Resource.Id.fragment_split_tv_nueva_division_cantidad);
            etNuevaDivision = view.FindViewById<EditText>(Resource.Id.fragment_split_et_nueva_division);
            cbNuevaDivisionChecked = view.FindViewById<CheckBox>(Resource.Id.fragment_split_cb_nueva_division);
            sliderContainer = view.FindViewById<LinearLayout>(Resource.Id.fragment_split_container_buttons);
            btConfirmar = view.FindViewById<CustomButton>(Resource.Id.fragment_split_bt_confirmar);
            // The screen starts unchecked, with the slider row and the new split amount hidden, so
            // they appear only once the checkbox is ticked.
            cbNuevaDivisionChecked.Checked = false;
            sliderContainer.Visibility = ViewStates.Gone;
            tvCantidadNuevaDivision.Visibility = ViewStates.Gone;

            // The handler reads Checked and shows or hides the slider row and amount label
            // together, enabling the confirm button only while the box is checked.
            cbNuevaDivisionChecked.CheckedChange += (sender, e) =>
            {
                if (cbNuevaDivisionChecked.Checked)
                {
                    sliderContainer.Visibility = ViewStates.Visible;
                    btConfirmar.Enabled = true;
                    cbNuevaDivisionChecked.Checked = true;
                    tvCantidadNuevaDivision.Visibility = ViewStates.Visible;
                }
                else
                {
                    sliderContainer.Visibility = ViewStates.Gone;
                    btConfirmar.Enabled = false;
                    cbNuevaDivisionChecked.Checked = false;
                    tvCantidadNuevaDivision.Visibility = ViewStates.Gone;
                }
            };

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Button and editor handlers are attached on each resume and removed in OnPause, so
            // each tap runs its command once.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            btMinus.Click += BtMinus_Click;
            btPlus.Click += BtPlus_Click;
            etNuevaDivision.EditorAction += EtNuevaDivision_EditorAction;
        }

        public override void OnPause()
        {
            base.OnPause();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            btMinus.Click -= BtMinus_Click;
            btPlus.Click -= BtPlus_Click;
            etNuevaDivision.EditorAction -= EtNuevaDivision_EditorAction;
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {

        }

        private void BtMinus_Click(object sender, EventArgs e)
        {
            // Minus runs the same command with no parameter, and only plus passes "sumar".
            ViewModel.ModificarCommand.Execute();
        }

        private void BtPlus_Click(object sender, EventArgs e)
        {
            ViewModel.ModificarCommand.Execute("sumar");
        }

        private void EtNuevaDivision_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            // Handled is set to false so the event still gets the keyboard's default handling for
            // the action, such as closing on Done.
            e.Handled = false;
            // Only the Done action copies the typed text. Other actions, or typing without
            // pressing Done, leave NuevaDivisionText unchanged.
            if (e.ActionId == ImeAction.Done)
            {
                ViewModel.NuevaDivisionText = etNuevaDivision.Text;
            }
        }
    }
}
