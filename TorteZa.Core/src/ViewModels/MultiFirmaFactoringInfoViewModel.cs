/*
 * Shows the read-only detail of one factoring operation that needs several signatures, and offers
 * three exits: sign it, leave it pending, or open web banking. Initialize copies the signed flag
 * from the input arguments. When a pending item is present, LoadDetalleInfo resolves the factoring
 * manager and fetches either a disposal or an advance detail, depending on the item's operation
 * type, then fills the bindable properties. Signers already marked as signed become numbered rows
 * through MappingDatosFirmantes. FirmarCommand reads the same input arguments to build its signing
 * request, and the load and each of the three commands send errors to HandleTalvotixError.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Factoring;
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Factoring;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Firmante = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The arguments type supplies FirmaPendiente and EsOperacionFirmada. Every display value is
    /// stored already formatted, as a string or an AmountViewModel.
    /// </summary>
    public class MultiFirmaFactoringInfoViewModel : BaseWizardViewModel<MultiFirmaFactoringInfoViewModelArgs>
    {
        public MultiFirmaFactoringInfoViewModel() : base()
        {
        }

        public override bool UsarAspaParaCancelar => false;

        /// <summary>
        /// Loads the detail while IsBusy is set. Any failure goes to HandleTalvotixError with true,
        /// unlike the commands, which pass false. IsBusy is cleared in finally, so the busy state
        /// never stays on after an error.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                this.Title = this.GetLocalizedText("Title");

                // Copied even when no pending item is given, so the flag reaches the view whether
                // or not any detail loads.
                this.EsOperacionFirmada = this.InputParameter.EsOperacionFirmada;

                // With no pending item nothing is fetched: the view gets only the title and the
                // signed flag, and every detail property stays null.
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
        /// Dispatches on the exact, case-sensitive TipoOperacion string: DIG_Disposicion and
        /// DIG_Anticipo each call their own detail endpoint, and any other type returns without
        /// setting a property. IdOperacion must be a GUID string, because new Guid throws
        /// FormatException otherwise, and that exception ends up in the catch in Initialize. A null
        /// response leaves the screen empty but raises no error.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            // Recuperamos los datos de operacion a partir del codigo de operación
            var managerFactoring = Mvx.IoCProvider.Resolve<IFactoringManager>();
            if (_operacion.TipoOperacion == "DIG_Disposicion")
            {
                DisposicionDetalleResponse response = await managerFactoring.DetalleDisposicion(new Guid(_operacion.IdOperacion));
                if (response != null)
                {
                    // This branch never sets CantidadFacturas, ImporteNeto, Tae or Intereses;
                    // EsAnticipo false marks the detail as a disposal.
                    this.EsAnticipo = false;
                    this.Subtitulo = this.GetLocalizedText("Disposicion");
                    this.UsuarioCreador = response.UsuarioCreador;
                    // In a custom format the '/' is the current culture's date separator, so the
                    // output follows the device culture; the day comes first and the hour uses the
                    // 24-hour clock, so seven minutes past three in the afternoon shows as 15:07.
                    this.FechaOperacion = response.FechaOperacion.ToString("dd/MM/yyyy HH:mm");
                    this.Titular = response.TitularLinea;
                    this.NumOperacion = response.NumeroOperacion;
                    this.ImporteTitulo = this.GetLocalizedText("ImporteDisposicion");
                    // The currency is the fixed euro sign rather than a value taken from the
                    // response.
                    this.Importe = new AmountViewModel(response.Importe.ToDouble(), "€");
                    // Disposals mask CuentaAsociada, while the advance branch masks CuentaIban,
                    // both with the same short converter.
                    this.CuentaAsociada = StringToShortOfuscadoCuentaConverter.OfuscarNumero(response.CuentaAsociada);
                    this.Linea = response.Linea;

                    // Only signers with Firmado true are kept. If none are signed,
                    // HayFirmasCompletadas stays false and ListaFirmasCompletadas stays null
                    // rather than empty.
                    if (response.DatosFirma.DatosFirmantes != null)
                    {
                        if (response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true).Any())
                        {
                            this.HayFirmasCompletadas = true;
                            this.ListaFirmasCompletadas = MappingDatosFirmantes(response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true));
                        }
                    }
                }
            }
            else if (_operacion.TipoOperacion == "DIG_Anticipo")
            {
                AnticipoDetalleResponse response = await managerFactoring.DetalleAnticipo(new Guid(_operacion.IdOperacion));
                if (response != null)
                {
                    // Advances set EsAnticipo true and fill four extra fields that disposals leave
                    // unset.
                    this.EsAnticipo = true;
                    this.Subtitulo = this.GetLocalizedText("Anticipo");
                    this.UsuarioCreador = response.UsuarioCreador;
                    this.FechaOperacion = response.FechaOperacion.ToString("dd/MM/yyyy HH:mm");
                    this.Titular = response.TitularLinea;
                    this.NumOperacion = response.NumeroOperacion;
                    this.ImporteTitulo = this.GetLocalizedText("ImporteAnticipo");
                    this.Importe = new AmountViewModel(response.Importe.ToDouble(), "€");
                    this.CuentaAsociada = StringToShortOfuscadoCuentaConverter.OfuscarNumero(response.CuentaIban);
                    this.Linea = response.Linea;
                    // The invoice count is stored as text built by ToString.
                    this.CantidadFacturas = response.CantidadFacturas.ToString();
                    // The net amount comes from TotalAbono, not from Importe.
                    this.ImporteNeto = new AmountViewModel(response.TotalAbono.ToDouble(), "€");
                    // The localized Tae text is used as a composite format string, so the rate's
                    // ToString appears wherever its {0} placeholder sits.
                    this.Tae = string.Format(this.GetLocalizedText("Tae"), response.Tae.ToString());
                    this.Intereses = new AmountViewModel(response.Intereses.ToDouble(), "€");

                    if (response.DatosFirma.DatosFirmantes != null)
                    {
                        if (response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true).Any())
                        {
                            this.HayFirmasCompletadas = true;
                            this.ListaFirmasCompletadas = MappingDatosFirmantes(response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Numbers rows by their position in the filtered sequence, starting at 1. For example,
        /// signers [signed A, unsigned B, signed C] arrive here as A and C and become Firma 1 and
        /// Firma 2, not Firma 1 and Firma 3. The label is a fixed literal, not localized text, and
        /// an empty input gives an empty list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante> _firmas)
        {
            List<DatosFirmasItemViewModel> _listFirmantes = new List<DatosFirmasItemViewModel>();
            var i = 0;
            foreach (Firmante _firmante in _firmas)
            {
                // Incremented before use, so the first label is Firma 1.
                i++;

                DatosFirmasItemViewModel _datosFirmante = new DatosFirmasItemViewModel()
                {
                    NumFirma = $"Firma {i}",
                    IdFirmante = _firmante.IdFirmante,
                    FechaCreacion = _firmante.FechaFirma
                };

                _listFirmantes.Add(_datosFirmante);
            }

            return _listFirmantes;
        }

        #region Bindings
        /// <summary>
        /// Each setter goes through SetProperty, which stores the value and raises change
        /// notification only when it differs, so the view refreshes as LoadDetalleInfo assigns
        /// values one by one.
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

        private string _fechaOperacion;
        public string FechaOperacion
        {
            get { return _fechaOperacion; }
            set { SetProperty(ref _fechaOperacion, value); }
        }

        private string _titular;
        public string Titular
        {
            get { return _titular; }
            set { SetProperty(ref _titular, value); }
        }

        private string _numOperacion;
        public string NumOperacion
        {
            get { return _numOperacion; }
            set { SetProperty(ref _numOperacion, value); }
        }


        private string _importeTitulo;
        public string ImporteTitulo
        {
            get { return _importeTitulo; }
            set { SetProperty(ref _importeTitulo, value); }
        }

        private AmountViewModel _importe;
        public AmountViewModel Importe
        {
            get { return _importe; }
            set { SetProperty(ref _importe, value); }
        }

        private string _cuentaAsociada;
        public string CuentaAsociada
        {
            get { return _cuentaAsociada; }
            set { SetProperty(ref _cuentaAsociada, value); }
        }

        private string _linea;
        public string Linea
        {
            get { return _linea; }
            set { SetProperty(ref _linea, value); }
        }

        private string _cantidadFacturas;
        public string CantidadFacturas
        {
            get { return _cantidadFacturas; }
            set { SetProperty(ref _cantidadFacturas, value); }
        }

        /// <summary>
        /// Also stays false when nothing was loaded, so false alone does not prove a disposal is
        /// shown.
        /// </summary>
        private bool _esAnticipo;
        public bool EsAnticipo
        {
            get { return _esAnticipo; }
            set { SetProperty(ref _esAnticipo, value); }
        }

        private AmountViewModel _importeNeto;
        public AmountViewModel ImporteNeto
        {
            get { return _importeNeto; }
            set { SetProperty(ref _importeNeto, value); }
        }

        private string _tae;
        public string Tae
        {
            get { return _tae; }
            set { SetProperty(ref _tae, value); }
        }

        private AmountViewModel _intereses;
        public AmountViewModel Intereses
        {
            get { return _intereses; }
            set { SetProperty(ref _intereses, value); }
        }

        /// <summary>
        /// Only ever set to true, in either branch of LoadDetalleInfo. False means no signer had
        /// Firmado true or no detail was loaded.
        /// </summary>
        private bool _hayFirmasCompletadas;
        public bool HayFirmasCompletadas
        {
            get { return _hayFirmasCompletadas; }
            set { SetProperty(ref _hayFirmasCompletadas, value); }
        }

        /// <summary>
        /// A whole new list is assigned rather than an existing one changed, so the view learns of
        /// it through the property change, not through collection events.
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
        /// Created on first access and then cached; the can-execute delegate always returns true,
        /// so the command is never disabled.
        /// </summary>
        public IMvxAsyncCommand ConsultarBancaDigitalCommand => _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteConsultarBancaDigitalCommand();
        }, () => { return CanExecuteConsultarBancaDigitalCommand(); }));

        /// <summary>
        /// Looks up the BancaWeb.Url.Base resource, opens its Recurso as an external web action and
        /// only then closes this screen. If the lookup throws or recursos is null, the error is
        /// handled with false and the screen stays open, because Close is never reached.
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
        /// Leaving the operation pending only closes this view; no request is sent, so the
        /// operation's state does not change.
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
        /// Sends a one-element list holding this operation's id to the individual signing screen.
        /// Unlike the web banking command, it does not close this screen. It reads
        /// InputParameter.FirmaPendiente directly, so a missing pending item throws here and the
        /// error is handled with false.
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
        /// Closes the screen as DejarPendienteCommand does, but outside a try block, so a failure
        /// in Close reaches the caller instead of HandleTalvotixError.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }

        #endregion
    }
}
