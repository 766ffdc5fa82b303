/*
 * Shows the detail of one pending multi-signature request for a confirming suppliers invoice
 * change, and offers to sign it, leave it pending or go to web banking. Initialize copies the
 * signed flag from the navigation argument, then fetches the detail through the suppliers manager
 * by operation id and fills the bound properties. The invoices are summed into a text total and
 * counted, and signers already marked as signed are listed with labels numbered from 1. A load
 * failure goes to HandleTalvotixError with navigateBack set, while a command failure keeps the
 * user on this screen.
 */
using Duende.IdentityModel.Client;
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Confirming;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static System.Runtime.InteropServices.JavaScript.JSType;

namespace TorteZa.Core.ViewModels.Multifirma.Info
{
    /// <summary>
    /// Reads its argument's EsOperacionFirmada and FirmaPendiente; FirmaPendiente.IdOperacion
    /// drives both the detail load and the signing request.
    /// </summary>
    public class MultiFirmaConfirmingProveedoresModificarFacturasInfoViewModel : BaseWizardViewModel<MultiFirmaConfirmingProveedoresModificarFacturasInfoViewModelArgs>
    {
        #region Properties
        private string _nif;
        private string _claveBeneficiario;
        private string _tipoOperacion;
        private string _interes;
        /// <summary>
        /// Stays 0 when the response has no invoices.
        /// </summary>
        private int _numFacturas;
        private string _comisiones;
        /// <summary>
        /// Stays null when the response has no invoices. Otherwise it holds the summed amount
        /// followed by " €".
        /// </summary>
        private string _importeFacturasStr;
        /// <summary>
        /// Copied from the navigation argument, not from the service response.
        /// </summary>
        private bool _esOperacionFirmada;

        private string _subtitulo;
        private string _usuarioCreador;
        private string _fechaOperacion;
        private string _titular;
        private AmountViewModel _intereses;
        private string _cuentaAsociada;
        private string _linea;
        private DateTime _fechaAlta;
        private DateTime _fechaVencimiento;
        private int _cantidadFacturas;
        private string _tipoInteres;
        private string _tae;
        private bool _hayFirmasCompletadas = false;
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;

        public override bool UsarAspaParaCancelar
        {
            get { return false; }
        }
        #endregion Properties

        public MultiFirmaConfirmingProveedoresModificarFacturasInfoViewModel()
        {
        }

