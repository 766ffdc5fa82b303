/*
 * Lets the user pick a deferral term by snapping a 0–100 SeekBar to evenly spaced steps. The
 * number of steps is NumeroMesesAplazamiento, and each step is one index. When the user lets go of
 * the thumb, the position is turned into a step index, the thumb snaps to that step, and
 * CambiarIndiceMesesAplazamientoCommand runs with the index. Changes to the view model's index,
 * minimum or maximum move the thumb back onto the current index. Changes to the minimum or maximum
 * also update the end labels.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.ViewModels;
using System;
using System.ComponentModel;

namespace TorteZa.Droid.Views
{
    [MvvmCross.Platforms.Android.Presenters.Attributes.MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true, popBackStack: MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.PopToTop)]
    [Register("torteza.droid.views.AplazarMovimientoView")]
    public class AplazarMovimientoView : BaseFragment<AplazarMovimientoViewModel>, SeekBar.IOnSeekBarChangeListener
    {
        private EditText etMeses;
        private AppCompatSeekBar plazoSeekbar;

        private CustomTextView tvNumeroMin;
        private CustomTextView tvNumeroMax;

        private View view;

        protected override int FragmentId => 2131558757;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            tvNumeroMin = view.FindViewById<CustomTextView>(2131363600);
            tvNumeroMax = view.FindViewById<CustomTextView>(2131363599);

            etMeses = view.FindViewById<EditText>(2131362489);
            // Focusing etMeses does not open the soft keyboard.
            etMeses.ShowSoftInputOnFocus = false;

            plazoSeekbar = view.FindViewById<AppCompatSeekBar>(2131363161);
            // The fragment is its own listener, and only OnStopTrackingTouch does any work. The
            // index therefore changes when the thumb is released, not while it is being dragged.
            plazoSeekbar.SetOnSeekBarChangeListener(this);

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

        /// <summary>
        /// Each of the three matching properties re-snaps the thumb from the current step spacing
        /// and the selected index.
        /// </summary>
        private void ViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals(nameof(AplazarMovimientoViewModel.IndiceMesesAplazamientoSeleccionado)))
            {
                var range = GetStepRange();
                var indice = ViewModel.IndiceMesesAplazamientoSeleccionado;
                SetStepOnSeekBar(range, indice);
            }

            if (e.PropertyName == nameof(AplazarMovimientoViewModel.MaximoMesesAplazamiento))
            {
                var range = GetStepRange();
                var indice = ViewModel.IndiceMesesAplazamientoSeleccionado;
                SetStepOnSeekBar(range, indice);

                // Besides re-snapping, a change to the maximum or minimum copies that value
                // straight into the label at the matching end of the slider.
                tvNumeroMax.Text = ViewModel.MaximoMesesAplazamiento;
            }

            if (e.PropertyName == nameof(AplazarMovimientoViewModel.MinimoMesesAplazamiento))
            {
                var range = GetStepRange();
                var indice = ViewModel.IndiceMesesAplazamientoSeleccionado;
                SetStepOnSeekBar(range, indice);

                tvNumeroMin.Text = ViewModel.MinimoMesesAplazamiento;
            }
        }

        public void OnProgressChanged(SeekBar seekBar, int progress, bool fromUser)
        {

        }

        public void OnStartTrackingTouch(SeekBar seekBar)
        {
        }

        /// <summary>
        /// Worked example with NumeroMesesAplazamiento = 5: the spacing is 25. Releasing at
        /// progress 60 gives 60 / 25 = 2.4, which the ceiling turns into step 3. The thumb snaps to
        /// 75 and the command receives 3. Any progress above a step mark therefore rounds up to the
        /// next step.
        /// </summary>
        public void OnStopTrackingTouch(SeekBar seekBar)
        {
            var progress = seekBar.Progress;
            var range = GetStepRange();

            var step = (int)Math.Ceiling(progress / range);

            SetStepOnSeekBar(range, step);

            ViewModel.CambiarIndiceMesesAplazamientoCommand.Execute(step);
        }

        /// <summary>
        /// Gives the progress distance between neighbouring steps on the 100-unit bar. N steps
        /// leave N−1 gaps, so 4 steps give 100 / 3 ≈ 33.33.
        /// </summary>
        private double GetStepRange()
        {
            var steps = ViewModel.NumeroMesesAplazamiento - 1;
            return 100.0 / steps;
        }

        private void SetStepOnSeekBar(double range, int step)
        {
            var progress = step * range;
            // The cast truncates the position. With a spacing of 33.33, step 1 lands at progress
            // 33.
            plazoSeekbar.Progress = (int)progress;
        }
    }
}
