/*
 * Runs a step-by-step onboarding flow against remote onboarding services and keeps one in-memory
 * State per run. Reset must run first to create that state and a transaction id.
 * ValidarDatosCliente then stores the applicant's details, and CrearProceso opens a process whose
 * returned status supplies the process id sent by the later SMS, signing, document, key and finish
 * calls. Each step that returns a status replaces the stored one. Services are resolved from the
 * MvvmCross IoC container at call time, and most calls go through the cache service's no-cache
 * path.
 */
using MvvmCross;
using Refit;
using TorteZa.Core.Helpers;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.Services.Jaltatix.OnBoarding;
using System.Linq;
using System.Text;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OnboardingIBD;
using TorteZa.Core.Models;
using OnBoardingIbdEstado = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OnboardingIBD.OnBoardingIbdEstado;
using OnBoardingIbdFinalizarProcesoRequest = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OnboardingIBD.OnBoardingIbdFinalizarProcesoRequest;
using OnBoardingIbdNuevoProcesoRequest = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OnboardingIBD.OnBoardingIbdNuevoProcesoRequest;
using OnBoardingIbdNuevoProcesoSolicitarSmsRequest = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OnboardingIBD.OnBoardingIbdNuevoProcesoSolicitarSmsRequest;
using OnBoardingIbdNuevoProcesoValidarSmsRequest = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OnboardingIBD.OnBoardingIbdNuevoProcesoValidarSmsRequest;
using OnBoardingIbdValidarDatosRequest = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OnboardingIBD.OnBoardingIbdValidarDatosRequest;
using OnBoardingIbdValidarDatosResponse = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OnboardingIBD.OnBoardingIbdValidarDatosResponse;
using TorteZa.Core.ViewModels;

namespace TorteZa.Core.JaltatixManagers
{
    /// <summary>
    /// Every piece of per-run data lives in _currentState. Any method that reads it expects Reset
    /// to have run, and most later steps also expect CrearProceso to have stored a non-null status.
    /// </summary>
    public class AltaTalvotixDirectoManager : IAltaTalvotixDirectoManager
    {
        #region <<  CONSTANTS >>
        /// <summary>
        /// DownloadDocumentoPdf sends these strings as TipoDocumento; the first two are used by
        /// DocumentosPrecontractuales and DocumentosContratos.
        /// </summary>
        private const string TipoDocumento_PrecontractualBanca = "Precontractual-Banca";
        private const string TipoDocumento_ContratoBanca = "Contrato-Banca";
        private const string TipoDocumento_ConsentimientoTGSS = "Consentimiento-TGSS";
        #endregion

        #region << PROPERTIES >>
        /// <summary>
        /// Null until the first Reset, because _currentState starts out null.
        /// </summary>
        public string TransactionID => _currentState?.TransactionID;
        
        #endregion

        #region << FIELDS >>
        /// <summary>
        /// Null before the first Reset. Reset replaces the whole object, which drops the stored
        /// details and process status from any earlier run.
        /// </summary>
        private State? _currentState;
        #endregion


        public void Reset()
        {
            _currentState = new State();
            // A Guid string in the default format has 36 characters. The first 20 are 8 hex
            // digits, a hyphen, 4 hex digits, a hyphen, 4 hex digits, a hyphen and 1 hex digit, so
            // the id always holds three hyphens.
            _currentState.TransactionID = Guid.NewGuid().ToString().Substring(0, 20);
        }
        
        /// <summary>
        /// Nothing is awaited, so the task completes at once with the stored status. That status is
        /// null until CrearProceso stores one.
        /// </summary>
        public async Task<OnBoardingIbdEstado> GetEstado()
        {
            return _currentState.EstadoProceso; 
        }

        public async Task<string?> TerminosYCondiciones()
        {
            IOnBoardingService _serviceOnBoarding = Mvx.IoCProvider.Resolve<IOnBoardingService>();

            // EsCliente is false, so the request is made as a non-customer. A null response makes
            // the method return null rather than throw.
            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(
                () => _serviceOnBoarding.ObtenerTerminosCondiciones(new OnboardingTerminosCondicionesRequest
                {
                    EsCliente = false,
                })
            );

            return response?.TerminosYCondiciones;
        }

        /// <summary>
        /// Only the document number, phone and birth date are sent for validation. The name and
        /// email are kept locally and later go into CrearProceso's request.
        /// </summary>
        public async Task<OnBoardingIbdValidarDatosResponse> ValidarDatosCliente(string nombre, string numDocumento, string? telefono, DateTime? fechaNacimiento, string email)
        {
            OnBoardingIbdValidarDatosRequest? request = new()
            {
                Dni = numDocumento,
                TelefonoMovil = telefono,
                FechaNacimiento = fechaNacimiento
            };
            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingIberService>().ValidarDatos(request));
            // The details are stored only when the service validated them and the error code is 0.
            // If Validado is false, the && stops evaluation before Error is read, and the earlier
            // stored values stay.
            if (response.Validado && response.Error!.Codigo == 0)
            {
                _currentState!.Nombre = nombre;
                _currentState.NumeroDocumento = numDocumento;
                _currentState.Telefono = telefono;
                _currentState.FechaNacimiento = fechaNacimiento;
                _currentState.Email = email;
            }
            return response;
        }

