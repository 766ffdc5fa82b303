/*
 * Shows the detail of one pending direct-debit receipt return that is awaiting signatures.
 * Initialize takes the pending item from the navigation argument, loads the operation through the
 * receipts manager resolved from the IoC container, and copies its fields into bindable
 * properties. Dates are formatted, the charge account is masked and the amount is wrapped with a
 * euro symbol. Signers already marked as signed become numbered rows, which are shown only when at
 * least one exists. One command opens the digital banking web address read from configuration and
 * closes this screen; the other opens the signing screen for this operation.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados.Devoluciones;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Converters;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;
using System.Threading.Tasks;
using Firmante = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante;
using TipoAccion = TorteZa.Core.Models.TipoAccion;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaIndividualDevolucionReciboDetalleViewModel : BaseWizardViewModel<MultiFirmaIndividualDevolucionReciboDetalleViewModelArgs>
    {
        #region Variables

        private string _subtitulo;
        private string _usuarioCreador;
        private string _fechaOperacion;
        private string _titular;
        private string _referenciaDomiciliacion;
        private string _emisora;
        private string _referenciaMandato;
        private string _cuentaCargo;
        private AmountViewModel _importe;
        private string _numReferencia;
        private string _fechaCargo;
        /// <summary>
        /// Only ever set to true, so it stays false when the operation has no signer marked as
        /// signed.
        /// </summary>
        private bool _hayFirmasCompletadas;
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;
        #endregion

        #region Propiedades
        public override bool UsarAspaParaCancelar => false;
		#endregion

		#region Constructor
		public MultiFirmaIndividualDevolucionReciboDetalleViewModel()
        {
            
        }
        #endregion

        #region Lifecycle

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // The busy flag is raised only after the base initialisation finishes, and the
                // finally block clears it on success and on error alike.
                IsBusy = true;

                Title = GetLocalizedText("Title");

                var _firmaPendiente = InputParameter?.FirmaPendiente;

                // Without a pending item nothing is loaded, so every detail property stays null
                // and only the title is shown.
                if(_firmaPendiente is not null)
                {
                    await LoadDetalleInfo(_firmaPendiente);
                }
            }
            catch (Exception ex)
            {
                // Excepción controlada de manera transversal - TODO PÁGINA
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            // new Guid(string) throws FormatException when IdOperacion is not a GUID string. That
            // exception, and any failure from the manager, reaches the catch in Initialize and
            // goes to HandleTalvotixError.
            var _dataOperacion = await Mvx.IoCProvider.Resolve<IRecibosManager>().DetalleOperacionDevolucionReciboPagado(new Guid(_operacion.IdOperacion));

            // A null result leaves every property unset rather than clearing it.
            if (_dataOperacion != null)
            {
                // The subtitle comes from the list item passed in, not from the loaded detail.
                Subtitulo = _operacion.Subtitulo;
                UsuarioCreador = _dataOperacion.Ordenante;
                // A null operation date stays null through ?. instead of becoming text. Otherwise
                // the output is day/month/year followed by 24-hour hours and minutes.
                FechaOperacion = _dataOperacion.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");                 
                Titular = _dataOperacion.Titular;
                ReferenciaDomiciliacion = _dataOperacion.ReferenciaDomiciliacion;
                Emisora = _dataOperacion.Emisora;
                ReferenciaMandato = _dataOperacion.ReferenciaMandato;
                // Only the masked form of the charge account is kept for display.
                CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_dataOperacion.CuentaCargo);
                // The amount is converted to double before being wrapped for display with the euro
                // symbol.
                Importe = new AmountViewModel((double)(double)_dataOperacion.Importe.Value, "€");                
                NumReferencia = _dataOperacion.ReferenciaRecibo;
                FechaCargo = _dataOperacion.FechaCargo?.ToString("dd/MM/yyyy");

                // Both the signature data and its signer list must be present before filtering,
                // because either one may be null.
                if (_dataOperacion.DatosFirma != null && _dataOperacion.DatosFirma.DatosFirmantes != null)
                {
                    if (_dataOperacion.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado).Any())
                    {
                        HayFirmasCompletadas = true;
                        // Only signed entries are mapped. For signers A (signed), B (not signed)
                        // and C (signed), the rows are A as "Firma 1" and C as "Firma 2".
                        ListaFirmasCompletadas = MappingDatosFirmantes(_dataOperacion.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                    }
                    
                }

            }
        }
        /// <summary>
        /// Numbers the signers by their position in the sequence passed in, starting at 1. It
        /// returns an empty list for an empty sequence.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante> _firmas)
        {
            List<DatosFirmasItemViewModel> _listaFirmantes = [];
            int contador = 0;

            foreach (var item in _firmas)
            {
                // The counter is incremented before the row is built, so the first row is labelled
                // "Firma 1" and not "Firma 0".
                contador++;

                DatosFirmasItemViewModel _datosFirma = new()
                {
                    NumFirma = $"Firma {contador}",
                    IdFirmante = item.IdFirmante,
                    FechaCreacion = item.FechaFirma
                };

                _listaFirmantes.Add(_datosFirma);
            }

            return _listaFirmantes;
        }

        #endregion
        #region BindingProperties

        public string Subtitulo
        {
            get => _subtitulo;
            set => SetProperty(ref _subtitulo, value);
        }
        public string UsuarioCreador
        {
            get => _usuarioCreador;
            set => SetProperty(ref _usuarioCreador, value);
        }
        public string FechaOperacion
        {
            get => _fechaOperacion;
            set => SetProperty(ref _fechaOperacion, value);
        }
        public string Titular
        {
            get => _titular;
            set => SetProperty(ref _titular, value);
        }
        public string ReferenciaDomiciliacion
        {
            get => _referenciaDomiciliacion;
            set => SetProperty(ref _referenciaDomiciliacion, value);
        }
        public string Emisora
        {
            get => _emisora;
            set => SetProperty(ref _emisora, value);
        }
        public string ReferenciaMandato
        {
            get => _referenciaMandato;
            set => SetProperty(ref _referenciaMandato, value);
        }
        public string CuentaCargo
        {
            get => _cuentaCargo;
            set => SetProperty(ref _cuentaCargo, value);
        }
        public AmountViewModel Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }
        public string NumReferencia
        {
            get => _numReferencia;
            set => SetProperty(ref _numReferencia, value);
        }
        public string FechaCargo
        {
            get => _fechaCargo;
            set => SetProperty(ref _fechaCargo, value);
        }
        public bool HayFirmasCompletadas
        {
            get => _hayFirmasCompletadas;
            set => SetProperty(ref _hayFirmasCompletadas, value);
        }
        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get => _listaFirmasCompletadas;
            set => SetProperty(ref _listaFirmasCompletadas, value);
        }
        #endregion

        #region Comandos
        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        /// <summary>
        /// The command is created on first access and cached, so later bindings get the same
        /// instance.
        /// </summary>
        public IMvxAsyncCommand ConsultarBancaDigitalCommand => _consultarBancaDigitalCommand ??
            (_consultarBancaDigitalCommand = new MvxAsyncCommand(async () => await ExecuteConsultarBancaDigitalCommand(), CanExecuteConsultarBancaDigitalCommand));

        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                // If the configuration lookup fails, neither the external navigation nor the close
                // runs; the error goes to the catch instead.
                var urlBancaDigital = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                // The URL is opened as an external web action, and this screen is then closed.
                Navigate(string.Empty, TipoAccion.ExternalWeb, urlBancaDigital.Recurso);

                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Always returns true, so the button is never disabled.
        /// </summary>
        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? 
            (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), CanExecuteFirmarCommand));

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                // The signing screen receives a list containing only this operation's id.
                MultiFirmaIndividualFirmaViewModelArgs _parametroBase = new()
                {
                    Operaciones = new() { InputParameter.FirmaPendiente.IdOperacion }
                };

                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(_parametroBase);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Always returns true, so signing is always offered.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            return true;
        }

        /// <summary>
        /// Back navigation closes this view model without any further checks.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            // Nos vamos a la lista de Firmas pendientes
            await _navigationService.Close(this);
        }
        #endregion
    }
}
