/*
 * Defines card data models and two stateless managers over services. TarjetaInformacionGeneral
 * carries one card's status, permissions, limits and holder details. TarjetaManagerModel adds
 * amounts, type and bank id, and derives type flags and a spent-to-limit percentage from them on
 * every read. Both managers follow one pattern: each method resolves ICacheService and its service
 * from the MvvmCross container, passes the service call to GetDataNoCacheJaltatix as a lambda and
 * returns the awaited response unchanged.
 */
using System;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using TorteZa.Core.Models;
using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using MvvmCross;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using System.Threading.Tasks;
using TorteZa.Core.Services.Jaltatix.Tarjetas;
using TorteZa.Core.Services;
using TipoTarjeta = TorteZa.Core.Models.TipoTarjeta;

namespace TorteZa.Core.JaltatixManagers
{
    /// <summary>
    /// Plain data holder; members with internal setters can only be filled from inside this
    /// assembly, the rest by any caller.
    /// </summary>
    public class TarjetaInformacionGeneral
    {
        public string Numero { get; set; }

        public bool Activa { get; set; }

        public string Situacion { get; set; }

        public bool PermiteActivar { get; set; }

        public bool PermiteApagar { get; set; }

        public bool PermiteBloquear { get; set; }

        public bool PermiteCambioLimites { get; set; }

        public bool PermiteCambioModalidad { get; set; }

        public bool PermiteConsultaPin { get; set; }

        public bool PendienteActivar { get; set; }

        public EnumOperatoriaCajeroServiceResponse OperatoriaCajero { get; internal set; }

        public EnumOperatoriaComercioServiceResponse OperatoriaComercio { get; internal set; }

        public EnumOperatoriaInternetServiceResponse OperatoriaInternet { get; internal set; }

        public decimal LimiteMensual { get; internal set; }

        public decimal LimiteDiarioCompras { get; internal set; }

        public decimal LimiteDiarioCajero { get; internal set; }

        public string ModalidadPago { get; set; }

        public string CuentaAsociada { get; internal set; }

        public string TarjetaAsociada { get; internal set; }

        public string NombreEstampacion { get; internal set; }

        public string NifTitular { get; internal set; }

        public bool Encendida { get; internal set; }

        public DateTime? FechaCaducidad { get; internal set; }

        public string ReferenciaPropuestaContractual { get; internal set; }

        public string AmpliacionModalidadPago { get; internal set; }

        public string SituacionSimplificada { get; internal set; }
    }

    /// <summary>
    /// Nullable amounts stay null when unknown, and the derived properties recompute from them on
    /// each access instead of caching.
    /// </summary>
    public class TarjetaManagerModel : PerfiladoProducto
    {
        public string PanOfuscado { get; set; }
        public double? Gastado { get; set; }
        public double? Limite { get; set; }
        public decimal? Disponible { get; set; }
        public string Moneda { get; set; }
        public double? Saldo { get; set; }
        /// <summary>
        /// Tipo drives IsCreditCard, IsDebitCard and IsPrepaidCard; holding one value, it makes at
        /// most one of them true, and any other TipoTarjeta value makes all three false.
        /// </summary>
        public TipoTarjeta Tipo { get; set; }
        public bool EsAptaParaPfm { get; set; }
        /// <summary>
        /// True only when a bank id is present and it is not "talvotix" in any letter case. Cards
        /// with no bank id count as the bank's own cards.
        /// </summary>
        public bool EsAgregacion
        {
            get { return !string.IsNullOrEmpty(IdBanco) && IdBanco.ToLower() != "talvotix"; }
        }
        public string IdBanco { get; set; }
        /// <summary>
        /// Not initialised here, so it is null until a caller assigns it.
        /// </summary>
        public IDictionary<TipoOperacionService, bool> PermisosOperaciones { get; set; }
        public TarjetaInformacionGeneral InformacionGeneral { get; set; }

        public string Pan { get; internal set; }