        public async override Task Initialize()
        {
            await base.Initialize();
            // IsBusy is cleared in finally, so the busy indicator resets whether loading succeeds
            // or fails.
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Set before the detail load, so the flag is available even when FirmaPendiente is
                // null or the load fails.
                EsOperacionFirmada = InputParameter.EsOperacionFirmada;

                var _operacion = InputParameter?.FirmaPendiente;
                if (_operacion != null)
                {
                    await LoadDetalleInfo(_operacion);
                }
            }
            catch (Exception ex)
            {
                // navigateBack: true leaves the screen when its detail could not be loaded.
                await HandleTalvotixError(ex, navigateBack: true, nombreOperacion: "Client Operation", descripcion: "", numero: -1, url: "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Fetches the detail by the operation id parsed as a Guid. A malformed id throws
        /// FormatException, which is handled by the catch in Initialize. A null response leaves
        /// every property untouched.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            var res = await Mvx.IoCProvider.Resolve<IConfirmingProveedoresManager>().GetDetalleModificarCuentaFacturas(new Guid(_operacion.IdOperacion));

            if (res != null)
            {
                Subtitulo = _operacion.Subtitulo;
                UsuarioCreador = res.NombreCreador;
                // The custom format gives day/month/year and 24-hour time, with '/' replaced by
                // the current culture's date separator. A missing date leaves the property null.
                FechaOperacion = res.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");
                // res.CuentaAbono is passed through OfuscarNumero before it is bound for display.
                CuentaAsociada = StringToShortOfuscadoCuentaConverter.OfuscarNumero(res.CuentaAbono);
                // Joins the payer NIF and name with " - ". C# concatenation treats a null part as
                // empty, so a missing NIF gives " - " followed by the name.
                NIF = res.NifOrdenante + " - " + res.NombreOrdenante;
                // Uses the list item's subtitle, the same value as Subtitulo.
                TipoOperacion = _operacion.Subtitulo;
                // A null or empty invoice list skips both assignments, so the total text stays
                // null and the count stays 0.
                if (res.Facturas != null && res.Facturas.Any())
                {
                    // The sum is formatted by the Importe type's default ToString under the
                    // current culture, and then " €" is appended. For example, invoices of 100 and
                    // 25 give the text for 125 followed by " €".
                    ImporteFacturasStr = res.Facturas.Sum(_facturas => _facturas.Importe).ToString() + " €";
                    NumFacturas = res.Facturas.Count();
                }
                if (res.DatosFirma.DatosFirmantes != null)
                {
                    // Only signers flagged Firmado count. If none have signed,
                    // HayFirmasCompletadas stays false and the list stays null.
                    if (res.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado).Any())
                    {
                        HayFirmasCompletadas = true;
                        ListaFirmasCompletadas = MappingDatosFirmantes(res.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                    }
                }
            }
        }
        /// <summary>
        /// Numbers the already filtered signers from 1 in enumeration order, so two signed signers
        /// become "Firma 1" and "Firma 2". An empty input returns an empty list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante> _firmas)
        {
            var result = new List<DatosFirmasItemViewModel>();

            var indice = 0;
            foreach (var _firma in _firmas)
            {
                indice += 1;
                DatosFirmasItemViewModel item = new DatosFirmasItemViewModel()
                {
                    NumFirma = $"Firma {indice}",
                    IdFirmante = _firma.IdFirmante,
                    FechaCreacion = _firma.FechaFirma
                };
                result.Add(item);
            }

            return result;
        }
        #region DataProperties
        public string NIF
        {
            get { return _nif; }
            set { SetProperty(ref _nif, value, "NIF"); }
        }

        public string ClaveBeneficiario
        {
            get { return _claveBeneficiario; }
            set { SetProperty(ref _claveBeneficiario, value, "ClaveBeneficiario"); }
        }

        public string TipoOperacion
        {
            get { return _tipoOperacion; }
            set { SetProperty(ref _tipoOperacion, value, "TipoOperacion"); }
        }

        public string Interes
        {
            get { return _interes; }
            set { SetProperty(ref _interes, value, "Interes"); }
        }

        public int NumFacturas
        {
            get { return _numFacturas; }
            set { SetProperty(ref _numFacturas, value, "NumFacturas"); }
        }

        public string Comisiones
        {
            get { return _comisiones; }
            set { SetProperty(ref _comisiones, value, "Comisiones"); }
        }

        public string ImporteFacturasStr
        {
            get { return _importeFacturasStr; }
            set { SetProperty(ref _importeFacturasStr, value, "ImporteFacturasStr"); }
        }

        public bool EsOperacionFirmada
        {
            get { return _esOperacionFirmada; }
            set { SetProperty(ref _esOperacionFirmada, value, "EsOperacionFirmada"); }
        }

        public string Subtitulo
        {
            get { return _subtitulo; }
            set { SetProperty(ref _subtitulo, value, "Subtitulo"); }
        }

        public string UsuarioCreador
        {
            get { return _usuarioCreador; }
            set { SetProperty(ref _usuarioCreador, value, "UsuarioCreador"); }
        }

        public string FechaOperacion
        {
            get { return _fechaOperacion; }
            set { SetProperty(ref _fechaOperacion, value, "FechaOperacion"); }
        }

        public string Titular
        {
            get { return _titular; }
            set { SetProperty(ref _titular, value, "Titular"); }
        }

        public AmountViewModel Intereses
        {
            get { return _intereses; }
            set { SetProperty(ref _intereses, value, "Intereses"); }
        }

        public string CuentaAsociada
        {
            get { return _cuentaAsociada; }
            set { SetProperty(ref _cuentaAsociada, value, "CuentaAsociada"); }
        }

        public string Linea
        {
            get { return _linea; }
            set { SetProperty(ref _linea, value, "Linea"); }
        }

        public DateTime FechaAlta
        {
            get { return _fechaAlta; }
            set { SetProperty(ref _fechaAlta, value, "FechaAlta"); }
        }

        public DateTime FechaVencimiento
        {
            get { return _fechaVencimiento; }
            set { SetProperty(ref _fechaVencimiento, value, "FechaVencimiento"); }
        }

        public int CantidadFacturas
        {
            get { return _cantidadFacturas; }
            set { SetProperty(ref _cantidadFacturas, value, "CantidadFacturas"); }
        }

        public string TipoInteres
        {
            get { return _tipoInteres; }
            set { SetProperty(ref _tipoInteres, value, "TipoInteres"); }
        }

        public string Tae
        {
            get { return _tae; }
            set { SetProperty(ref _tae, value, "Tae"); }
        }

        public bool HayFirmasCompletadas
        {
            get { return _hayFirmasCompletadas; }
            set { SetProperty(ref _hayFirmasCompletadas, value, "HayFirmasCompletadas"); }
        }
        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get { return _listaFirmasCompletadas; }
            set { SetProperty(ref _listaFirmasCompletadas, value, "ListaFirmasCompletadas"); }
        }
        #endregion DataProperties

