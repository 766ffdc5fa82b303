/*
 * Lets the user pick a postponement length in months with a seek bar. The bar's progress is
 * treated as a 0–100 scale split evenly among the view model's month options. Releasing the thumb
 * snaps it to the nearest step at or above its position and sends that index to the view model.
 * When the view model changes the selected index or the minimum or maximum months, the thumb is
 * moved back to the matching step, and the min and max labels are updated.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Content.Res;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using TorteZa.Core.ViewModels;
using Google.Android.Material.Button;
using Google.Android.Material.TextField;
using MvvmCross.Binding.BindingContext;
using MvvmCross.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;


namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.FragmentContainer, true)]
    public class AplazarTransferenciaView : BaseFragment<AplazarTransferenciaViewModel>, SeekBar.IOnSeekBarChangeListener
    {
        protected override int FragmentId => Resource.Layout.aplazar_transferencia_view;

        private EditText etMeses;
        private AppCompatSeekBar plazoSeekbar;
        private CustomTextView tvNumeroMin;
        private CustomTextView tvNumeroMax;
        private View view;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            this.tvNumeroMin = this.view.FindViewById<CustomTextView>(Resource.Id.tvNumeroMin);
            this.tvNumeroMax = this.view.FindViewById<CustomTextView>(Resource.Id.tvNumeroMax);
            this.etMeses = this.view.FindViewById<EditText>(Resource.Id.etMeses);
            // Focusing the months field does not open the soft keyboard.
            this.etMeses.ShowSoftInputOnFocus = false;
            this.plazoSeekbar = this.view.FindViewById<AppCompatSeekBar>(Resource.Id.seekBarMeses);
            // The fragment is its own listener, and only OnStopTrackingTouch does any work.
            this.plazoSeekbar.SetOnSeekBarChangeListener(this);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Subscribed only while resumed and removed in OnPause, so view model changes do not
            // move the seek bar of a paused fragment.
            this.ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        public override void OnPause()
        {
            base.OnPause();
            this.ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals(nameof(this.ViewModel.IndiceMesesAplazamientoSeleccionado)))
            {
                // The step width is recomputed on each change because the number of month options
                // may have changed since the last call.
                double range = this.GetStepRange();
                int step = this.ViewModel.IndiceMesesAplazamientoSeleccionado;

                this.SetStepOnSeekBar(range, step);
            }
            if (e.PropertyName == nameof(this.ViewModel.MaximoMesesAplazamiento))
            {
                // Ya tenemos número máximo y mínimo de meses, calculamos el length del step
                double range = this.GetStepRange();
                int step = this.ViewModel.IndiceMesesAplazamientoSeleccionado;

                this.SetStepOnSeekBar(range, step);

                this.tvNumeroMax.Text = this.ViewModel.MaximoMesesAplazamiento;
            }

            if (e.PropertyName == nameof(this.ViewModel.MinimoMesesAplazamiento))
            {
                double range = this.GetStepRange();
                int step = this.ViewModel.IndiceMesesAplazamientoSeleccionado;

                this.SetStepOnSeekBar(range, step);

                this.tvNumeroMin.Text = this.ViewModel.MinimoMesesAplazamiento;
            }
        }
        /// <summary>
        /// Progress during a drag is ignored. The index is committed only when the finger lifts.
        /// </summary>
        public void OnProgressChanged(SeekBar seekBar, int progress, bool fromUser)
        {

        }
        public void OnStartTrackingTouch(SeekBar seekBar)
        {

        }
        /// <summary>
        /// Example: with NumeroMesesAplazamiento 5, the step range is 25. A release at progress 60
        /// gives ceiling(2.4) = 3, so the thumb moves to 75 and index 3 goes to the view model.
        /// Ceiling means any position past a step point moves up to the next one.
        /// </summary>
        public void OnStopTrackingTouch(SeekBar seekBar)
        {
            int progress = seekBar.Progress;
            double range = this.GetStepRange();
            int step = (int)Math.Ceiling(progress / range);

            this.SetStepOnSeekBar(range, step);

            this.ViewModel.CambiarIndiceMesesAplazamientoCommand.Execute(step);
        }
        /// <summary>
        /// Splits the 100 progress units into count minus one gaps, so index 0 sits at 0 and the
        /// last index sits at 100. Four options give a width of 33.33.
        /// </summary>
        private double GetStepRange()
        {
            int numberOfMeses = this.ViewModel.NumeroMesesAplazamiento - 1;
            double stepRange = 100.0 / numberOfMeses;
            return stepRange;
        }
        /// <summary>
        /// The cast to int drops the fraction. For example, step 2 with range 33.33 gives 66.67,
        /// which sets progress 66.
        /// </summary>
        private void SetStepOnSeekBar(double range, int step)
        {
            // Seteamos el Progress indicador del seekbar
            var resp = step * range;
            this.plazoSeekbar.Progress = (int)resp;
        }
    }
}