        public bool IsCreditCard
        {
            get { return Tipo == TipoTarjeta.CREDITO; }
        }
        public bool IsDebitCard
        {
            get { return Tipo == TipoTarjeta.DEBITO; }
        }
        public bool IsPrepaidCard
        {
            get { return Tipo == TipoTarjeta.PREPAGO; }
        }
        /// <summary>
        /// Set independently of MostrarTagTarjetaPendiente, so a pending card need not show the
        /// tag.
        /// </summary>
        public bool IsTarjetaPendiente { get; internal set; }
        public bool MostrarTagTarjetaPendiente { get; internal set; }
        public string TarjetaPendienteDescription
        {
            // Fixed text, returned whatever the card's state.
            get { return "Pendiente de activar"; }
        }

        public string DrawableName
        {
            // Same icon name for every card, whatever Tipo is.
            get { return "icon_debitcard_inverse"; }
        }

        public Double AvaibleLimitPercent
        {
            get
            {
                return GetAvaibleLimitPercent();
            }
        }

        /// <summary>
        /// Gastado as a percentage of Limite, capped at 100 and made non-negative: Gastado 250 with
        /// Limite 1000 gives 25, Gastado 1500 gives 150 capped to 100, and Gastado -300 gives -30
        /// and then 30.
        /// </summary>
        private Double GetAvaibleLimitPercent()
        {
            // A missing amount or a limit of zero or below skips the division and yields 0.0.
            if (Gastado!=null
                && Limite != null
                && Limite.Value > 0) //Evitar división por cero
            {
                double percent = (Gastado.Value / Limite.Value) * 100;

                if (percent > 100)
                    percent = 100;

                // The sign is removed after the cap has been applied.
                return (percent < 0) ? (percent * (-1)) : percent;
            }

            return 0.0;
        }

        public string ImporteDiscreto
        { get; set; }
    }

    /// <summary>
    /// Both calls send numeroTarjeta exactly as given, captured by the lambda.
    /// </summary>
    public class TarjetasDocumentosManager : ITarjetasDocumentosManager
    {
        /// <summary>
        /// Written with its full name because the Tarjetas.Documentos namespace is not among the
        /// using directives.
        /// </summary>
        public async Task<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Documentos.GetDocumentoIneTarjetaResponse> GetDocumentoIne(string numeroTarjeta)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            // Resolved on every call, so each call uses whatever the container returns for the
            // interface at that moment.
            var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasDocumentosService>();
            return await cacheService.GetDataNoCacheJaltatix<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Documentos.GetDocumentoIneTarjetaResponse>(
                () =>
                {
                    return _tarjetaOperatoriaService.GetDocumentoIne(numeroTarjeta);
                }
            );
        }

