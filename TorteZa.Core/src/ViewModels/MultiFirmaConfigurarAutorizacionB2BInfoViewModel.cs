/*
 * Shows the details of one pending multi-signature operation, fetched through
 * IDomiciliacionesConfigurarAutorizacionManager, and offers three actions: sign it, leave it, or
 * open web banking. Initialize copies the navigation arguments, then LoadDetalleInfo parses the
 * operation id as a Guid, requests the detail and fills the bindable properties. Which account,
 * date and amount fields get values depends on whether the new authorization type is Especifica.
 * Signers already marked Firmado are numbered by MappingDatosFirmantes into
 * ListaFirmasCompletadas. FirmarCommand opens MultiFirmaIndividualFirmaViewModel for this
 * operation, while the other commands and back navigation close this view model.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Domiciliaciones;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.ConfigurarAutorizacion;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Localization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TipoAccion = TorteZa.Core.Models.TipoAccion;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaConfigurarAutorizacionB2BInfoViewModel : BaseWizardViewModel<MultiFirmaConfigurarAutorizacionB2BInfoViewModelArgs>
    {
        public MultiFirmaConfigurarAutorizacionB2BInfoViewModel()
        {
        }

        public override bool UsarAspaParaCancelar => false;

        /// <summary>
        /// base.Initialize runs outside the try, so its exceptions are not routed to
        /// HandleTalvotixError. Everything after it is routed there with the second argument true,
        /// and IsBusy is reset in finally whether loading succeeds or fails.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                this.Title = GetLocalizedText("Title");
                // This is set before the load, so the flag has its value even when FirmaPendiente
                // is null and nothing else is loaded.
                this.EsOperacionFirmada = this.InputParameter.EsOperacionFirmada;

                FirmasPendientesItemViewModel _operacion = this.InputParameter?.FirmaPendiente;

                // With no FirmaPendiente, every detail property keeps its default: null strings
                // and false flags.
                if (_operacion != null)
                    await LoadDetalleInfo(_operacion);
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// The manager is resolved from the MvvmCross container on each call rather than kept in a
        /// field.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            var configurarAutCGestionManager = Mvx.IoCProvider.Resolve<IDomiciliacionesConfigurarAutorizacionManager>();
            // Guid.Parse throws for a null or malformed IdOperacion. The exception reaches the
            // catch in Initialize, and all detail properties stay unset.
            var response = await configurarAutCGestionManager.GetDetalleOperacionConfigurarAutorizacion(Guid.Parse(_operacion.IdOperacion));
            // A null response leaves only Title and EsOperacionFirmada populated.
            if (response != null) 
            {
                // Subtitulo comes from the list item passed in, not from the service response.
                this.Subtitulo = _operacion.Subtitulo;
                this.UsuarioCreador = response.Ordenante;
                // The format gives day/month/year followed by 24-hour time, and the '/' becomes
                // the current culture's date separator. A missing FechaOrden yields null, not an
                // empty string.
                this.FechaOperacion = response.FechaOrden.HasValue ? response.FechaOrden.Value.ToString("dd/MM/yyyy HH:mm") : null;

                this.Titular = response.TitularDomiciliacion;
                this.ReferenciaDomiciliacion = response.ReferenciaDomiciliacion;
                this.Emisora = response.Emisora;
                this.ReferenciaMandato = response.ReferenciaMandato;
                // This flag selects which branch below fills the account, expiry and amount
                // fields. It is also exposed as a bindable property.
                this.EsDiscreta = response.TipoAutorizacionNueva == TipoAutorizacion.Especifica;
                if (this.EsDiscreta)
                {
                    // On this path CuentaCargo is shown exactly as received. The other branch
                    // passes it through StringToShortOfuscadoCuentaConverter.OfuscarNumero.
                    this.CuentaCargo = response.CuentaCargo;
                    this.NuevaAutorizacion = response.TipoAutorizacionNueva.ToString();
                    // Only the first entry of AutorizacionesEspecificas is read, here and again
                    // for Importe. Its HastaFechaVencimiento is formatted as a date without time,
                    // or gives null when absent.
                    this.FechaVencimiento = response.AutorizacionesEspecificas.FirstOrDefault().HastaFechaVencimiento.HasValue ? response.AutorizacionesEspecificas.FirstOrDefault().HastaFechaVencimiento.Value.ToString("dd/MM/yyyy") : null;
                    this.TipoAutorizacionActual = response.TipoAutorizacionActual.ToString();
                    this.Importe = new AmountViewModel(Convert.ToDouble(response.AutorizacionesEspecificas.FirstOrDefault().HastaImporte), "€");
                }
                else
                {
                    // FechaVencimiento and Importe are not assigned on this path, so they stay
                    // null.
                    this.CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(response.CuentaCargo);
                    this.NuevaAutorizacion = response.TipoAutorizacionNueva.ToString();
                    this.TipoAutorizacionActual = response.TipoAutorizacionActual.ToString();
                }

                // HayFirmasCompletadas stays false and ListaFirmasCompletadas stays null unless at
                // least one signer has Firmado set.
                if (response.Firmantes.DatosFirmantes != null)
                {
                    // The Firmado filter is enumerated twice: once by Any and again when
                    // MappingDatosFirmantes walks it.
                    if (response.Firmantes.DatosFirmantes.Where(_list => _list.Firmado).Any())
                    {
                        this.HayFirmasCompletadas = true;
                        this.ListaFirmasCompletadas = MappingDatosFirmantes
                            (
                                response.Firmantes.DatosFirmantes.Where(_list => _list.Firmado)
                            );
                    }
                }
            }
        }

        /// <summary>
        /// Numbers signers by their position in the sequence, starting at 1, whatever their
        /// IdFirmante. For example, three signed entries become Firma 1, Firma 2 and Firma 3 in
        /// enumeration order. An empty sequence returns an empty list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante> _firmas)
        {
            List<DatosFirmasItemViewModel> res = new List<DatosFirmasItemViewModel>();

            int iter = 0;
            foreach (var firma in _firmas)
            {
                iter++;
                var firmaModel = new DatosFirmasItemViewModel
                {
                    NumFirma = $"Firma {iter}",
                    IdFirmante = firma.IdFirmante,
                    FechaCreacion = firma.FechaFirma
                };
                res.Add(firmaModel);
            }
            return res;
        }

        private bool _esOperacionFirmada;
        public bool EsOperacionFirmada { get => _esOperacionFirmada; set => SetProperty(ref _esOperacionFirmada, value); }

        private string _subtitulo;
        public string Subtitulo { get => _subtitulo; set => SetProperty(ref _subtitulo, value); }

        private string _usuarioCreador;
        public string UsuarioCreador { get => _usuarioCreador; set => SetProperty(ref _usuarioCreador, value); }

        private string _fechaOperacion;
        public string FechaOperacion { get => _fechaOperacion; set => SetProperty(ref _fechaOperacion, value); }


        private string _titular;
        public string Titular { get => _titular; set => SetProperty(ref _titular, value); }

        private string _referenciaDomiciliacion;
        public string ReferenciaDomiciliacion { get => _referenciaDomiciliacion; set => SetProperty(ref _referenciaDomiciliacion, value); }

        private string _emisora;
        public string Emisora { get => _emisora; set => SetProperty(ref _emisora, value); }

        private string _referenciaMandato;
        public string ReferenciaMandato { get => _referenciaMandato; set => SetProperty(ref _referenciaMandato, value); }

        private bool _esDiscreta;
        public bool EsDiscreta { get => _esDiscreta; set => SetProperty(ref _esDiscreta, value); }

        private string _cuentaCargo;
        public string CuentaCargo { get => _cuentaCargo; set => SetProperty(ref _cuentaCargo, value); }

        private string _nuevaAutorizacion;
        public string NuevaAutorizacion { get => _nuevaAutorizacion; set => SetProperty(ref _nuevaAutorizacion, value); }

        private string _fechaVencimiento;
        public string FechaVencimiento { get => _fechaVencimiento; set => SetProperty(ref _fechaVencimiento, value); }

        private string _tipoAutorizacionActual;
        public string TipoAutorizacionActual { get => _tipoAutorizacionActual; set => SetProperty(ref _tipoAutorizacionActual, value); }

        private AmountViewModel _importe;
        public AmountViewModel Importe { get => _importe; set => SetProperty(ref _importe, value); }

        private bool _hayFirmasCompletadas;
        public bool HayFirmasCompletadas { get => _hayFirmasCompletadas; set => SetProperty(ref _hayFirmasCompletadas, value); }

        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;
        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas { get => _listaFirmasCompletadas; set => SetProperty(ref _listaFirmasCompletadas, value); }

        #region Commands
        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        public IMvxAsyncCommand ConsultarBancaDigitalCommand
        {
            // The command is created on first read and cached in the field, so every binding gets
            // the same instance. Its CanExecute always returns true, so it is never disabled.
            get => _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(async () => await ExecuteConsultarBancaDigitalCommand(), CanExecuteConsultarBancaDigitalCommand));
        }
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                var manager = Mvx.IoCProvider.Resolve<IConfiguracionManager>();
                // Fetches the configuration resource keyed BancaWeb.Url.Base. If this call throws,
                // the catch runs and the view model stays open.
                ObtenerRecursoResponse recurso = await manager.ObtenerRecurso("BancaWeb.Url.Base");
                // The resource value is passed as the target of an ExternalWeb action, and this
                // view model then closes itself.
                Navigate(string.Empty, TipoAccion.ExternalWeb, recurso.Recurso, string.Empty, false);
                await _navigationService.Close(this);

            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc);
            }
        }
        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _dejarPendienteCommand;
        public IMvxAsyncCommand DejarPendienteCommand
        {
            get => _dejarPendienteCommand ?? (_dejarPendienteCommand = new MvxAsyncCommand(async () => await ExecuteDejarPendienteCommand(), CanExecuteDejarPendienteCommand));
        }
        /// <summary>
        /// This only closes the view model. Nothing is sent about the operation, which is left as
        /// it was.
        /// </summary>
        private async Task ExecuteDejarPendienteCommand()
        {
            try
            {
                await _navigationService.Close(this);
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc);
            }
        }
        private bool CanExecuteDejarPendienteCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand
        {
            get => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), CanExecuteFirmarCommand));
        }
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                // The signing screen takes a list, here holding just this operation's IdOperacion.
                // A null FirmaPendiente raises a NullReferenceException, which ends up in
                // HandleTalvotixError.
                var args = new MultiFirmaIndividualFirmaViewModelArgs
                {
                    Operaciones = new List<string> { this.InputParameter.FirmaPendiente.IdOperacion }
                };

                // This view model is not closed here, so it remains beneath the signing screen.
                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(args);
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc);
            }
        }
        private bool CanExecuteFirmarCommand()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Back navigation closes this view model directly without calling the base implementation.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
    }

    /// <summary>
    /// FirmaPendiente supplies the IdOperacion used both for the detail request and by
    /// FirmarCommand. EsOperacionFirmada is copied unchanged into the view model.
    /// </summary>
    public class MultiFirmaConfigurarAutorizacionB2BInfoViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }

        public bool EsOperacionFirmada { get; set; }
    }
}
