/*
 * Shows the details of one pending multi-signature operation, fetched through
 * IConfirmingOrdenantesManager.DetalleRecompraFacturas, and offers to sign it, leave it, or open
 * web banking. Initialize copies the navigation arguments, then LoadDetalleInfo parses the
 * operation id as a Guid, requests the detail and maps amounts, account, invoice count and
 * interest rate into bindable properties. Signers already marked Firmado are numbered by
 * MappingDatosFirmantes into ListaFirmasCompletadas. Commands are created lazily and are always
 * executable. FirmarCommand passes this single operation id to MultiFirmaIndividualFirmaViewModel,
 * while the other commands and back navigation close this view model.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Confirming;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TipoAccion = TorteZa.Core.Models.TipoAccion;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation arguments. FirmaPendiente provides the IdOperacion used for the detail request
    /// and for signing, and EsOperacionFirmada is copied as is.
    /// </summary>
    public class MultiFirmaConfirmingOrdenantesRecompraFacturasInfoViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }

        public bool EsOperacionFirmada { get; set; }
    }



    public class MultiFirmaConfirmingOrdenantesRecompraFacturasInfoViewModel : BaseWizardViewModel<MultiFirmaConfirmingOrdenantesRecompraFacturasInfoViewModelArgs>
    {
        public MultiFirmaConfirmingOrdenantesRecompraFacturasInfoViewModel()
        {
        }

        public override bool UsarAspaParaCancelar => false;

        /// <summary>
        /// Only work after base.Initialize is inside the try. Its errors go to HandleTalvotixError
        /// with the second argument true, and IsBusy is cleared in finally on both success and
        /// failure.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                this.Title = GetLocalizedText("Title");
                // This is assigned before the null check, so it holds its value even when no
                // FirmaPendiente arrives and nothing is loaded.
                this.EsOperacionFirmada = this.InputParameter.EsOperacionFirmada;

                FirmasPendientesItemViewModel _operacion = this.InputParameter?.FirmaPendiente;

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
        /// The manager is resolved from the MvvmCross container each time this runs.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            var confirmingManager = Mvx.IoCProvider.Resolve<IConfirmingOrdenantesManager>();
            // A null or malformed IdOperacion makes Guid.Parse throw. That exception is handled by
            // the catch in Initialize, and every detail property keeps its default.
            var response = await confirmingManager.DetalleRecompraFacturas(Guid.Parse(_operacion.IdOperacion));
            // A null response leaves only Title and EsOperacionFirmada set.
            if (response != null) 
            {
                // The subtitle is taken from the list item, not from the response.
                this.Subtitulo = _operacion.Subtitulo;
                this.UsuarioCreador = response.UsuarioCreador;
                // The date is formatted as day/month/year and 24-hour time, using the culture's
                // date separator for '/'. An absent FechaOperacion gives null.
                this.FechaOperacion = response.FechaOperacion.HasValue ? response.FechaOperacion.Value.ToString("dd/MM/yyyy HH:mm") : null;

                this.Titular = response.TitularLinea;
                this.Importe = new AmountViewModel(response.Importe.ToDouble(), "€");
                // Unlike the amounts, CuentaAsociada is always passed through
                // StringToShortOfuscadoCuentaConverter.OfuscarNumero before display.
                this.CuentaAsociada = StringToShortOfuscadoCuentaConverter.OfuscarNumero(response.CuentaAsociada);
                this.CantidadFacturas = response.NumeroFacturas;
                // TotalAbono is filled from the response's TotalCargo field.
                this.TotalAbono = new AmountViewModel(response.TotalCargo.ToDouble(), "€");
                // The rate's ToString result is inserted as the first format argument into the
                // localized InteresPorcentaje template. A template without a matching placeholder
                // would simply leave the value out.
                this.TipoInteres = string.Format(GetLocalizedText("InteresPorcentaje"), response.TipoInteres.ToString());
                this.ImporteLiquidacion = new AmountViewModel(response.ImporteLiquidacion.ToDouble(), "€");

                // HayFirmasCompletadas becomes true only when at least one signer has Firmado set;
                // otherwise the list stays null.
                if (response.DatosFirma.DatosFirmantes != null)
                {
                    // The same Firmado filter is enumerated again when it is passed to
                    // MappingDatosFirmantes.
                    if (response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado).Any())
                    {
                        this.HayFirmasCompletadas = true;
                        this.ListaFirmasCompletadas = MappingDatosFirmantes
                            (
                                response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado)
                            );
                    }
                }
            }
        }

        /// <summary>
        /// Assigns labels by position, counting from 1 in enumeration order. For example, two
        /// signed entries become Firma 1 and Firma 2. No entries produce an empty list.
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

        private AmountViewModel _importe;
        public AmountViewModel Importe { get => _importe; set => SetProperty(ref _importe, value); }

        private string _cuentaAsociada;
        public string CuentaAsociada { get => _cuentaAsociada; set => SetProperty(ref _cuentaAsociada, value); }

        private string _linea;
        public string Linea { get => _linea; set => SetProperty(ref _linea, value); }

        private int _cantidadFacturas;
        public int CantidadFacturas { get => _cantidadFacturas; set => SetProperty(ref _cantidadFacturas, value); }

        private AmountViewModel _totalAbono;
        public AmountViewModel TotalAbono { get => _totalAbono; set => SetProperty(ref _totalAbono, value); }

        private string _tipoInteres;
        public string TipoInteres { get => _tipoInteres; set => SetProperty(ref _tipoInteres, value); }

        private AmountViewModel _importeLiquidacion;
        public AmountViewModel ImporteLiquidacion { get => _importeLiquidacion; set => SetProperty(ref _importeLiquidacion, value); }

        private bool _hayFirmasCompletadas;
        public bool HayFirmasCompletadas { get => _hayFirmasCompletadas; set => SetProperty(ref _hayFirmasCompletadas, value); }

        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;
        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas { get => _listaFirmasCompletadas; set => SetProperty(ref _listaFirmasCompletadas, value); }

        #region Commands
        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        public IMvxAsyncCommand ConsultarBancaDigitalCommand
        {
            // Created on first access and reused afterwards, with a CanExecute that always returns
            // true.
            get => _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(async () => await ExecuteConsultarBancaDigitalCommand(), CanExecuteConsultarBancaDigitalCommand));
        }
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                var manager = Mvx.IoCProvider.Resolve<IConfiguracionManager>();
                // Reads the BancaWeb.Url.Base resource. If this throws, the catch runs and the
                // view stays open.
                ObtenerRecursoResponse recurso = await manager.ObtenerRecurso("BancaWeb.Url.Base");
                // The resource value opens as an ExternalWeb target before this view model closes.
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
        private async Task ExecuteDejarPendienteCommand()
        {
            try
            {
                // Closing is the whole action here; the operation itself is left untouched.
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
                // The signing screen expects a list, which here holds just this operation's
                // IdOperacion.
                var args = new MultiFirmaIndividualFirmaViewModelArgs
                {
                    Operaciones = new List<string> { this.InputParameter.FirmaPendiente.IdOperacion }
                };

                // This view model stays open underneath the signing screen.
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
        /// Overrides back handling to close this view model without calling the base
        /// implementation.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
    }
}