        public async Task CrearProceso(string? pinTarjeta = null)
        {
            // NIP is sent as an empty string unless a card PIN is supplied. The PIN is also
            // placed in the UsuarioLoginRequest, which is built here but not sent.
            string pin = string.Empty;
            if (!string.IsNullOrEmpty(pinTarjeta))
            {
                pin = pinTarjeta;
                var userManager = Mvx.IoCProvider.Resolve<IUserManager>();
                var usuario = new UsuarioLoginRequest
                {
                    Tarjeta = true,
                    Usuario = CalcularCodigoUsuario(_currentState.NumeroDocumento),
                    Clave = pinTarjeta,
                    UltimoAcceso = DateTime.Now
                };
                // This call is not awaited, so CrearProceso carries on while the audit event is
                // registered.
                Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(EventoAuditoriaEnum.CrearPinTarjeta, "", "00000", "").LogExceptions();
            }
            // Alias, email and phone come from what ValidarDatosCliente stored, so that call must
            // have succeeded first or these fields are null.
            OnBoardingIbdNuevoProcesoRequest request = new()
            {
                IdDispositivo = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>().GetDeviceId(),
                Alias = _currentState!.Nombre,
                CorreoElectronico = _currentState.Email,
                TelefonoMovil = _currentState.Telefono,
                NIP = pin
            };

            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingIberService>().NuevoProceso(request));
            // Later steps read IdProceso from this status, so a null response here leaves them
            // without a process id.
            _currentState.EstadoProceso = response?.InfoEstado;
        }

        /// <summary>
        /// Asks for the SMS again for the same process id; the returned status replaces the stored
        /// one.
        /// </summary>
        public async Task SolicitarNuevoSMSCrearProceso()
        {
            OnBoardingIbdNuevoProcesoSolicitarSmsRequest request = new()
            {
                IdProceso = _currentState!.EstadoProceso!.IdProceso
            };
            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingIberService>().SolicitarSmsNuevoProceso(request));
            _currentState.EstadoProceso = response?.InfoEstado;
        }

        public async Task<bool> ValidarCodigoSMSCrearProceso(string claveSms)
        {
            OnBoardingIbdNuevoProcesoValidarSmsRequest request = new()
            {
                IdProceso = _currentState!.EstadoProceso!.IdProceso,
                ClaveSMS = claveSms
            };
            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingIberService>().ValidarSmsNuevoProceso(request));
            _currentState.EstadoProceso = response?.InfoEstado;
            // Succeeds only when the new status code is exactly "53". Any other code returns
            // false, but the stored status has still been replaced.
            return _currentState.EstadoProceso.Estado == "53";
        }

        public async Task<IEnumerable<DocumentoOnBoardingViewModel>?> DocumentosPrecontractuales()
        {
            // DownloadDocumentoPdf returns an empty array when it cannot download. The Any check
            // turns that, like a null PDF, into a null result instead of a list holding an empty
            // document.
            var documento = await DownloadDocumentoPdf(TipoDocumento_PrecontractualBanca);
            if (documento != null && documento.Any())
            {
                var documentosOnBoarding = new List<DocumentoOnBoardingViewModel>();
                documentosOnBoarding.Add(new DocumentoOnBoardingViewModel()
                {
                    Title = "Precontractual Banca Electrónica",
                    Nombre = "precontractual-banca.pdf",
                    Documento = documento,
                    Leido = false,
                    LeerDocumentoStr = "Leer Documento"
                });
                return documentosOnBoarding;
            }
            return null;
        }

        /// <summary>
        /// Starting the signature and resending its SMS send the same request.
        /// </summary>
        public async Task SolicitarFirmaDocumentacionPrecontractuales()
        {
            
            await SolicitarNuevoSMSFirmaDocumentacionPrecontractuales();
        }

        public async Task SolicitarNuevoSMSFirmaDocumentacionPrecontractuales()
        {
            // The process id from the stored status ties this SMS to the signing step.
            OnBoardingIbdFirmarContratoIbdSolicitarSmsRequest request = new()
            {
                IdProceso = _currentState!.EstadoProceso!.IdProceso
            };
            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingIberService>().SolicitarSmsContratoIbd(request));
            _currentState.EstadoProceso = response?.InfoEstado;
        }

        public async Task<bool> FirmarDocumentacionPrecontractuales(string claveSms)
        {
            OnBoardingIbdFirmarContratoIbdValidarSmsRequest request = new()
            {
                IdProceso = _currentState!.EstadoProceso!.IdProceso,
                ClaveSms = claveSms
            };
            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingIberService>().ValidarSmsContratoIbd(request));
            _currentState.EstadoProceso = response?.InfoEstado;
            // Signing counts as done only when the returned code is exactly "55"; otherwise the
            // method returns false after storing the new status.
            return _currentState.EstadoProceso.Estado == "55"; 
        }

        /// <summary>
        /// Works like DocumentosPrecontractuales but uses the contract document type and a download
        /// label.
        /// </summary>
        public async Task<IEnumerable<DocumentoOnBoardingViewModel>?> DocumentosContratos()
        {
            var documento = await DownloadDocumentoPdf(TipoDocumento_ContratoBanca);
            if (documento != null && documento.Any())
            {
                var documentosOnBoarding = new List<DocumentoOnBoardingViewModel>();
                documentosOnBoarding.Add(new DocumentoOnBoardingViewModel()
                {
                    Title = "Contrato - Banca Electrónica",
                    Nombre = "contrato-banca.pdf",
                    Documento = documento,
                    Leido = false,
                    LeerDocumentoStr = "Descargar"
                });
                return documentosOnBoarding;
            }
            return null;
        }

        #region << ALTA FIRMA CREACION DE CLAVES >>
        /// <summary>
        /// The request carries no fields and does not read _currentState. The response is not used.
        /// </summary>
        public async Task SolicitarClaveSmsCreacionClaves()
        {
            OnboardingIniciarCambioClaveAccesoFirmaRequest request = new ();
            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingService>().IniciarCambioClaveAccesoFirma(request));
        }

        public async Task ValidarClaveSmsCreacionClaves(string claveUsuario, string claveFirma, string? claveSms)
        {
            // IdProcesoSca reuses the onboarding process id. Usuario is the digits of the stored
            // document number, worked out the same way as in CrearProceso.
            OnboardingFinalizarCambioClaveAccesoFirmaRequest request = new ()
            {
                IdProcesoSca = _currentState!.EstadoProceso!.IdProceso,
                NewPassword = claveUsuario,
                NewClaveFirma = claveFirma,
                ClaveSms = claveSms,
                Usuario = CalcularCodigoUsuario(_currentState.NumeroDocumento)
            };
            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingService>().FinalizarCambioClaveAccesoFirma(request));
            
        }
        #endregion
        
        /// <summary>
        /// Closes the process and stores the final status it returns.
        /// </summary>
        public async Task FinalizarProcesoOnboarding()
        {
            OnBoardingIbdFinalizarProcesoRequest request = new()
            {
                IdProceso = _currentState!.EstadoProceso!.IdProceso
            };
            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingIberService>().FinalizarProceso(request));
            _currentState.EstadoProceso = response?.InfoEstado;
        }

        public async Task<bool> TieneContratoIbd()
        {
            // Unlike the other calls, this one uses the cache service's cached path, keyed by the
            // file name with Constants.CACHE_SHORT. It does not read _currentState.
            var response = await Mvx.IoCProvider.Resolve<ICacheService>()
                .GetDataCacheJaltatix("user_tiene_contrato_ibd.txt", Constants.CACHE_SHORT, () => Mvx.IoCProvider.Resolve<IOnBoardingIberService>().ExisteContratoIBD(), true);

            return response.ExisteContratoIBD;

        }

        #region <<     PRIVATES      >>
        private async Task<byte[]?> DownloadDocumentoPdf(string tipoDocumento)
        {
            // An empty document type or a missing process status skips the request and yields an
            // empty array.
            if (!string.IsNullOrEmpty(tipoDocumento) && _currentState!.EstadoProceso != null)
            {
                OnboardingImprimirDocumentoRequest request = new ()
                {
                    IdDispositivo = _currentState.EstadoProceso!.IdDispositivo,
                    IdProceso = _currentState.EstadoProceso!.IdProceso,
                    TipoDocumento = tipoDocumento
                };


                var result = await Mvx.IoCProvider.Resolve<IOnBoardingService>().ImprimirDocumento(request);
                // A rejected result falls through to the empty array. An accepted one returns
                // DocumentoPDF as is, which may be null.
                if (!result.Rejected)
                {
                    return await Task.FromResult<byte[]?>(result.DocumentoPDF);
                }
            }
            return await Task.FromResult(Array.Empty<byte>());
        }

        /// <summary>
        /// Keeps only the digit characters, in order. For example, "12345678Z" gives "12345678",
        /// and "X1234567L" gives "1234567".
        /// </summary>
        public string CalcularCodigoUsuario(string documentoIdentidad)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in documentoIdentidad)
            {
                if (Char.IsDigit(c))
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
        #endregion //PRIVATES
        #region <<     STATE     >>

        /// <summary>
        /// Nested and private by default, so only this manager can create or read it.
        /// </summary>
        class State
        {
            public string? TransactionID { get; set; }

            public string? Nombre { get; set; }

            public string? NumeroDocumento { get; set; }

            public string? Telefono { get; set; }

            public string? Email { get; set; }

            public DateTime? FechaNacimiento { get; set; }

            /// <summary>
            /// Holds the latest status returned by the service. IdProceso and IdDispositivo are
            /// read from it for later requests.
            /// </summary>
            public OnBoardingIbdEstado EstadoProceso { get; set; }
        }
        #endregion  //STATE
    }
}
