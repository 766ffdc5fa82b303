/*
 * Drives the loan-simulation screen: three expandable sections for amount, term and loan choice, a
 * seek bar that snaps to one of the view model's term options, and a help balloon. Expanded states
 * flow both ways, from view-model flags through bound helper properties to the layouts, and from
 * the layouts' OnExpandedChanged events back to the view model. The seek bar is split into equal
 * steps, one per entry in Plazos. Releasing it snaps to a step and stores the step index in
 * SliderSelectedValue, while changes to SliderSelectedValue or the end of a term calculation move
 * the bar to the matching step.
 */
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views;
using Com.Skydoves.Balloon;
using System.ComponentModel;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, true)]
    [Register("torteza.droid.views.SimularPrestamoView")]
    public class SimularPrestamoView : BaseFragment<SimularPrestamoViewModel>, SeekBar.IOnSeekBarChangeListener
    {
        private ExpandableModificarCancelarLayout elImportePrestamo;
        private ExpandableModificarCancelarLayout elPlazoPrestamo;
        private ExpandableModificarCancelarLayout elSeleccionarPrestamo;
        private AndroidX.AppCompat.Widget.AppCompatSeekBar plazoSeekbar;
        /// <summary>
        /// Built once in OnCreateView, with the localized "Info" text rendered as HTML, then reused
        /// for every tap on helpInfoSeguro.
        /// </summary>
        private Balloon ballon;
        private ImageView helpInfoSeguro;

        private bool isStepValue = false;

        private bool _importeExpandedHelper;
        private bool _plazosExpandedHelper;
        bool _prestamoExpandedHelper;

        protected override int FragmentId => Resource.Layout.simlcn_simulacion_fragment;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            helpInfoSeguro = view.FindViewById<ImageView>(Resource.Id.helpInfoSeguro);
            var ballonBuilder = IberBalloonBuilder.Create(this.Activity, this);
            ballonBuilder.SetTextIsHtml(true);
            ballon = ballonBuilder.SetText(ViewModel.GetLocalizedText("Info")).Build();

            elImportePrestamo = view.FindViewById<ExpandableModificarCancelarLayout>(Resource.Id.elImportePrestamo);
            var layoutImporte = elImportePrestamo.ContentLayout;
            elPlazoPrestamo = view.FindViewById<ExpandableModificarCancelarLayout>(Resource.Id.elPlazoPrestamo);
            var layoutPlazo = elPlazoPrestamo.ContentLayout;

            plazoSeekbar = layoutPlazo.FindViewById<AndroidX.AppCompat.Widget.AppCompatSeekBar>(Resource.Id.plazoSeekbar);
            plazoSeekbar.SetOnSeekBarChangeListener(this);

            elSeleccionarPrestamo = view.FindViewById<ExpandableModificarCancelarLayout>(Resource.Id.elSeleccionarPrestamo);

            var bindingSet = this.CreateBindingSet<SimularPrestamoView, SimularPrestamoViewModel>();
            bindingSet.Bind(this).For(v => v.ImporteExpandedHelper).To(vm => vm.IsImporteExpanded);
            bindingSet.Bind(this).For(v => v.PlazosExpandedHelper).To(vm => vm.IsPlazosExpanded);
            bindingSet.Bind(this).For(v => v.PrestamoExpandedHelper).To(vm => vm.IsPrestamoExpanded);
            bindingSet.Apply();

            return view;
        }  

        void PlazoSeekbarOnProgressChanged(object sender, SeekBar.ProgressChangedEventArgs progressChangedEventArgs)
        {
            var progress = progressChangedEventArgs.Progress;
            if (isStepValue)
            {
                isStepValue = false;
            }
        }

        public override void OnResume()
        {
            base.OnResume();

            ViewModel.PropertyChanged += ViewModelOnPropertyChanged;

            elImportePrestamo.OnExpandedChanged += Expandable_OnExpandedChanged;
            elPlazoPrestamo.OnExpandedChanged += Expandable_OnExpandedChanged;
            elSeleccionarPrestamo.OnExpandedChanged += Expandable_OnExpandedChanged;

            helpInfoSeguro.Click += HelpInfoSeguro_Click;
        }

        public override void OnPause()
        {
            base.OnPause();

            ViewModel.PropertyChanged -= ViewModelOnPropertyChanged;

            elImportePrestamo.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elPlazoPrestamo.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elSeleccionarPrestamo.OnExpandedChanged -= Expandable_OnExpandedChanged;

            helpInfoSeguro.Click -= HelpInfoSeguro_Click;
        }

        /// <summary>
        /// Only two properties matter. When IsCalculandoPlazos turns false and a term is selected,
        /// the bar moves to that term's position in Plazos; when SliderSelectedValue changes, the
        /// bar moves to that step index. Every other property change is ignored.
        /// </summary>
        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var isCalculandoPlazos = ViewModel.IsCalculandoPlazos;
            if (e.PropertyName.Equals("IsCalculandoPlazos"))
            {
                if (!ViewModel.IsCalculandoPlazos)
                {
                    if (ViewModel.PlazoSelected != null)
                    {
                        var rangeValue = GetStepRange();
                        // PlazoSelected holds a term value, not a position, so IndexOf converts
                        // it. For example, with Plazos 12, 24, 36, 48, 60 and 36 selected, the
                        // index is 2 and the bar goes to 2 × 25 = 50.
                        var step = (int)ViewModel.PlazoSelected;
                        SetStepOnSeekBar(rangeValue, ViewModel.Plazos.IndexOf(step));
                    }
                }
            }
            else
            {
                var model = ViewModel.SliderSelectedValue;
                if (e.PropertyName.Equals("SliderSelectedValue"))
                {
                    var rangeValue = GetStepRange();
                    var step = (int)ViewModel.SliderSelectedValue;
                    SetStepOnSeekBar(rangeValue, step);
                }
            }
        }

        public void OnProgressChanged(SeekBar seekBar, int progress, bool fromUser)
        {
        }

        public void OnStartTrackingTouch(SeekBar seekBar)
        {
        }

        /// <summary>
        /// Snaps the released thumb to a step and reports it. With five terms the range is 25, so a
        /// release at 60 gives 60 / 25 = 2.4, which Math.Ceiling rounds up to step 3. The bar is
        /// then set to 75 and SliderSelectedValue to 3.
        /// </summary>
        public void OnStopTrackingTouch(SeekBar seekBar)
        {
            var progress = seekBar.Progress;
            var rangeValue = GetStepRange();
            var step = (int)Math.Ceiling(progress / rangeValue);
            SetStepOnSeekBar(rangeValue, step);
            ViewModel.SliderSelectedValue = step;
        }

        /// <summary>
        /// Splits a 0–100 progress scale into Plazos.Count − 1 equal intervals, so the first term
        /// sits at 0 and the last at 100; five terms give 100 / 4 = 25.
        /// </summary>
        double GetStepRange()
        {
            var steps = (ViewModel.Plazos?.Count ?? 1) - 1;
            double range = 100d / steps;
            return range;
        }

        /// <summary>
        /// Converts a step index back to progress, and the int cast truncates. With three terms
        /// (range 50) this is exact, but with four terms (range 33.33…) step 1 lands at 33 and step
        /// 2 at 66.
        /// </summary>
        void SetStepOnSeekBar(double range, int step)
        {
            var progress = step * range;
            plazoSeekbar.Progress = (int)progress;
        }

        private void CloseSoftKeyboard(object sender, EventArgs e)
        {
            mKeyboardHandler.CloseSoftKeyboard(false);
        }

        /// <summary>
        /// Writes the user's toggle to the matching view-model flag, then closes the soft keyboard
        /// on every toggle, whichever section sent it.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == elImportePrestamo)
            {
                ViewModel.IsImporteExpanded = e;
            }
            else if (sender == elPlazoPrestamo)
            {
                ViewModel.IsPlazosExpanded = e;
            }
            else if (sender == elSeleccionarPrestamo)
            {
                ViewModel.IsPrestamoExpanded = e;
            }
            mKeyboardHandler.CloseSoftKeyboard(false);
        }

        /// <summary>
        /// Bound from IsImporteExpanded. The setter stores the value and opens or closes the amount
        /// section at once, skipping the call if the layout is not yet assigned.
        /// </summary>
        public bool ImporteExpandedHelper
        {
            get => _importeExpandedHelper;
            set
            {
                _importeExpandedHelper = value;
                if (ImporteExpandedHelper)
                {
                    elImportePrestamo?.ShowNow();
                }
                else
                {
                    elImportePrestamo?.HideNow();
                }
            }
        }
        /// <summary>
        /// Same pattern for the term section, bound from IsPlazosExpanded.
        /// </summary>
        public bool PlazosExpandedHelper
        {
            get => _plazosExpandedHelper;
            set
            {
                _plazosExpandedHelper = value;
                if (PlazosExpandedHelper)
                {
                    elPlazoPrestamo?.ShowNow();
                }
                else
                {
                    elPlazoPrestamo?.HideNow();
                }
            }
        }
        /// <summary>
        /// Same pattern for the loan-choice section, bound from IsPrestamoExpanded.
        /// </summary>
        public bool PrestamoExpandedHelper
        {
            get => _prestamoExpandedHelper;
            set
            {
                _prestamoExpandedHelper = value;
                if (PrestamoExpandedHelper)
                {
                    elSeleccionarPrestamo?.ShowNow();
                }
                else
                {
                    elSeleccionarPrestamo?.HideNow();
                }
            }
        }

        /// <summary>
        /// Shows the balloon anchored below the help icon; the null-conditional call does nothing
        /// if the balloon was not built.
        /// </summary>
        private void HelpInfoSeguro_Click(object sender, EventArgs e)
        {
            ballon?.ShowAlignBottom(helpInfoSeguro);
        }
    }
}