        #region ItemCommand
        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        /// <summary>
        /// Cached after first access. The final false is MvvmCross's allowConcurrentExecutions, so
        /// repeated taps during a run are ignored.
        /// </summary>
        public IMvxAsyncCommand ConsultarBancaDigitalCommand
        {
            get
            {
                return _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(
                        async () =>
                        {
                            await ExecuteConsultarBancaDigitalCommand();
                        },
                        () =>
                        {
                            return CanExecuteConsultarBancaDigitalCommand();
                        }
                        , false));
            }
        }

        /// <summary>
        /// Opens the configured web banking base address as an internal page and then closes this
        /// screen. If the lookup fails, the close is skipped and the error is handled without
        /// navigating back.
        /// </summary>
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                var res = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                Navigate("", TipoAccion.InternalPage, res.Recurso, "", false);


                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false, nombreOperacion: "Client Operation", descripcion: "", numero: -1, url: "https://www.bank.example/forms/informacion");
            }

        }

        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }
        private IMvxAsyncCommand _dejarPendienteCommand;
        /// <summary>
        /// Built like the other commands: cached, always executable and not run concurrently.
        /// </summary>
        public IMvxAsyncCommand DejarPendienteCommand
        {
            get
            {
                return _dejarPendienteCommand ?? (_dejarPendienteCommand = new MvxAsyncCommand(
                        async () =>
                        {
                            await ExecuteDejarPendienteCommand();
                        },
                        () =>
                        {
                            return CanExecuteDejarPendienteCommand();
                        }
                        , false));
            }
        }

        /// <summary>
        /// Only closes this screen. No service call is made, so the operation's state is not
        /// changed here, and the catch handles a failure of Close itself.
        /// </summary>
        private async Task ExecuteDejarPendienteCommand()
        {
            try
            {
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false, nombreOperacion: "Client Operation", descripcion: "", numero: -1, url: "https://www.bank.example/forms/informacion");
            }
        }

        private bool CanExecuteDejarPendienteCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                return _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(
                        async () =>
                        {
                            await ExecuteFirmarCommand();
                        },
                        () =>
                        {
                            return CanExecuteFirmarCommand();
                        }
                        , false));
            }
        }

        /// <summary>
        /// Only this screen's operation id is passed; no analytics flat is set on the signing
        /// arguments. InputParameter and its FirmaPendiente must be non-null here, because they are
        /// read without a check.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {

                MultiFirmaIndividualFirmaViewModelArgs param = new MultiFirmaIndividualFirmaViewModelArgs()
                {
                    Operaciones = new List<string>() { InputParameter.FirmaPendiente.IdOperacion }
                };

                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(param);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false, nombreOperacion: "Client Operation", descripcion: "", numero: -1, url: "https://www.bank.example/forms/informacion");
            }

        }

        private bool CanExecuteFirmarCommand()
        {
            return true;
        }
        #endregion ItemCommand
        /// <summary>
        /// Back navigation closes this screen directly.
        /// </summary>
        public async override Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
    }
}
