/*
 * Shows one audit balance certificate request that is awaiting several signatures, and lets the
 * user sign it, postpone it or open online banking. Initialize reads the pending operation from
 * InputParameter. LoadDetalleInfo then fetches the detail by the operation's id and copies it into
 * bindable properties, and MappingDatosFirmantes numbers the signatures already given. The three
 * commands are created lazily and all read the same FirmaPendiente or a configuration resource to
 * decide where to go. Failures during loading and inside every command are passed to
 * HandleTalvotixError.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.CertificadoSaldoEmpresasAuditoria;
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Cuentas;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;


namespace TorteZa.Core.ViewModels
{

    /// <summary>
    /// Detail screen for an audit balance certificate request that needs several signatures; same
    /// flow as the top-up screen plus product groups and a fee.
    /// </summary>
    public class MultiFirmaSolicitudCertificadosCuentaAuditoriaInfoViewModel : BaseWizardViewModel<MultiFirmaSolicitudCertificadosCuentaAuditoriaInfoViewModelArgs>
    {
        /// <summary>
        /// Returning false hides the cancel cross, so the user leaves through back navigation or
        /// one of the three commands.
        /// </summary>
        public override bool UsarAspaParaCancelar => false;

        #region [Atributos]

        /// <summary>
        /// Copied unchanged from the input arguments at the start of Initialize, before any service
        /// call, so the view can bind to it even when the detail load fails.
        /// </summary>
        private bool _esOperacionFirmada;
        private string _subtitulo;
        private string _usuarioCreador;
        private string _fechaOperacion;
        private string _titular;
        private string _cuentaCargo;
        private string _importeComision;
        private string _fechaConsultaSaldo;
        private bool _hayFirmasCompletadas;
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;
        /// <summary>
        /// Becomes true only at the same moment _grupoProductos is created, so a true flag always
        /// comes with a non-null collection.
        /// </summary>
        private bool _hayGrupoProductos;
        private ObservableCollection<string> _grupoProductos;
        private string _productosSeleccionados;

        #endregion

        #region [Propiedades]

        /// <summary>
        /// Every setter goes through SetProperty, which raises a change notification only when the
        /// new value differs from the stored one.
        /// </summary>
        public bool EsOperacionFirmada
        {
            get => _esOperacionFirmada;
            set => SetProperty(ref _esOperacionFirmada, value);
        }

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
        public string CuentaCargo
        {
            get => _cuentaCargo;
            set => SetProperty(ref _cuentaCargo, value);
        }
        /// <summary>
        /// Holds display text, the formatted amount plus an optional VAT suffix, not a number that
        /// could be used in calculations.
        /// </summary>
        public string ImporteComision
        {
            get => _importeComision;
            set => SetProperty(ref _importeComision, value);
        }
        /// <summary>
        /// Stays null when the response has no query date; otherwise it holds a day-first date
        /// without time.
        /// </summary>
        public string FechaConsultaSaldo
        {
            get => _fechaConsultaSaldo;
            set => SetProperty(ref _fechaConsultaSaldo, value);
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
        public bool HayGrupoProductos
        {
            get => _hayGrupoProductos;
            set => SetProperty(ref _hayGrupoProductos, value);
        }

        /// <summary>
        /// An ObservableCollection, so each Add made after the assignment in LoadDetalleInfo also
        /// reaches a bound list.
        /// </summary>
        public ObservableCollection<string> GrupoProductos
        {
            get => _grupoProductos;
            set => SetProperty(ref _grupoProductos, value);
        }
        public string ProductosSeleccionados
        {
            get => _productosSeleccionados;
            set => SetProperty(ref _productosSeleccionados, value);
        }

        #endregion

        #region [Constructor]
        public MultiFirmaSolicitudCertificadosCuentaAuditoriaInfoViewModel()
        {
        }

        /// <summary>
        /// Base initialization runs first so that InputParameter is set; IsBusy is cleared in
        /// finally even when the load throws.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                EsOperacionFirmada = InputParameter.EsOperacionFirmada;

                var operacion = InputParameter?.FirmaPendiente;

                // The title comes from the pending operation when there is one and falls back to
                // the localized text.
                Title = operacion?.Titulo ?? GetLocalizedText("Title");

                if (operacion != null)
                {
                    await LoadDetalleInfo(operacion);
                }
            }
            catch (Exception ex)
            {
                // Load failures pass true to HandleTalvotixError, while the command handlers use
                // the single-argument form.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Subtitle and creation date come from the list item passed in, and every other field
        /// comes from the detail response; a null response leaves all fields unchanged.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {

            // IdOperacion is parsed with new Guid, so it must be a GUID string; a FormatException
            // propagates up to the handler in Initialize.
            var response = await Mvx.IoCProvider.Resolve<ICertificadoSaldoEmpresasAuditoriaManager>().ObtenerDetalleOperacionCertificadoAuditoria(new Guid(_operacion.IdOperacion));

            if (response != null)
            {
                Subtitulo = _operacion.Subtitulo;
                UsuarioCreador = response.NombreCreador;
                // Uses a 24-hour clock, so an operation created at five past nine in the evening
                // shows its time as 21:05.
                FechaOperacion = _operacion.FechaCreacion.ToString("dd/MM/yyyy HH:mm");

                // The query date is optional; when it is missing the field stays null rather than
                // showing a date.
                FechaConsultaSaldo = response.FechaConsultaCertificado?.ToString("dd/MM/yyyy");

                // ProductosSeleccionados is not null-checked before ToString.
                ProductosSeleccionados = response.ProductosSeleccionados.ToString();

                // The group list is only created when the response has at least one group;
                // otherwise GrupoProductos stays null and HayGrupoProductos stays false.
                if (response.GrupoProductos != null && response.GrupoProductos.Any())
                {
                    HayGrupoProductos = true;
                    GrupoProductos = new ObservableCollection<string>();

                    // ToList takes a snapshot of the groups before the loop adds one formatted
                    // name per group, in response order.
                    foreach (var item in response.GrupoProductos.ToList())
                    {
                        // Converts the group value to its name, which the regex on the next line
                        // then splits into words.
                        var productos = item.GrupoProductos.ToString();
                        // Adds a space before every capital letter that is not at a word start,
                        // turning an enum-style name such as "CuentasCorrientes" into "Cuentas
                        // Corrientes".
                        GrupoProductos.Add(Regex.Replace(productos, @"(\B[A-Z])", " $1"));
                    }
                }

                // The holder shown is the creator's name from the response.
                Titular = response.NombreCreador;
                // The charge account is masked by OfuscarNumero before display, so the full number
                // is never stored in a bound property.
                CuentaCargo = response.CuentaCargo.OfuscarNumero();
                // The VAT suffix is added only to a non-zero fee, so a zero fee shows the plain
                // amount.
                string iva = response.Comision == 0 ? "" : GetLocalizedText("MasIVA");
                // For a non-zero fee the localized VAT text is appended to the amount string; for
                // a zero fee the empty suffix leaves only the amount.
                ImporteComision = new AmountViewModel(response.Comision.ToDouble(), "€").ToString() + iva;

                // response.DatosFirma itself is dereferenced without a check; only its signer list
                // is tested for null.
                if (response.DatosFirma.DatosFirmantes != null)
                {
                    // Only entries whose Firmado equals true count, and HayFirmasCompletadas is
                    // never set back to false, so it stays false unless a signed entry exists.
                    bool hayAlgunaFirmaSolucionada = response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true).Any();

                    if (hayAlgunaFirmaSolucionada)
                    {
                        HayFirmasCompletadas = true;
                        // The same filter is applied again, so the mapped list holds only signed
                        // entries, in the order the response gives them.
                        ListaFirmasCompletadas = MappingDatosFirmantes(response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true));
                    }
                }

            }
        }
        /// <summary>
        /// Same numbering as the top-up screen: signed entries are labelled "Firma 1", "Firma 2",
        /// and so on, in the order received.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante> _firmas)
        {
            // An empty sequence yields an empty list, although the caller only calls this after
            // finding at least one signed entry.
            List<DatosFirmasItemViewModel> listGiros = new List<DatosFirmasItemViewModel>();
            int cont = 0;
            foreach (var firanteResponse in _firmas)
            {
                cont++;

                // The counter only advances for entries passed in, so if the second and third
                // signers of three have signed, they become "Firma 1" and "Firma 2".
                DatosFirmasItemViewModel giro = new DatosFirmasItemViewModel()
                {
                    NumFirma = $"Firma {cont}",
                    IdFirmante = firanteResponse.IdFirmante,
                    FechaCreacion = firanteResponse.FechaFirma
                };

                listGiros.Add(giro);
            }

            return listGiros;
        }

        #endregion

        #region [Comandos]

        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        /// <summary>
        /// Created on first access and then cached; the false argument to MvxAsyncCommand blocks a
        /// second run while one is still executing.
        /// </summary>
        public IMvxAsyncCommand ConsultarBancaDigitalCommand =>
             _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(async () =>
             {
                 await ExecuteConsultarBancaDigitalCommand();

             }, () =>
             {
                 return CanExecuteConsultarBancaDigitalCommand();
             }, false));
        private async Task ExecuteConsultarBancaDigitalCommand()

        {
            try
            {
                // Reads the online-banking base address from a configuration resource by key, and
                // the in-app web view opens with response.Recurso.
                var response = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                Navigate(string.Empty, Models.TipoAccion.InternalWeb, response.Recurso);

                // para cerrar la modal 
                await _navigationService.Close(this);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Always returns true, so the command is enabled whenever the button is shown.
        /// </summary>
        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }


        private IMvxAsyncCommand _dejarPendienteCommand;
        public IMvxAsyncCommand DejarPendienteCommand =>
            _dejarPendienteCommand ?? (_dejarPendienteCommand = new MvxAsyncCommand(async () =>
            {
                await ExecuteDejarPendienteCommand();

            }, () =>
            {
                return CanExecuteDejarPendienteCommand();
            }, false));
        /// <summary>
        /// Postponing opens a confirmation screen, marked as multi-signature, showing the pending
        /// operation's expiry date, instead of just closing.
        /// </summary>
        private async Task ExecuteDejarPendienteCommand()

        {
            try
            {

                // The confirmation screen receives no error, the pending item's expiry date and
                // the multi-signature flag, and this screen is not closed here.
                var viewModelArg = new DejarPendienteCertificadoConfirmacionViewModelArgs
                {
                    HasError = false,
                    FechaCaducidad = InputParameter.FirmaPendiente.FechaCaducidad,
                    EsMultifirma=true

                };

                await _navigationService.Navigate<DejarPendienteCertificadoConfirmacionViewModel, DejarPendienteCertificadoConfirmacionViewModelArgs>(viewModelArg);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteDejarPendienteCommand()
        {
            return true;
        }


        private IMvxAsyncCommand _firmarPendientesCommand;
        public IMvxAsyncCommand FirmarPendientesCommand =>
            _firmarPendientesCommand ?? (_firmarPendientesCommand = new MvxAsyncCommand(async () =>
            {
                await ExecuteFirmarPendientesCommand();

            }, () =>
            {
                return CanExecuteFirmarPendientesCommand();
            }, false));
        /// <summary>
        /// Sends this single operation id to the shared signing screen.
        /// </summary>
        private async Task ExecuteFirmarPendientesCommand()

        {
            try
            {
                // The list holds exactly one id, taken from the pending item rather than from the
                // loaded detail.
                var viewModelArg = new MultiFirmaIndividualFirmaViewModelArgs
                {
                    Operaciones = new List<string>() { InputParameter.FirmaPendiente.IdOperacion }
                };
                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(viewModelArg);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteFirmarPendientesCommand()
        {
            return true;
        }

        #endregion

        #region [Metodos Generales]

        /// <summary>
        /// Back navigation closes this view model directly instead of using the default wizard step
        /// handling.
        /// </summary>
        public async override Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }

        #endregion

    }

}