        /// <summary>
        /// Same flow as GetDocumentoIne but calls GetInfoDocumentoIne; this response type belongs
        /// to the Tarjetas namespace.
        /// </summary>
        public async Task<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.GetInfoDocumentoIneTarjetaResponse> GetInfoDocumentoIne(string numeroTarjeta)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasDocumentosService>();
            return await cacheService.GetDataNoCacheJaltatix<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.GetInfoDocumentoIneTarjetaResponse>(
                () =>
                {
                    return _tarjetaOperatoriaService.GetInfoDocumentoIne(numeroTarjeta);
                }
            );
        }
    }

    /// <summary>
    /// The Alta, Baja and Modificacion operations each come as an Iniciar/Finalizar pair, alongside
    /// GetAgendaBeneficiarios and AddBeneficiario; each method forwards its argument unchanged and
    /// keeps no state between calls.
    /// </summary>
    public class AgendaTransferenciasManager : IAgendaTransferenciasManager
    {
        public async Task<GetAgendaBeneficiariosResponse> GetAgendaBeneficiarios()
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            // Qualified through Services.Jaltatix, which resolves against the enclosing
            // TorteZa.Core namespace.
            var perfiladoService = Mvx.IoCProvider.Resolve<Services.Jaltatix.IPerfilService>();
            return await cacheService.GetDataNoCacheJaltatix<GetAgendaBeneficiariosResponse>(
                () =>
                {
                    return perfiladoService.GetAgendaBeneficiarios();
                }
            );
        }

        /// <summary>
        /// A single call with its own request and response types, apart from the Iniciar/Finalizar
        /// pairs.
        /// </summary>
        public async Task<AddAgendaBeneficiariosResponse> AddBeneficiario(AddAgendaBeneficiariosRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var perfiladoService = Mvx.IoCProvider.Resolve<Services.Jaltatix.IPerfilService>();
            return await cacheService.GetDataNoCacheJaltatix<AddAgendaBeneficiariosResponse>(
                () =>
                {
                    return perfiladoService.AddBeneficiario(request);
                }
            );
        }

        /// <summary>
        /// Every Iniciar method returns IniciarOperacionResponse; each Finalizar method takes a
        /// FinalizarOperacionRequest but returns its own response type.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarOperacionAltaBeneficiario(IniciarOperacionAltaBeneficiarioRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var perfiladoService = Mvx.IoCProvider.Resolve<Services.Jaltatix.IPerfilService>();
            return await cacheService.GetDataNoCacheJaltatix<IniciarOperacionResponse>(
                () =>
                {
                    return perfiladoService.IniciarOperacionAltaBeneficiario(request);
                }
            );
        }

        public async Task<FinalizarOperacionAltaBeneficiarioResponse> FinalizarOperacionAltaBeneficiario(FinalizarOperacionRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var perfiladoService = Mvx.IoCProvider.Resolve<Services.Jaltatix.IPerfilService>();
            return await cacheService.GetDataNoCacheJaltatix<FinalizarOperacionAltaBeneficiarioResponse>(
                () =>
                {
                    return perfiladoService.FinalizarOperacionAltaBeneficiario(request);
                }
            );
        }

        public async Task<IniciarOperacionResponse> IniciarOperacionBajaBeneficiario(IniciarOperacionBajaBeneficiarioRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var perfiladoService = Mvx.IoCProvider.Resolve<Services.Jaltatix.IPerfilService>();
            return await cacheService.GetDataNoCacheJaltatix<IniciarOperacionResponse>(
                () =>
                {
                    return perfiladoService.IniciarOperacionBajaBeneficiario(request);
                }
            );
        }

        /// <summary>
        /// Returns the base FinalizarFirmaBaseResponse, not a type specific to Baja.
        /// </summary>
        public async Task<FinalizarFirmaBaseResponse> FinalizarOperacionBajaBeneficiario(FinalizarOperacionRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var perfiladoService = Mvx.IoCProvider.Resolve<Services.Jaltatix.IPerfilService>();
            return await cacheService.GetDataNoCacheJaltatix<FinalizarFirmaBaseResponse>(
                () =>
                {
                    return perfiladoService.FinalizarOperacionBajaBeneficiario(request);
                }
            );
        }

        public async Task<IniciarOperacionResponse> IniciarOperacionModificacionBeneficiario(IniciarOperacionModificacionBeneficiarioRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var perfiladoService = Mvx.IoCProvider.Resolve<Services.Jaltatix.IPerfilService>();
            return await cacheService.GetDataNoCacheJaltatix<IniciarOperacionResponse>(
                () =>
                {
                    return perfiladoService.IniciarOperacionModificacionBeneficiario(request);
                }
            );
        }

        /// <summary>
        /// Its response type is written in full because it sits in Perfilado.Response, while only
        /// Perfilado is imported.
        /// </summary>
        public async Task<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado.Response.FinalizarOperacionModificacionBeneficiarioResponse> FinalizarOperacionModificacionBeneficiario(FinalizarOperacionRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var perfiladoService = Mvx.IoCProvider.Resolve<Services.Jaltatix.IPerfilService>();
            return await cacheService.GetDataNoCacheJaltatix<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado.Response.FinalizarOperacionModificacionBeneficiarioResponse>(
                () =>
                {
                    return perfiladoService.FinalizarOperacionModificacionBeneficiario(request);
                }
            );
        }
    }
}
