/*
 * Shows the detail of one pending operation fetched through
 * IConfirmingProveedoresManager.GetDetalleActivarAnticipoAutomatico and offers three exits from
 * the screen. Initialize reads the FirmasPendientesItemViewModel from InputParameter.
 * LoadDetalleInfo then calls the manager with its IdOperacion parsed as a Guid and formats the
 * response into bindable properties, each raising change notification through SetProperty. Entries
 * of DatosFirmantes whose Firmado is true are numbered by MappingDatosFirmantes into
 * ListaFirmasCompletadas. The commands either open the BancaWeb.Url.Base resource and close this
 * screen, just close it, or navigate to MultiFirmaIndividualFirmaViewModel with the same
 * IdOperacion; failures go to HandleTalvotixError.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Confirming;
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
    /// Input read through InputParameter. Initialize copies EsOperacionFirmada as is and loads
    /// details only when FirmaPendiente is not null.
    /// </summary>
    public class MultiFirmaConfirmingProveedoresActivarAnticipoInfoViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
        public bool EsOperacionFirmada { get; set; }
    }
    public class MultiFirmaConfirmingProveedoresActivarAnticipoInfoViewModel : BaseWizardViewModel<MultiFirmaConfirmingProveedoresActivarAnticipoInfoViewModelArgs>
    {
        /// <summary>
        /// Backing fields for the bindable properties below. Apart from _esOperacionFirmada, which
        /// Initialize sets from the input, most stay at their defaults (null or false) unless
        /// LoadDetalleInfo gets a non-null response.
        /// </summary>
        private string _tipoOperacion;
        private string _linea;
        private bool _esOperacionFirmada;
        private string _subtitulo;
        private string _usuarioCreador;
        private string _fechaOperacion;
        private string _titular;
        private AmountViewModel _importe;
        private string _anticipoAutomatico;
        private string _nif;
        private string _claveBeneficiario;
        private bool _hayFirmasCompletadas;
        private string _interes;
        private string _comisiones;
        private string _cuentaAbono;
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;

        public override bool UsarAspaParaCancelar => false;

        public MultiFirmaConfirmingProveedoresActivarAnticipoInfoViewModel() : base()
        { }

        public override async Task Initialize()
        {
            // The base initialization runs outside the try, so an exception from it does not reach
            // HandleTalvotixError and IsBusy has not been set yet.
            await base.Initialize();
            try
            {
                // IsBusy stays true for the whole load, and the finally block clears it after
                // success and failure alike.
                IsBusy = true;

                Title = GetLocalizedText("Title");

                EsOperacionFirmada = InputParameter.EsOperacionFirmada;

                // Viene una sola operación, no se utiliza LIst
                FirmasPendientesItemViewModel currentItemOpe = InputParameter?.FirmaPendiente;

                // A null FirmaPendiente skips the server call, leaving every detail property at
                // its default.
                if (currentItemOpe != null)
                {
                    await LoadDetalleInfo(currentItemOpe);
                }

            }
            catch (Exception ex)
            {
                // Errors from the Guid parse, the manager call or the formatting in
                // LoadDetalleInfo all land here. Initialize passes true to HandleTalvotixError,
                // while the commands pass false.
                await this.HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Fetches the detail for one operation and fills the display properties. A null response
        /// leaves them untouched, and exceptions are not caught here but propagate to Initialize.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            var _manager = Mvx.IoCProvider.Resolve<IConfirmingProveedoresManager>();
            // new Guid(string) throws FormatException when IdOperacion is not a GUID string and
            // ArgumentNullException when it is null.
            var response = await _manager.GetDetalleActivarAnticipoAutomatico(new Guid(_operacion.IdOperacion));
            if (response != null)
            {
                Subtitulo = _operacion.Subtitulo;
                UsuarioCreador = response.NombreCreador;
                // A null FechaOperacion yields a null string. Otherwise the format gives
                // zero-padded day/month/year followed by 24-hour hours:minutes.
                FechaOperacion = response.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");

                // String concatenation treats null parts as empty text, so missing values give " -
                // " instead of throwing. For example, CifCedente "A1" and NombreCedente "N" give
                // "A1 - N".
                Titular = response.CifCedente + " - " + response.NombreCedente;
                CuentaAbono = StringToShortOfuscadoCuentaConverter.OfuscarNumero(response.CuentaAnterior);
                
                NIF = response.CifOrdenante + " - " + response.NombreOrdenante;
                TipoOperacion = _operacion.Subtitulo;

                ClaveBeneficiario = response.ClaveOrdenante;

                // When TieneRecurso is true, Linea becomes an empty string; otherwise it holds the
                // localized SinRecurso text.
                Linea = response.TieneRecurso ? "" : GetLocalizedText("SinRecurso");

                // Gets the same localized text whenever the response is non-null, independent of
                // its content.
                AnticipoAutomatico = GetLocalizedText("AnticipoAutomaticoActivado");

                // Example: Referencial "R" with PorcentajeInteres 1.5 gives "R + 1.5%". The
                // parameterless ToString on a numeric value follows the current culture, so the
                // separator may be a comma.
                Interes = response.Referencial + " + " + response.PorcentajeInteres.ToString() + "%";
                // Example: PorcentajeComision 0.5 and MinimoComision 30 give "0.5% mín. 30 €".
                Comisiones = response.PorcentajeComision.ToString() + "% mín. " + response.MinimoComision.ToString() + " €";

                // Only DatosFirmantes is checked for null. When it is null, or no entry has
                // Firmado true, HayFirmasCompletadas stays false and ListaFirmasCompletadas stays
                // null.
                if (response.DatosFirma.DatosFirmantes != null)
                {
                    // The == true test keeps only entries whose Firmado is exactly true. The
                    // filter is evaluated here by Any and again when passed to
                    // MappingDatosFirmantes.
                    if (response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true).Any())
                    {
                        HayFirmasCompletadas = true;

                        ListaFirmasCompletadas = MappingDatosFirmantes(response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true));
                    }
                }
            }
        }
        /// <summary>
        /// Builds one DatosFirmasItemViewModel per entry, numbered in enumeration order. For
        /// example, three entries give NumFirma "Firma 1", "Firma 2" and "Firma 3", and an empty
        /// sequence gives an empty list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante> _firmas)
        {
            List<DatosFirmasItemViewModel> list = [];
            int count = 0;
            foreach (var item in _firmas)
            {
                // Incrementing before building the item makes the numbering start at 1 rather than
                // 0.
                count++;

                DatosFirmasItemViewModel firma = new()
                {
                    NumFirma = $"Firma {count}",
                    IdFirmante = item.IdFirmante,
                    FechaCreacion = item.FechaFirma
                };

                list.Add(firma);
            }

            return list;
        }
        public string TipoOperacion
        {
            get { return _tipoOperacion; }
            set { SetProperty(ref _tipoOperacion, value); }
        }

        public string Linea
        {
            get { return _linea; }
            set { SetProperty(ref _linea, value); }
        }

        public bool EsOperacionFirmada
        {
            get { return _esOperacionFirmada; }
            set { SetProperty(ref _esOperacionFirmada, value); }
        }

        public string Subtitulo
        {
            get { return _subtitulo; }
            set { SetProperty(ref _subtitulo, value); }
        }

        public string UsuarioCreador
        {
            get { return _usuarioCreador; }
            set { SetProperty(ref _usuarioCreador, value); }
        }

        public string FechaOperacion
        {
            get { return _fechaOperacion; }
            set { SetProperty(ref _fechaOperacion, value); }
        }

        public string Titular
        {
            get { return _titular; }
            set { SetProperty(ref _titular, value); }
        }

        public AmountViewModel Importe
        {
            get { return _importe; }
            set { SetProperty(ref _importe, value); }
        }

        public string AnticipoAutomatico
        {
            get { return _anticipoAutomatico; }
            set { SetProperty(ref _anticipoAutomatico, value); }
        }

        public string NIF
        {
            get { return _nif; }
            set { SetProperty(ref _nif, value); }
        }

        public string ClaveBeneficiario
        {
            get { return _claveBeneficiario; }
            set { SetProperty(ref _claveBeneficiario, value); }
        }

        public bool HayFirmasCompletadas
        {
            get { return _hayFirmasCompletadas; }
            set { SetProperty(ref _hayFirmasCompletadas, value); }
        }

        public string Interes
        {
            get { return _interes; }
            set { SetProperty(ref _interes, value); }
        }

        public string Comisiones
        {
            get { return _comisiones; }
            set { SetProperty(ref _comisiones, value); }
        }

        public string CuentaAbono
        {
            get { return _cuentaAbono; }
            set { SetProperty(ref _cuentaAbono, value); }
        }

        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get { return _listaFirmasCompletadas; }
            set { SetProperty(ref _listaFirmasCompletadas, value); }
        }

        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        /// <summary>
        /// The command is created on first access and then reused through ??=. The false argument
        /// stops MvxAsyncCommand from starting a second run while one is still executing.
        /// </summary>
        public IMvxAsyncCommand ConsultarBancaDigitalCommand
        {
            get
            {
                return _consultarBancaDigitalCommand ??= new MvxAsyncCommand(async () => await ExecuteConsultarBancaDigitalCommand(), () => CanExecuteConsultarBancaDigitalCommand(), false);
            }
        }

        /// <summary>
        /// Navigation to the web resource comes before closing this screen. If ObtenerRecurso
        /// throws or returns null, the exception reaches HandleTalvotixError before either step and
        /// the screen stays open.
        /// </summary>
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                var _managerConfiguracion = Mvx.IoCProvider.Resolve<IConfiguracionManager>();
                var url = await _managerConfiguracion.ObtenerRecurso("BancaWeb.Url.Base");

                Navigate(string.Empty, TipoAccion.InternalWeb, url.Recurso, string.Empty, false);
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex, false);
            }
        }
        /// <summary>
        /// Always enabled; the other two commands behave the same.
        /// </summary>
        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _dejarPendienteCommand;
        public IMvxAsyncCommand DejarPendienteCommand
        {
            get
            {
                return _dejarPendienteCommand ??= new MvxAsyncCommand(async () => await ExecuteDejarPendienteCommand(), () => CanExecuteDejarPendienteCommand(), false);
            }
        }

        /// <summary>
        /// Makes no manager call and changes nothing about the operation; it only closes the
        /// screen.
        /// </summary>
        private async Task ExecuteDejarPendienteCommand()
        {
            try
            {
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex, false);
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
                return _firmarCommand ??= new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand(), false);
            }
        }

        /// <summary>
        /// Unlike the other two commands, this one does not close the current screen after
        /// navigating.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                // Operaciones holds exactly one id, the IdOperacion of the input item. A null
                // FirmaPendiente throws here, and the catch handles it.
                MultiFirmaIndividualFirmaViewModelArgs args = new MultiFirmaIndividualFirmaViewModelArgs()
                {
                    //Con.Firmar solo hay una operación
                    Operaciones = new List<string> { InputParameter.FirmaPendiente.IdOperacion }
                };

                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            return true;
        }

        /// <summary>
        /// Closes the screen like DejarPendienteCommand but without a try/catch, so a failure in
        /// Close is not passed to HandleTalvotixError.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await this._navigationService.Close(this);
        }
    }
}
