/*
 * Adds a what's-new carousel overlay on top of BaseViewModel. InitTutorial, a protected method for
 * derived classes to call, compares the installed app version with the versions already marked as
 * read. When the current version is unread it fetches the carousel, maps it into a TutorialSeccion
 * and shows the overlay. The overlay's commands then open TutorialViewModel with that section,
 * mark the version as read, or only hide the overlay, and all three are disabled in demo mode.
 * responseTutorial and versionActual carry state from InitTutorial to those commands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CarruselNovedades;
namespace TorteZa.Core.ViewModels
{
    public class BaseTutorialViewModel : BaseTutorialViewModel<string, bool>
    {
        /// <summary>
        /// The string parameter is ignored and the parameterless base Prepare runs instead.
        /// </summary>
        public override void Prepare(string parameter)
        {
            base.Prepare();
        }
    }

    public class BaseTutorialViewModel<TParameter> : BaseTutorialViewModel<TParameter, bool>
    {
    }

    /// <summary>
    /// BaseViewModel that contains Tutorials behavior
    /// </summary>
    public class BaseTutorialViewModel<TParameter, TResult> : BaseViewModel<TParameter, TResult>, IBaseTutorialViewModel
    {
        /// <summary>
        /// Kept from InitTutorial so GoToTutorialExecute can pass its Version to TutorialViewModel.
        /// </summary>
        GetCarruselNovedadesResponse responseTutorial;
        /// <summary>
        /// Installed app version recorded by InitTutorial; NotInterestedExecute marks this value as
        /// read.
        /// </summary>
        private string versionActual;
        #region Properties

        private TutorialSeccion tutorial;

        public TutorialSeccion Tutorial
        {
            get => tutorial;
            set { SetProperty(ref tutorial, value); }
        }

        /// <summary>
        /// Key based on the class that is currently navigating. Derived classes must override this property.
        /// </summary>
        protected virtual string TutorialKey
        {
            // Empty by default; the value is passed as the tutorial Type when navigating.
            get { return string.Empty; }
        }

        private bool _IsTutorialOverlayVisible;
        public bool IsTutorialOverlayVisible
        {
            get => _IsTutorialOverlayVisible;
            set => SetProperty(ref _IsTutorialOverlayVisible, value);
        }

        private string _TutorialTitulo;
        public string TutorialTitulo
        {
            get => _TutorialTitulo;
            set => SetProperty(ref _TutorialTitulo, value);
        }

        private string _TutorialMessage;
        public string TutorialMessage
        {
            get => _TutorialMessage;
            set => SetProperty(ref _TutorialMessage, value);
        }

        private string _SiDeacuerdoText;
        public string SiDeacuerdoText
        {
            get => _SiDeacuerdoText;
            set => SetProperty(ref _SiDeacuerdoText, value);
        }

        private string _CerrarText;
        public string CerrarText
        {
            get => _CerrarText;
            set => SetProperty(ref _CerrarText, value);
        }

        #endregion

        #region Commands

        private IMvxCommand _GoToTutorialCommand;
        public IMvxCommand GoToTutorialCommand =>
            _GoToTutorialCommand ??
            (_GoToTutorialCommand = new MvxCommand(async () => { await GoToTutorialExecute(); },
                () => CanGoToTutorialExecute()));

        private async Task GoToTutorialExecute()
        {
            try
            {
                // The overlay is hidden before navigating, so it stays closed even if navigation
                // fails.
                IsTutorialOverlayVisible = false;
                // Any() throws if Tutoriales is null; the catch below then routes it to
                // HandleTalvotixError.
                if (Tutorial != null && Tutorial.Tutoriales.Any())
                {
                    var args = new TutorialViewModelArgs()
                    {
                        Type = TutorialKey,
                        Tutorial = Tutorial,
                        Version = responseTutorial.Version
                    };
                    await _navigationService.Navigate<TutorialViewModel, TutorialViewModelArgs>(args);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanGoToTutorialExecute()
        {
            // Demo mode disables all three overlay commands, since each uses this as its
            // can-execute check.
            return !ApiSettings.ModoDemoActivo;
        }

        private IMvxCommand _NotInterestedCommand;
        public IMvxCommand NotInterestedCommand =>
            _NotInterestedCommand ??
            (_NotInterestedCommand = new MvxCommand(() => { NotInterestedExecute(); },
                () => CanGoToTutorialExecute()));
        private async void NotInterestedExecute()
        {
            try
            {
                // The manager is resolved from the IoC container on each call instead of being
                // held in a field.
                ICarruselNovedadeManager _tutorialsManager = Mvx.IoCProvider.Resolve<ICarruselNovedadeManager>();
                await _tutorialsManager.MarcarNovedadesComoLeidas(versionActual);
                IsTutorialOverlayVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private IMvxCommand _RecordarMasTardeCommand;
        public IMvxCommand RecordarMasTardeCommand =>
            _RecordarMasTardeCommand ??
            (_RecordarMasTardeCommand = new MvxCommand(() => { RecordarMasTardeExecute(); },
                () => CanGoToTutorialExecute()));
        /// <summary>
        /// Only hides the overlay and stores nothing, so the version stays unread and the next
        /// InitTutorial shows it again.
        /// </summary>
        private async void RecordarMasTardeExecute()
        {
            try
            {
                IsTutorialOverlayVisible = false;

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// async void with an empty catch, so callers cannot await it and any failure leaves the
        /// overlay hidden without a report.
        /// </summary>
        protected async void InitTutorial()
        {
            try
            {
                // Reads the running app's version through MAUI VersionTracking.
                versionActual = Microsoft.Maui.ApplicationModel.VersionTracking.CurrentVersion;
                ICarruselNovedadeManager _tutorialsManager = Mvx.IoCProvider.Resolve<ICarruselNovedadeManager>();
                var novedadesLeidas = await _tutorialsManager.GetCarruselLeido();
                var popup = false;
                if (novedadesLeidas != null && novedadesLeidas.Result != null)
                {
                    // True when nothing has been read or no read entry matches the current
                    // version; with read versions 1.2 and current 1.3 it is true. A null response
                    // or Result leaves it false.
                    popup = !novedadesLeidas.Result.Any() || !novedadesLeidas.Result.Where(p => p.Version == versionActual).Any();
                }
                if (popup)
                {
                    responseTutorial = await _tutorialsManager.GetCarruselNovedades();
                    // The carousel is shown only when the server's version equals the installed
                    // version.
                    if (responseTutorial != null && responseTutorial.Novedades != null && responseTutorial.Version == versionActual)
                    {
                        // Reset first so a failed or skipped mapping leaves the overlay hidden.
                        IsTutorialOverlayVisible = false;
                        if (CanGoToTutorialExecute())
                        {
                            Tutorial = MappingTutorialSection(responseTutorial);
                            if (Tutorial != null && Tutorial.Tutoriales != null)
                            {
                                TutorialTitulo = Tutorial.Titulo;
                                TutorialMessage = Tutorial.Descripcion;
                                // The accept label is upper-cased; the close label keeps its
                                // localized casing.
                                SiDeacuerdoText = GetLocalizedSharedText("Siaprendermas").ToUpper();
                                CerrarText = GetLocalizedSharedText("Cerrar");
                                IsTutorialOverlayVisible = true;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Vista and Titulo are fixed values; only the description and the items come from the
        /// response.
        /// </summary>
        public TutorialSeccion MappingTutorialSection(GetCarruselNovedadesResponse responseTutorial)
        {
            return new TutorialSeccion
            {
                Tutoriales = MappingTutoriales(responseTutorial.Novedades),
                Vista = "HomeResume",
                Titulo = "Bienvenid@ a la APP de Talvotix",
                Descripcion = responseTutorial.Descripcion
            };
        }

        /// <summary>
        /// Each Novedad maps to one Tutorial, with NombreImagen as title, IdNovedad as string Id
        /// and Orden cast to int.
        /// </summary>
        IEnumerable<Tutorial> MappingTutoriales(IEnumerable<Novedad> novedades)
        {
            var tutoriales = new List<Tutorial>();
            foreach (var novedad in novedades)
            {
                var tutorial = new Tutorial()
                {
                    Titulo = novedad.NombreImagen,
                    Descripcion = novedad.Texto,
                    Id = novedad.IdNovedad.ToString(),
                    Orden = (int)novedad.Orden,
                    Image = novedad.Imagen
                };
                tutoriales.Add(tutorial);
            }
            // OrderBy is stable and deferred, so items with equal Orden keep the server's order
            // and sorting happens when the result is enumerated.
            return tutoriales.OrderBy(t => t.Orden);

        }
        #endregion

    }
}
