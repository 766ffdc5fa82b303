/*
 * Shows the detail of one transfer that needs several signatures, with three exits: sign, leave
 * pending, or open web banking. Initialize copies the signed flag and, when a pending item is
 * present, LoadDetalleInfo fetches the transfer by the item's GUID and fills the bindable
 * properties. Dates arrive as yyyyMMdd strings and are reformatted for display. The status text
 * and its visibility are worked out in order from the response, the SEPA preferente flag and the
 * pending item's own Estado. Signed signers become numbered rows through MappingDatosFirmantes.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Firmante = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante;
using TipoAccion = TorteZa.Core.Models.TipoAccion;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaPfmInfoViewModel : BaseWizardViewModel<MultiFirmaPfmInfoViewModelArgs>
    {
        public MultiFirmaPfmInfoViewModel() : base()
        {
        }

        public override bool UsarAspaParaCancelar => false;

        /// <summary>
        /// Wraps the load in IsBusy and clears it in finally, so an error never leaves the busy
        /// state on. Load failures are handled with true, whereas the commands below pass false.
        /// Without a FirmaPendiente, only the title and the signed flag are set.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                this.Title = this.GetLocalizedText("Title");

                this.EsOperacionFirmada = this.InputParameter.EsOperacionFirmada;

                var _operacion = this.InputParameter?.FirmaPendiente;
                if (_operacion != null)
                {
                    await LoadDetalleInfo(_operacion);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// There is no branch on operation type: every pending item is fetched as a transfer.
        /// IdOperacion must parse as a GUID or new Guid throws, and a null response leaves every
        /// detail property unset.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            // Recuperamos los datos de operacion a partir del codigo de operación
            var managerTransferencia = Mvx.IoCProvider.Resolve<ITransferenciaManager>();
            TransferenciaDetalleApiResponse response = await managerTransferencia.ObtenerTransferencia(new Guid(_operacion.IdOperacion));

            if (response != null)
            {
                // The subtitle depends on SepaPreferente; the else-if covers exactly the false
                // case, so one of the two branches always runs.
                if (response.SepaPreferente)
                {
                    this.EsSepaPreferente = true;
                    this.Subtitulo = this.GetLocalizedText("SepaPreferenteTransferencia");
                }
                else if (!response.SepaPreferente)
                {
                    this.EsSepaPreferente = false;
                    this.Subtitulo = this.GetLocalizedText("TransferenciaOrdinaria");
                }

                this.UsuarioCreador = response.UsuarioCreador;

                // ParseExact with the invariant culture needs exactly the yyyyMMdd shape. Anything
                // else throws FormatException, which stops the load and goes to the catch in
                // Initialize, keeping the properties already set.
                DateTime _datetemp = DateTime.ParseExact(response.FechaEjecucion, "yyyyMMdd", CultureInfo.InvariantCulture);
                this.FechaEjecucion = _datetemp.ToString("dd/MM/yyyy");
                // Origin and destination use two different converters: the Iban variant for
                // CuentaOrigen and the plain one for IbanDestino.
                this.CuentaAsociada = StringToShortOfuscadoCuentaIbanConverter.OfuscarNumero(response.CuentaOrigen);
                this.CuentaDestino = StringToShortOfuscadoCuentaConverter.OfuscarNumero(response.IbanDestino);
                this.NombreCuentaDestino = response.NombreDestino;
                this.SubTipoTransferencia = MappingConcepto(response.Conceptos);

                this.ConceptoTransferencia = response.Concepto;

                // The currency comes from EUR.Abreviado here rather than from a literal symbol.
                this.Importe = new AmountViewModel(response.Importe.ToDouble(), EUR.Abreviado);
                this.TipoCambio = response.TipoCambio;

                // _datetemp is reused for the operation date, with the same format rule and the
                // same failure.
                _datetemp = DateTime.ParseExact(response.FechaOperacion, "yyyyMMdd", CultureInfo.InvariantCulture);
                this.FechaOperacion = _datetemp.ToString("dd/MM/yyyy");
                this.NumOperacion = response.NumeroRegistroTransferencia;
                // Estado starts as the server's text and may be overwritten by the three checks
                // below, which run in order so that later ones win.
                this.Estado = response.Estado;

                // A SEPA preferente transfer shows the localized Estado_00 text and hides the
                // status row, unless the next check turns it back on.
                if (this.EsSepaPreferente)
                {
                    this.Estado = this.GetLocalizedText("Estado_00");
                    HayErrorEnEfectuada = false;
                    MostrarEstado = false;
                }

                // These checks read the pending item's Estado, not the response's. For example, a
                // SEPA preferente transfer whose item is Efectuada ends with the Estado_00 text,
                // MostrarEstado true and no error flag, while a non-SEPA Efectuada keeps the
                // server text. If no check matches and SEPA is off, both flags keep their
                // defaults.
                if (_operacion.Estado == EstadosTransferencia.Efectuada)
                {
                    HayErrorEnEfectuada = false;
                    MostrarEstado = true;
                }

                // Replaces the text with Estado_03 and sets the error flag, overriding whatever
                // the SEPA branch set.
                if (_operacion.Estado == EstadosTransferencia.EfectuadaConErrores)
                {
                    this.Estado = this.GetLocalizedText("Estado_03");
                    HayErrorEnEfectuada = true;
                    MostrarEstado = true;
                }

                // Only signers with Firmado true are listed. With none, HayFirmasCompletadas stays
                // false and ListaFirmasCompletadas stays null.
                if (response.DatosFirmases != null)
                {
                    if (response.DatosFirmases.DatosFirmantes.Where(_list => _list.Firmado == true).Any())
                    {
                        this.HayFirmasCompletadas = true;
                        this.ListaFirmasCompletadas = MappingDatosFirmantes(response.DatosFirmases.DatosFirmantes.Where(_list => _list.Firmado == true));
                    }
                }
            }
        }

        /// <summary>
        /// Numbers rows by their position in the filtered sequence, starting at 1, so two signed
        /// signers separated by an unsigned one become Firma 1 and Firma 2. The label is a fixed
        /// literal, and an empty input gives an empty list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante> _firmas)
        {
            List<DatosFirmasItemViewModel> _listFirmantes = new List<DatosFirmasItemViewModel>();
            var i = 0;
            foreach (Firmante _firma in _firmas)
            {
                i++;

                DatosFirmasItemViewModel _datosFirmante = new()
                {
                    NumFirma = $"Firma {i}",
                    IdFirmante = _firma.IdFirmante,
                    FechaCreacion = _firma.FechaFirma
                };

                _listFirmantes.Add(_datosFirmante);
            }

            return _listFirmantes;
        }

        #region Bindings
        /// <summary>
        /// Every setter uses SetProperty, which stores the value and notifies the view only when it
        /// differs from the current one.
        /// </summary>
        private bool _esOperacionFirmada;
        public bool EsOperacionFirmada
        {
            get { return _esOperacionFirmada; }
            set { SetProperty(ref _esOperacionFirmada, value); }
        }

        private string _subtitulo;
        public string Subtitulo
        {
            get { return _subtitulo; }
            set { SetProperty(ref _subtitulo, value); }
        }

        private string _usuarioCreador;
        public string UsuarioCreador
        {
            get { return _usuarioCreador; }
            set { SetProperty(ref _usuarioCreador, value); }
        }

        private string _fechaEjecucion;
        public string FechaEjecucion
        {
            get { return _fechaEjecucion; }
            set { SetProperty(ref _fechaEjecucion, value); }
        }

        private string _cuentaAsociada;
        public string CuentaAsociada
        {
            get { return _cuentaAsociada; }
            set { SetProperty(ref _cuentaAsociada, value); }
        }

        private string _cuentaDestino;
        public string CuentaDestino
        {
            get { return _cuentaDestino; }
            set { SetProperty(ref _cuentaDestino, value); }
        }

        private string _nombreCuentaDestino;
        public string NombreCuentaDestino
        {
            get { return _nombreCuentaDestino; }
            set { SetProperty(ref _nombreCuentaDestino, value); }
        }

        private string _subTipoTransferencia;
        public string SubTipoTransferencia
        {
            get { return _subTipoTransferencia; }
            set { SetProperty(ref _subTipoTransferencia, value); }
        }

        private string _conceptoTransferencia;
        public string ConceptoTransferencia
        {
            get { return _conceptoTransferencia; }
            set { SetProperty(ref _conceptoTransferencia, value); }
        }

        private AmountViewModel _importe;
        public AmountViewModel Importe
        {
            get { return _importe; }
            set { SetProperty(ref _importe, value); }
        }

        private string _tipoCambio;
        public string TipoCambio
        {
            get { return _tipoCambio; }
            set { SetProperty(ref _tipoCambio, value); }
        }

        private string _fechaOperacion;
        public string FechaOperacion
        {
            get { return _fechaOperacion; }
            set { SetProperty(ref _fechaOperacion, value); }
        }

        private string _numOperacion;
        public string NumOperacion
        {
            get { return _numOperacion; }
            set { SetProperty(ref _numOperacion, value); }
        }

        private string _estado;
        public string Estado
        {
            get { return _estado; }
            set { SetProperty(ref _estado, value); }
        }

        /// <summary>
        /// Defaults to true, so the status row shows unless the SEPA preferente branch hides it and
        /// no later check turns it back on.
        /// </summary>
        private bool _mostrarEstado = true;
        public bool MostrarEstado
        {
            get { return _mostrarEstado; }
            set { SetProperty(ref _mostrarEstado, value); }
        }

        /// <summary>
        /// Only the EfectuadaConErrores check sets this to true; every other path leaves it false
        /// or sets it to false.
        /// </summary>
        private bool _hayErrorEnEfectuada = false;
        public bool HayErrorEnEfectuada
        {
            get { return _hayErrorEnEfectuada; }
            set { SetProperty(ref _hayErrorEnEfectuada, value); }
        }

        /// <summary>
        /// Only ever set to true in LoadDetalleInfo; it stays false when no signer is signed or
        /// nothing was loaded.
        /// </summary>
        private bool _hayFirmasCompletadas;
        public bool HayFirmasCompletadas
        {
            get { return _hayFirmasCompletadas; }
            set { SetProperty(ref _hayFirmasCompletadas, value); }
        }

        /// <summary>
        /// A whole new list is assigned, so the view updates through the property change rather
        /// than collection events.
        /// </summary>
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;
        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get { return _listaFirmasCompletadas; }
            set { SetProperty(ref _listaFirmasCompletadas, value); }
        }

        #endregion

        #region IMvxCommand
        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        /// <summary>
        /// Built on first access and reused; can-execute always returns true.
        /// </summary>
        public IMvxAsyncCommand ConsultarBancaDigitalCommand => _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteConsultarBancaDigitalCommand();
        }, () => { return CanExecuteConsultarBancaDigitalCommand(); }));

        /// <summary>
        /// Resolves the BancaWeb.Url.Base resource, opens its Recurso as an external web action and
        /// only then closes this screen. A failed lookup or a null recursos is handled with false,
        /// and the screen stays open.
        /// </summary>
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                var managerConfiguracion = Mvx.IoCProvider.Resolve<IConfiguracionManager>();
                var recursos = await managerConfiguracion.ObtenerRecurso("BancaWeb.Url.Base");

                Navigate(string.Empty, TipoAccion.ExternalWeb, recursos.Recurso, string.Empty, false);
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _dejarPendienteCommand;
        public IMvxAsyncCommand DejarPendienteCommand => _dejarPendienteCommand ?? (_dejarPendienteCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteDejarPendienteCommand();
        }, () => { return CanExecuteDejarPendienteCommand(); }));

        /// <summary>
        /// Only closes the screen; nothing is sent, so the transfer stays pending.
        /// </summary>
        private async Task ExecuteDejarPendienteCommand()
        {
            try
            {
                // Salimos de Firma para volver a Resumen.
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteDejarPendienteCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteFirmarCommand();
        }, () => { return CanExecuteFirmarCommand(); }));

        /// <summary>
        /// Passes a one-element list with this transfer's id to the individual signing screen and
        /// keeps this screen open. A missing FirmaPendiente throws here and is handled with false.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                var paramenters = new MultiFirmaIndividualFirmaViewModelArgs()
                {
                    Operaciones = new List<string>()
                    {
                        this.InputParameter.FirmaPendiente.IdOperacion
                    }
                };

                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(paramenters);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            return true;
        }

        /// <summary>
        /// Closes the screen as DejarPendienteCommand does, but without a try block, so a failing
        /// Close reaches the caller rather than HandleTalvotixError.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }

        #endregion
    }
}
