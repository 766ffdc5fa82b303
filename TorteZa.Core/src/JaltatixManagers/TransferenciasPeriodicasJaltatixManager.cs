/*
 * Wraps the periodic-transfer service so callers work with ready-made responses instead of raw
 * service calls. Every public method resolves the periodic-transfer service and the cache service
 * from the MvvmCross IoC container on each call. Each then hands the service call to the cache
 * service's GetDataNoCacheJaltatix as a lambda, so the wrapper controls when and how the request
 * runs. IniciarAlta is the only method with its own logic: it turns view-model arguments into a
 * creation request. Creation, modification and cancellation each have a start and a finish method,
 * but the class keeps no fields, so anything linking a start to its finish travels in the request
 * the caller passes.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.ViewModels;
using MvvmCross;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    /// <summary>
    /// Stateless: dependencies are looked up per call rather than injected, so the container must
    /// have both services registered before any method runs.
    /// </summary>
    public class TransferenciasPeriodicasJaltatixManager :
        ITransferenciasPeriodicasJaltatixManager
    {

        /// <summary>
        /// Gets the receipt for one periodic order by its id, passing the id through unchanged.
        /// </summary>
        public async Task<GetJustificantePeriodicaResponse> ObtenerJustificantePeriodica(string idOrdenPeriodica)
        {
            var service = Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixService>();
            var cache = Mvx.IoCProvider.Resolve<ICacheService>();

            // The lambda defers the service call; it runs only when the cache wrapper invokes it.
            return await cache.GetDataNoCacheJaltatix<GetJustificantePeriodicaResponse>(() =>
                service.ObtenerJustificantePeriodica(idOrdenPeriodica));
        }

        /// <summary>
        /// Builds a creation request from the screen arguments (payer, payee, payment verification
        /// result, schedule and transfer kind) and sends it.
        /// </summary>
        public async Task<IniciarAltaPeriodicaResponse> IniciarAlta(TransferenciasPeriodicasCrearFirmaViewModelArgs args)
        {
            var service = Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixService>();
            var tMgr = Mvx.IoCProvider.Resolve<ITransferenciasManager>();
            var cache = Mvx.IoCProvider.Resolve<ICacheService>();

            // A card destination puts its NumCuenta into the beneficiary's NumeroTarjeta and
            // leaves NumeroCuentaCcc empty; any other destination type does the reverse. This test
            // looks only at Tipo, not at EsPropia.
            var SoyPropietario = args.CuentaDestino.Tipo == TipoProducto.TARJETA;
            OrdenantePeriodica ordenante;
            // Card-login users take the payer identity from the holders of the debit account;
            // everyone else uses the logged-in user's own name and NICI.
            if (App.Usuario.TipoUsuario == TipoDeLogin.Tarjeta)
            {
                var cuentaTitulares = await tMgr?.GetTitularesCuenta(args.CuentaCargo.NumCuenta);
                // Sorting by name before filtering means that if an account has several principal
                // holders, the alphabetically first one is used. If there are none, or the lookup
                // returns null, the payer's NICI and names are sent as null.
                var titular = cuentaTitulares?.Titulares?.OrderBy(t => t.Nombre).Where(t => t.EsTitularPrincipal == true).FirstOrDefault();
                ordenante = new OrdenantePeriodica()
                {
                    NumeroCuentaCcc = args.CuentaCargo.NumCuenta,
                    Iban = args.CuentaCargo.Iban,
                    NiciOrdenante = titular?.Nici,
                    NombreCreador = titular?.Nombre,
                    NombreOrdenante = titular?.Nombre
                };
            }
            else
            {
                // NombreCreador and NombreOrdenante are both the user's full name, since here the
                // creator and the payer are the same person.
                ordenante = new OrdenantePeriodica()
                {
                    Iban = args.CuentaCargo.Iban,
                    NumeroCuentaCcc = args.CuentaCargo.NumCuenta,
                    NombreCreador = App.Usuario?.NombreCompleto,
                    NombreOrdenante = App.Usuario?.NombreCompleto,
                    NiciOrdenante = App.Usuario?.NICI.ToString()
                };
            }

            // The payee name falls back to this literal when no alias is available. Address-book
            // destinations read AliasStr and other destinations read Alias; a null or empty value
            // keeps the fallback.
            var nombreDestinatario = "Sin Alias";
            if (args.CuentaDestino.IsDestinoAgenda)
            {
                if (!string.IsNullOrEmpty(args.CuentaDestino.AliasStr))
                    nombreDestinatario = args.CuentaDestino.AliasStr;
            }
            else if (!string.IsNullOrEmpty(args.CuentaDestino.Alias))
                nombreDestinatario = args.CuentaDestino.Alias;

            // VoP fields are null when no verification result was passed, because of the
            // null-conditional access on ResultVoP.
            var request = new IniciarAltaPeriodicaRequest()
            {
                Ordenante = ordenante,
                VoP = new VerificationOfPayee
                {
                    IdVoP = args.ResultVoP?.IdVop,
                    ResultVoP = args.ResultVoP?.ResultVOP
                },
                Beneficiario = new BeneficiarioPeriodica()
                {
                    Nombre = nombreDestinatario,
                    NumeroCuentaCcc = SoyPropietario ? "" : args.CuentaDestino.NumCuenta,
                    NumeroTarjeta = SoyPropietario ? args.CuentaDestino.NumCuenta : ""
                },
                Operacion = new DatosPeriodica()
                {
                    ConceptoAH = args.ConceptoSelector,
                    ConceptoUsuario = args.ConceptoUsuario,
                    FechaInicio = args.FechaInicio,
                    FechaFin = args.FechaFin,
                    Importe = System.Convert.ToDecimal(args.Importe.AmountValue),
                    IndicadorDomicilioOrdenante = 1, //ccc siempre
                    Periodicidad = args.Periodicidad
                }
            };

            // Duration is decided in a fixed order: a repetition count wins over an end date, and
            // an end date wins over the indefinite flag. For example, with NumeroRepeticiones = 12
            // and FechaFin set, the request is sent as Repeticiones with 12. If none of the three
            // is set, TipoDuracion is not assigned. FechaFin is copied into Operacion above
            // whichever branch runs.
            if (args.NumeroRepeticiones != null)
            {
                request.Operacion.TipoDuracion = TipoDuracion.Repeticiones;
                // The cast is safe here only because the null check above has just passed.
                request.Operacion.NumeroRepeticiones = (int)args.NumeroRepeticiones;
            }
            else if (args.FechaFin != null)
            {
                request.Operacion.TipoDuracion = TipoDuracion.FechaConcreta;
            }
            else if (args.DuracionIndefinida == true)
            {
                request.Operacion.TipoDuracion = TipoDuracion.Indefinida;
            }

            // For an own destination whose Tipo is neither CUENTA nor TARJETA, TipoPeriodica stays
            // unassigned. Any destination that is not own is sent as a transfer to third parties.
            if (args.CuentaDestino.EsPropia)
            {
                if (args.CuentaDestino.Tipo == TipoProducto.CUENTA) // cuenta a cuenta
                {
                    request.Operacion.TipoPeriodica = TipoTransferenciaPeriodicaEnum.MiariACuenta;
                }
                else if (args.CuentaDestino.Tipo == TipoProducto.TARJETA) // cuenta a tarjeta
                {
                    request.Operacion.TipoPeriodica = TipoTransferenciaPeriodicaEnum.MiariAMitarjeta;
                }
            }
            else
            {
                // cuenta a otro
                request.Operacion.TipoPeriodica = TipoTransferenciaPeriodicaEnum.MiariATerceros;
            }

            // The request is fully built before the lambda captures it, so the service sees the
            // final duration and transfer kind.
            return await cache.GetDataNoCacheJaltatix<IniciarAltaPeriodicaResponse>(() =>
                service.IniciarAlta(request));
        }

        /// <summary>
        /// Confirms a creation; the request is forwarded unchanged.
        /// </summary>
        public async Task<FinalizarAltaPeriodicaResponse> FinalizarAlta(FinalizarOperacionRequest request)
        {
            var service = Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixService>();
            var cache = Mvx.IoCProvider.Resolve<ICacheService>();

            return await cache.GetDataNoCacheJaltatix<FinalizarAltaPeriodicaResponse>(() =>
                service.FinalizarAlta(request));
        }

        /// <summary>
        /// Starts changing an existing periodic order. The caller builds the whole request.
        /// </summary>
        public async Task<IniciarModificacionPeriodicaResponse> IniciarModificacionPeriodica(IniciarModificacionPeriodicaRequest request)
        {
            var service = Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixService>();
            var cache = Mvx.IoCProvider.Resolve<ICacheService>();

            return await cache.GetDataNoCacheJaltatix<IniciarModificacionPeriodicaResponse>(() =>
                service.IniciarModificacionPeriodica(request));
        }

        /// <summary>
        /// Confirms a modification using the same kind of request that confirms creation and
        /// cancellation.
        /// </summary>
        public async Task<FinalizarModificacionPeriodicaResponse> FinalizarModificacionPeriodica(FinalizarOperacionRequest request)
        {
            var service = Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixService>();
            var cache = Mvx.IoCProvider.Resolve<ICacheService>();

            return await cache.GetDataNoCacheJaltatix<FinalizarModificacionPeriodicaResponse>(() =>
                service.FinalizarModificacionPeriodica(request));
        }

        /// <summary>
        /// Starts cancelling a periodic order; FinalizarBaja completes it.
        /// </summary>
        public async Task<IniciarBajaPeriodicaResponse> IniciarBaja(IniciarBajaPeriodicaRequest request)
        {
            var service = Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixService>();
            var cache = Mvx.IoCProvider.Resolve<ICacheService>();

            return await cache.GetDataNoCacheJaltatix<IniciarBajaPeriodicaResponse>(() =>
                service.IniciarBaja(request));
        }

        public async Task<FinalizarBajaPeriodicaResponse> FinalizarBaja(FinalizarOperacionRequest request)
        {
            var service = Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixService>();
            var cache = Mvx.IoCProvider.Resolve<ICacheService>();

            return await cache.GetDataNoCacheJaltatix<FinalizarBajaPeriodicaResponse>(() =>
                service.FinalizarBaja(request));
        }

        /// <summary>
        /// Lists the periodic orders for the given account number.
        /// </summary>
        public async Task<ObtenerTransferenciasPeriodicasResponse> ObtenerTransferenciasPeriodicas(string numeroCuenta)
        {
            var service = Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixService>();
            var cache = Mvx.IoCProvider.Resolve<ICacheService>();

            return await cache.GetDataNoCacheJaltatix<ObtenerTransferenciasPeriodicasResponse>(() =>
                service.ObtenerTransferenciasPeriodicas(numeroCuenta));
        }

        /// <summary>
        /// Fetches the concept list, whose values can fill ConceptoSelector for IniciarAlta.
        /// </summary>
        public async Task<ObtenerConceptosPeriodicasResponse> ObtenerListadoConceptos()
        {
            var service = Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixService>();
            var cache = Mvx.IoCProvider.Resolve<ICacheService>();

            return await cache.GetDataNoCacheJaltatix<ObtenerConceptosPeriodicasResponse>(() =>
                service.ObtenerListadoConceptos());
        }

        /// <summary>
        /// Fetches the fees document. This call takes no parameters.
        /// </summary>
        public async Task<ObtenerDocumentoComisionesResponse> ObtenerDocumentoComisiones()
        {
            var service = Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixService>();
            var cache = Mvx.IoCProvider.Resolve<ICacheService>();

            return await cache.GetDataNoCacheJaltatix<ObtenerDocumentoComisionesResponse>(() =>
                service.ObtenerDocumentoComisiones());
        }
        /// <summary>
        /// Validates creation documentation by forwarding the caller's request as it stands.
        /// </summary>
        public async Task<ValidarDocumentacionAltaPeriodicaResponse> ValidarDocumentacionAltaPeriodica(ValidarDocumentacionAltaPeriodicaRequest request)
        {
            var service = Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixService>();
            var cache = Mvx.IoCProvider.Resolve<ICacheService>();

            return await cache.GetDataNoCacheJaltatix<ValidarDocumentacionAltaPeriodicaResponse>(() =>
                service.ValidarDocumentacionAltaPeriodica(request));
        }

        /// <summary>
        /// Gets the detail of one periodic operation by its id.
        /// </summary>
        public async Task<GetDetallePeriodicaResponse> GetDetallePeriodica(string idOperacion)
        {
            var service = Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixService>();
            var cache = Mvx.IoCProvider.Resolve<ICacheService>();

            return await cache.GetDataNoCacheJaltatix<GetDetallePeriodicaResponse>(() =>
                service.GetDetallePeriodica(idOperacion));
        }
    }
}
