/*
 * Drives a short onboarding carousel of two fixed slides, shown once before the Beltelin main
 * screens. Initialize sets the title and builds the slides, with IsBusy raised meanwhile.
 * SlideSeleccionadaIndex is the only paging state: the Siguiente, Atras and Empezar commands move
 * it, and its setter re-raises the three computed visibility flags. Empezar records the welcome as
 * seen through ITutorialManager, navigates to the next screen for the platform, and then removes
 * this one.
 */
using TorteZa.Core.JaltatixManagers;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;
using TorteZa.Core.Presenters;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class BeltelinPrimerosPasosViewModel : BaseViewModel
    {
        private readonly ITutorialManager _tutorialManager;

        /// <summary>
        /// The tutorial manager is resolved from the MvvmCross IoC container when the view model is
        /// constructed, so it must be registered before this screen is created.
        /// </summary>
        public BeltelinPrimerosPasosViewModel()
        {
            _tutorialManager = Mvx.IoCProvider.Resolve<ITutorialManager>();
        }

        public async override Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Slides are built after the title. A failure here goes to HandleTalvotixError,
                // and the finally block still clears IsBusy.
                LoadSlides();
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Builds the slide list locally and assigns it to Slides once, so the view gets one change
        /// notification. Each slide takes an icon resource key plus a localized title and
        /// description.
        /// </summary>
        private void LoadSlides()
        {
            List<BeltelinPrimerosPasosSlideItemViewModel> slides = new List<BeltelinPrimerosPasosSlideItemViewModel>();

            slides.Add(new BeltelinPrimerosPasosSlideItemViewModel()
            {
                Icono = "icon_talvotix_movil",
                Titulo = GetLocalizedText("CreamosBeltelinTitulo"),
                Descripcion = GetLocalizedText("CreamosBeltelinDescripcion"),
            });
            slides.Add(new BeltelinPrimerosPasosSlideItemViewModel()
            {
                Icono = "icon_pedir_ayuda_beltelin",
                Titulo = GetLocalizedText("PideAyudaTitulo"),
                Descripcion = GetLocalizedText("PideAyudaDescripcion"),
            });

            Slides = slides;
        }

        private IEnumerable<BeltelinPrimerosPasosSlideItemViewModel> _slides;
        public IEnumerable<BeltelinPrimerosPasosSlideItemViewModel> Slides
        {
            // Before LoadSlides runs, or if it throws, this returns null. The visibility flags
            // below check for null before counting.
            get { return _slides!; }
            set { SetProperty(ref _slides, value); }
        }

        private int _slideSeleccionadaIndex;
        public int SlideSeleccionadaIndex
        {
            get { return _slideSeleccionadaIndex; }
            // AtrasVisible, SiguienteVisible and EmpezarVisible are computed from this index and
            // have no setters, so each change must raise their notifications here or the buttons
            // would not update.
            set
            {
                SetProperty(ref _slideSeleccionadaIndex, value);
                RaisePropertyChanged(nameof(AtrasVisible));
                RaisePropertyChanged(nameof(SiguienteVisible));
                RaisePropertyChanged(nameof(EmpezarVisible));
            }
        }

        /// <summary>
        /// Count() - 1 is the last index. With the two slides built here, index 0 shows Siguiente
        /// and index 1 hides it.
        /// </summary>
        public bool SiguienteVisible => Slides != null && SlideSeleccionadaIndex < (Slides.Count() - 1);

        private IMvxCommand _siguienteCommand;
        public IMvxCommand SiguienteCommand => _siguienteCommand ?? (_siguienteCommand = new MvxCommand(() => ExecuteSiguienteCommand()));
        private void ExecuteSiguienteCommand()
        {
            // This has no upper bound. The view is expected to hide the button on the last slide
            // through SiguienteVisible.
            SlideSeleccionadaIndex++;
        }

        public bool AtrasVisible => SlideSeleccionadaIndex != 0;

        private IMvxAsyncCommand _atrasCommand;
        public IMvxAsyncCommand AtrasCommand => _atrasCommand ?? (_atrasCommand = new MvxAsyncCommand(async () => await ExecuteAtrasCommand()));
        private async Task ExecuteAtrasCommand()
        {
            // On the first slide, going back finishes the tutorial in the same way as Empezar. On
            // any other slide it steps back one.
            if (SlideSeleccionadaIndex == 0)
            {
                await EmpezarCommand.ExecuteAsync();
            }
            else
            {
                SlideSeleccionadaIndex--;
            }
        }

        /// <summary>
        /// Only the last slide shows Empezar. With two slides this means index 1, which is exactly
        /// when SiguienteVisible is false.
        /// </summary>
        public bool EmpezarVisible => Slides != null && SlideSeleccionadaIndex == (Slides.Count() - 1);

        private IMvxAsyncCommand _empezarCommand;
        public IMvxAsyncCommand EmpezarCommand => _empezarCommand ?? (_empezarCommand = new MvxAsyncCommand(async () => await ExecuteEmpezarCommand()));
        private async Task ExecuteEmpezarCommand()
        {
            try
            {
                // The tutorial is marked as seen before navigating. If navigation then throws, the
                // flag is already stored.
                _tutorialManager.MarcarBienvenidaBeltelinComoVisto();

                if (App.IsAndroid())
                {
                    await _navigationService.Navigate<BeltelinMainViewModel>();
                }
                else
                {
                    await _navigationService.Navigate<BeltelinHomeResumenViewModel>();
                }

                
                // This check is separate from the IsAndroid check above. A platform that is
                // neither goes to BeltelinHomeResumenViewModel and then gets the Android close
                // hint.
                if (App.IsiOS())
                {
                    // This screen is removed only after navigation has been awaited, so the new
                    // screen is already shown when this one leaves the stack.
                    _navigationService.ChangePresentation(new MvxRemovePresentationHint(this.GetType()));
                }
                else
                {
                    _navigationService.ChangePresentation(new CloseCurrentAndroidActivityPresentationHint());
                }
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }

        }

    }


    /// <summary>
    /// Holds the data for one carousel slide. The strings start empty rather than null, so bindings
    /// always receive a string.
    /// </summary>
    public class BeltelinPrimerosPasosSlideItemViewModel : ParcialBaseViewModel
    {
        private string _icono = string.Empty;
        public string Icono { get { return _icono; } set { SetProperty(ref _icono, value); } }

        private string _titulo = string.Empty;
        public string Titulo { get { return _titulo; } set { SetProperty(ref _titulo, value); } }

        private string _descripcion = string.Empty;
        public string Descripcion { get { return _descripcion; } set { SetProperty(ref _descripcion, value); } }
    }
}
