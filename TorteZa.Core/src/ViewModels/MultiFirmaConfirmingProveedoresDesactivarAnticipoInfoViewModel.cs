/*
 * Loads and shows the detail of one pending multi-signature operation, fetched from
 * IConfirmingProveedoresManager.GetDetalleDesactivarAnticipoAutomatico. From there the user can
 * sign it, leave it pending or open online banking. Initialize reads the navigation arguments and,
 * when a pending item is present, LoadDetalleInfo copies the fetched detail into bindable
 * properties. MappingDatosFirmantes turns the signers who have already signed into numbered rows.
 * The three commands all read InputParameter or use the shared navigation service. FirmarCommand
 * forwards the operation id to the individual signing screen, while the other two commands end by
 * closing this screen.
 */
using Duende.IdentityModel.OidcClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Confirming;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ConfirmingProveedores;

using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Firmante = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaConfirmingProveedoresDesactivarAnticipoInfoViewModel : BaseWizardViewModel<MultiFirmaConfirmingProveedoresDesactivarAnticipoInfoViewModelArgs>
    {
        private string _tipoOperacion;

        public string TipoOperacion
        {
            get => _tipoOperacion;
            set => SetProperty(ref _tipoOperacion, value);
        }

        private string _linea;

        public string Linea
        {
            get => _linea;
            set => SetProperty(ref _linea, value);
        }

        private bool _esOperacionFirmada;

        public bool EsOperacionFirmada
        {
            get => _esOperacionFirmada;
            set => SetProperty(ref _esOperacionFirmada, value);
        }

        private string _subtitulo;

        public string Subtitulo
        {
            get => _subtitulo;
            set => SetProperty(ref _subtitulo, value);
        }

        private string _usuarioCreador;

        public string UsuarioCreador
        {
            get => _usuarioCreador;
            set => SetProperty(ref _usuarioCreador, value);
        }

        private string _fechaOperacion;

        public string FechaOperacion
        {
            get => _fechaOperacion;
            set => SetProperty(ref _fechaOperacion, value);
        }

        private string _titular;

        public string Titular
        {
            get => _titular;
            set => SetProperty(ref _titular, value);
        }

        private AmountViewModel _importe;

        public AmountViewModel Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }

        private string _anticipoAutomatico;

        public string AnticipoAutomatico
        {
            get => _anticipoAutomatico;
            set => SetProperty(ref _anticipoAutomatico, value);
        }

        private string _nif;

        public string NIF
        {
            get => _nif;
            set => SetProperty(ref _nif, value);
        }

        private string _claveBeneficiario;

        public string ClaveBeneficiario
        {
            get => _claveBeneficiario;
            set => SetProperty(ref _claveBeneficiario, value);
        }
        private bool _hayFirmasCompletadas;

        public bool HayFirmasCompletadas
        {
            get => _hayFirmasCompletadas;
            set => SetProperty(ref _hayFirmasCompletadas, value);
        }

        private string _interes;

        public string Interes
        {
            get => _interes;
            set => SetProperty(ref _interes, value);
        }

        private string _comisiones;

        public string Comisiones
        {
            get => _comisiones;
            set => SetProperty(ref _comisiones, value);
        }

        private string _cuentaAbono;

        public string CuentaAbono
        {
            get => _cuentaAbono;
            set => SetProperty(ref _cuentaAbono, value);
        }

        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;

        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get => _listaFirmasCompletadas;
            set => SetProperty(ref _listaFirmasCompletadas, value);
        }

        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        /// <summary>
        /// The command is created on first access and cached in the backing field, so every binding
        /// receives the same instance; its CanExecute always returns true.
        /// </summary>
        public IMvxAsyncCommand ConsultarBancaDigitalCommand =>
            _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(async () => await ExecuteConsultarBancaDigitalCommand(), CanExecuteConsultarBancaDigitalCommand));

        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                // The base URL comes from the configuration resource "BancaWeb.Url.Base"; a failed
                // lookup throws into the catch below, and the page is never opened.
                var response = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");

                Navigate(string.Empty, TipoAccion.ExternalWeb, response.Recurso, string.Empty);

                // Closing happens only after the external web navigation has been requested, so
                // this screen is removed once the browser is launched.
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _dejarPendienteCommand;
        public IMvxAsyncCommand DejarPendienteCommand =>
            _dejarPendienteCommand ?? (_dejarPendienteCommand = new MvxAsyncCommand(async () => await ExecuteDejarPendienteCommand(), CanExecuteDejarPendienteCommand));

        private async Task ExecuteDejarPendienteCommand()
        {
            try
            {
                // Leaving the operation pending here means simply closing the screen; nothing is
                // sent to the server.
                await _navigationService.Close(this);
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

        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand =>
            _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), CanExecuteFirmarCommand));

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                // The individual signing screen takes a list of operation ids, so the single id is
                // wrapped in a one-element list. A null FirmaPendiente makes this throw a
                // NullReferenceException, which the catch routes to HandleTalvotixError.
                var inputParam = new MultiFirmaIndividualFirmaViewModelArgs
                {
                    Operaciones = new List<string>()
                    {
                        InputParameter.FirmaPendiente.IdOperacion
                    }
                };

                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(inputParam);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            return true;
        }

        public override bool UsarAspaParaCancelar => false;

        public MultiFirmaConfirmingProveedoresDesactivarAnticipoInfoViewModel()
        {
        }

        /// <summary>
        /// base.Initialize runs before the try block, so failures there are not routed to
        /// HandleTalvotixError.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusy stays true for the whole detail load, and the finally block clears it
                // even when loading fails.
                IsBusy = true;

                Title = GetLocalizedText("Title");

                EsOperacionFirmada = InputParameter.EsOperacionFirmada;

                // When FirmaPendiente is null, no detail is requested and only the title and
                // EsOperacionFirmada are filled in.
                var _operacion = InputParameter?.FirmaPendiente;
                if (_operacion is not null)
                {
                    await LoadDetalleInfo(_operacion);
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

        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            // new Guid throws FormatException when IdOperacion is not a GUID and
            // ArgumentNullException when it is null. Initialize catches either one and passes it
            // to HandleTalvotixError with true.
            var resultManager = await Mvx.IoCProvider.Resolve<IConfirmingProveedoresManager>().GetDetalleDesactivarAnticipoAutomatico(new Guid(_operacion.IdOperacion));
            // A null result leaves every detail property at its default, so the view shows empty
            // fields and no error.
            if (resultManager != null)
            {
                Subtitulo = _operacion.Subtitulo;
                UsuarioCreador = resultManager.NombreCreador;
                // FechaOperacion is nullable, so a missing date gives a null string. In the custom
                // format, "/" and ":" are replaced by the current culture's separators.
                FechaOperacion = resultManager.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");
                // Titular is built as "CIF - name"; for example, CifCedente "X1" and NombreCedente
                // "Ana" give "X1 - Ana".
                Titular = resultManager.CifCedente + " - " + resultManager.NombreCedente;
                CuentaAbono = StringToShortOfuscadoCuentaConverter.OfuscarNumero(resultManager.Cuenta);
                NIF = resultManager.CifOrdenante + " - " + resultManager.NombreOrdenante;
                TipoOperacion = _operacion.Subtitulo;
                ClaveBeneficiario = resultManager.ClaveOrdenante;
                // Linea is an empty string when TieneRecurso is true and the localized
                // "SinRecurso" text otherwise.
                Linea = resultManager.TieneRecurso ? "" : GetLocalizedText("SinRecurso"); 
                // This label is the same localized text for every operation; no field of the
                // result affects it.
                AnticipoAutomatico = GetLocalizedText("DesactivarAutomaticoActivado");

                // Only the signers who have already signed are shown. HayFirmasCompletadas is
                // never set back to false, so it keeps its default false unless at least one
                // signed entry exists.
                if (resultManager.DatosFirma.DatosFirmantes != null)
                {
                    if (resultManager.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado).Any())
                    {
                        HayFirmasCompletadas = true;
                        // The Firmado filter is enumerated twice, once by Any above and once here
                        // by the mapping; the list is built only when it is non-empty.
                        ListaFirmasCompletadas = MappingDatosFirmantes(resultManager.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                    }
                }
            }
        }

        /// <summary>
        /// Builds one row per signer in enumeration order, numbered from 1. For example, two signed
        /// entries give "Firma 1" and "Firma 2", each carrying that signer's IdFirmante and
        /// FechaFirma. Empty input gives an empty list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante> _firmas)
        {
            List<DatosFirmasItemViewModel> listaDatosFirmantes = [];

            int numFirma = 0;
            foreach (var firmaCompletada in _firmas)
            {
                // The counter is incremented before use, so numbering starts at 1, not 0.
                numFirma++;
                DatosFirmasItemViewModel datosFirmante = new DatosFirmasItemViewModel()
                {
                    NumFirma = $"Firma {numFirma}",
                    IdFirmante = firmaCompletada.IdFirmante,
                    FechaCreacion = firmaCompletada.FechaFirma
                };
                listaDatosFirmantes.Add(datosFirmante);
            }
            return listaDatosFirmantes;
        }

        /// <summary>
        /// Back navigation closes this screen directly instead of stepping back through the wizard.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
    }
}
