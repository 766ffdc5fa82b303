/*
 * Shows the user's correspondence mailbox as messages grouped by month, loaded page by page from
 * the correspondence manager. Initialize loads the mailbox intro and then the first page. After
 * both, it opens a help dialog if the swipe tutorial has not been read and this view model is
 * still the one on screen. Each new page is appended to listMensajes, and the whole list is
 * regrouped into Correspondencia, so earlier pages stay visible. countPage records the last page
 * fetched, and PaginacionDisponible gates the "see more" command. Selecting a message fetches its
 * document, opens it as a PDF and marks the message read, which lowers the manager's unread count.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class BeltelinBuzonCorrespondenciaViewModel : BaseViewModel
    {      
        private readonly IBuzonManager _buzonManager;
        private readonly ILocalizationService _localizationService;
        private readonly Managers.IDocumentManager _documentManager;
        private readonly IBeltelinManager _beltelinManager;
        /// <summary>
        /// The same key is used to ask the Beltelin manager whether the help was read and is passed
        /// as the dialog's TutorialKey.
        /// </summary>
        private const string KeyTutorial = "correspondencia_deslizar";



        /// <summary>
        /// Set only while a further page is loading; the initial load reports through IsBusy
        /// instead.
        /// </summary>
        private bool _cargandoMovimientos = false;
        public bool CargandoMovimientos
        {
            get => _cargandoMovimientos;
            set => SetProperty(ref _cargandoMovimientos, value);
        }
        /// <summary>
        /// Month groups bound by the view. Each load replaces the whole value, and a response with
        /// no messages sets it to null, which also makes NoDataStr show the no-data text.
        /// </summary>
        private IEnumerable<ItemGroup<BuzonItemViewModel>> _Correspondencia;
        public IEnumerable<ItemGroup<BuzonItemViewModel>> Correspondencia
        {
            get { return _Correspondencia; }
            set
            {
                SetProperty(ref _Correspondencia, value);
            }
        }

        /// <summary>
        /// The managers are resolved from the MvvmCross IoC container at construction instead of
        /// being passed in.
        /// </summary>
        public BeltelinBuzonCorrespondenciaViewModel()
        {
            _buzonManager = Mvx.IoCProvider.Resolve<IBuzonManager>();
            _localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
            _documentManager = Mvx.IoCProvider.Resolve<Managers.IDocumentManager>();
            _beltelinManager = Mvx.IoCProvider.Resolve<IBeltelinManager>();
        }



        /// <summary>
        /// The order of steps matters: the intro loads before the first page, and the help dialog
        /// is considered only after both. The check against the current presenter keeps the dialog
        /// from opening if another view model became current during those awaits.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));


                await _buzonManager.LoadBuzonIntro();
                await LoadCorrespondenciaInicial();

                if (!_beltelinManager.AyudaLeida(KeyTutorial) &&
                   Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel == this)
                {
                    BeltelinDialogoAyudaViewModelArgs arg = new BeltelinDialogoAyudaViewModelArgs()
                    {
                        NombreIcono = "icon_hand_scroll",
                        TextoAyuda = GetLocalizedText("BeltelinAyuda"),
                        TutorialKey = KeyTutorial
                    };
                    await _navigationService.Navigate<BeltelinDialogoAyudaViewModel, BeltelinDialogoAyudaViewModelArgs>(arg);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Setting this also raises CanExecuteChanged on the see-more command, whose CanExecute
        /// just returns this flag. Reading VerMasCorrespondenciaCommand here creates the command on
        /// first use.
        /// </summary>
        private bool _paginacionDisponible = false;
        public bool PaginacionDisponible
        {
            get => _paginacionDisponible;
            set
            {
                SetProperty(ref _paginacionDisponible, value);
                VerMasCorrespondenciaCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// One-based number of the last page requested. It starts at 1 for the initial load and is
        /// advanced by the see-more command.
        /// </summary>
        int countPage = 1;
        /// <summary>
        /// Every message received so far, across all pages; grouping always runs over this full
        /// list, not just the newest page.
        /// </summary>
        List<CorrespondenciaMensajeDto> listMensajes = new List<CorrespondenciaMensajeDto>();

        /// <summary>
        /// Método que se realiza cuando se inicia la vista
        /// </summary>
        /// <returns></returns>
        private async Task LoadCorrespondenciaInicial()
        {
            try
            {


                IsBusy = true;

                var correspondenciaManager = Mvx.IoCProvider.Resolve<ICorrespondenciaManager>();
                GetCorrespondenciaRequest request = new GetCorrespondenciaRequest()
                {
                    Agrupacion = new() { AgrupacionCorrespondenciaEnumDto.Mes },
                    PaginaAMostrar = countPage

                };

                var mensajes = await correspondenciaManager.GetCorrespondencia(request);
                // More pages exist while the current page is below the server's total. For
                // example, page 1 of 3 enables see-more, and page 3 of 3 disables it.
                PaginacionDisponible = countPage < mensajes.TotalPaginasTodos;

                if (mensajes != null && mensajes.Mensajes != null && mensajes.Mensajes.Any())
                {

                    listMensajes.AddRange(mensajes.Mensajes);
                    var _languageService = Mvx.IoCProvider.Resolve<ILocalizationService>();

                    var culture = new CultureInfo(_languageService.GetCurrentCulture());
                    // Group keys are the full month name and four-digit year in the user's current
                    // culture, with the first letter capitalized. Groups keep the order in which
                    // each month first appears in listMensajes.
                    var mensajesPorFecha = new ObservableCollection<ItemGroup<BuzonItemViewModel>>(from m in listMensajes
                                                                                                   group m by m.Fecha.ToString("MMMM yyyy", culture).CapitalizeFirst() into Group
                                                                                                   select new ItemGroup<BuzonItemViewModel>(0, Group.Key, Group.Select(me => new BuzonItemViewModel(me))));
                    Correspondencia = mensajesPorFecha;
                }
                else
                {
                    Correspondencia = null;
                }
                // Empty when at least one group exists, otherwise the localized no-data text.
                NoDataStr = Correspondencia != null && Correspondencia.Any() ? string.Empty : GetLocalizedText("NoData");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private IMvxAsyncCommand _verMasCorrespondenciaCommand;
        public IMvxAsyncCommand VerMasCorrespondenciaCommand
        {
            get
            {

                // Built once on first access; its CanExecute reads PaginacionDisponible, so the
                // button follows that flag.
                return _verMasCorrespondenciaCommand ?? (_verMasCorrespondenciaCommand = new MvvmCross.Commands.MvxAsyncCommand(async () => await ExecuteVerMasCorrespondenciaCommand(), () => CanExecuteVerMasCorrespondenciaCommand()));

            }
        }

        /// <summary>
        /// Fetches the next page with the same request shape as the initial load and appends it to
        /// the accumulated list. Progress is shown through CargandoMovimientos rather than IsBusy.
        /// </summary>
        private async Task ExecuteVerMasCorrespondenciaCommand()
        {
            CargandoMovimientos = true;
            try
            {


                // Incremented before the request; on failure it is stepped back below, while
                // messages already in the list are kept.
                countPage++;

                var correspondenciaManager = Mvx.IoCProvider.Resolve<ICorrespondenciaManager>();
                GetCorrespondenciaRequest request = new GetCorrespondenciaRequest()
                {
                    Agrupacion = new() { AgrupacionCorrespondenciaEnumDto.Mes },
                    PaginaAMostrar = countPage
                };

                var mensajes = await correspondenciaManager.GetCorrespondencia(request);
                PaginacionDisponible = countPage < mensajes.TotalPaginasTodos;

                if (mensajes != null && mensajes.Mensajes != null && mensajes.Mensajes.Any())
                {

                    listMensajes.AddRange(mensajes.Mensajes);
                    var _languageService = Mvx.IoCProvider.Resolve<ILocalizationService>();

                    var culture = new CultureInfo(_languageService.GetCurrentCulture());
                    // Regrouping the whole accumulated list means a month split across two pages
                    // ends up in one group, not two.
                    var mensajesPorFecha = new ObservableCollection<ItemGroup<BuzonItemViewModel>>(from m in listMensajes
                                                                                                   group m by m.Fecha.ToString("MMMM yyyy", culture).CapitalizeFirst() into Group
                                                                                                   select new ItemGroup<BuzonItemViewModel>(0, Group.Key, Group.Select(me => new BuzonItemViewModel(me))));
                    Correspondencia = mensajesPorFecha;
                }
                else
                {
                    Correspondencia = null;
                }
                NoDataStr = Correspondencia != null && Correspondencia.Any() ? string.Empty : GetLocalizedText("NoData");
            }
            catch (Exception ex)
            {
                countPage--;
                await HandleTalvotixError(ex);
            }
            finally
            {
                CargandoMovimientos = false;
            }
        }

        private bool CanExecuteVerMasCorrespondenciaCommand()
        {
            return PaginacionDisponible;
        }

        private IMvxAsyncCommand<BuzonItemViewModel> _SelectCorrespondenciaCommand;
        public IMvxAsyncCommand<BuzonItemViewModel> SelectCorrespondenciaCommand
        {
            get
            {
                return _SelectCorrespondenciaCommand ?? (_SelectCorrespondenciaCommand = new MvvmCross.Commands.MvxAsyncCommand<BuzonItemViewModel>(async (mensaje) => await ExecuteSelectCorrespondenciaCommand(mensaje)));
            }
        }

        /// <summary>
        /// Requests the document by the message's reference code. The document opens only when the
        /// response carries non-empty content, but the read marking below runs whenever the request
        /// does not throw.
        /// </summary>
        private async Task ExecuteSelectCorrespondenciaCommand(BuzonItemViewModel mensaje)
        {
            var correspondenciaManager = Mvx.IoCProvider.Resolve<ICorrespondenciaManager>();

            try
            {
                GetDocumentoRequest request = new GetDocumentoRequest
                {
                    CodigosReferenciaCifrados = new List<string> { mensaje.CodRef }
                };

                var responseDocumento = await correspondenciaManager.GenerarDocumento(request);
                if (responseDocumento != null && !string.IsNullOrEmpty(responseDocumento.Documento))
                {
                    await MostrarDocumento(responseDocumento.Documento, mensaje.Subject);
                }
                // Guarded by IsRead, so opening the same message again does not lower TotalNuevos
                // a second time.
                if (!mensaje.IsRead)
                {
                    mensaje.IsRead = true;
                    Mvx.IoCProvider.Resolve<IBuzonManager>().TotalNuevos -= 1;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Expects base64 content, which is decoded to bytes for the document manager. The file
        /// name is the subject, an underscore, today's date as two-digit day, two-digit month and
        /// four-digit year, then ".pdf". Malformed base64 throws FormatException, which is passed
        /// to HandleTalvotixError like any other failure.
        /// </summary>
        public async Task MostrarDocumento(string responseDocumento, string nombre)
        {
            try
            {
                IsBusy = true;
                await Mvx.IoCProvider.Resolve<Managers.IDocumentManager>().
                    OpenPdf(Convert.FromBase64String(responseDocumento), nombre + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", nombre);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
