/*
 * Carries out Bizum online-merchant payment requests for the signed-in user: starting and
 * finishing an acceptance, rejecting a request by annulling it for its full amount, and fetching
 * an acceptance receipt. Each call resolves IPagoComercioOnlineService and ICacheService and
 * routes the service call through GetDataNoCacheJaltatix. Request data is read from App.Usuario
 * and its PerfilBizum, which must already hold the Bizum session id. Finishing an acceptance and
 * rejecting both clear the stored latest-movements file afterwards, while the start and receipt
 * calls leave it alone. No method catches exceptions.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.OperacionesPagoEnComercioOnLine;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers
{
    public class RequestToPayManager : IRequestToPayManager
    {
        public async Task<IniciarOperacionResponse> IniciarAceptacionPagoEnComercioOnLine(
            string idOperacion
            , string concepto
            , decimal importe
            , string cuentaIban
            , string idTransaccionExtremoAExtremo
            , string nombreComercio)
        {
            // Built before the services are resolved, so a null App.Usuario or PerfilBizum throws
            // here. The ordering party gets the user's name, code and mobile plus the chosen IBAN.
            // IdTransaccion is left null, while the end-to-end id comes from the caller.
            IniciarAceptacionPagoEnComercioOnlineRequest request = new IniciarAceptacionPagoEnComercioOnlineRequest()
            {
                SessionId = App.Usuario.PerfilBizum.CecaSesionId,
                Ordenante = new OrdenanteOperacion()
                {
                    Nombre = App.Usuario.NombreCompleto,
                    Id = App.Usuario.CodigoUsuario,
                    Movil = App.Usuario.PerfilBizum.Movil,
                    Iban = cuentaIban
                },
                Concepto = concepto,
                IdReferenciaOperacion = idOperacion,
                IdTransaccionExtremoAExtremo = idTransaccionExtremoAExtremo,
                IdTransaccion = null,
                Importe = importe,
                Beneficiarios = new List<BeneficiarioOperacionDto>()
                {
                    new BeneficiarioOperacionDto()
                    {
                        Nombre = App.Usuario.NombreCompleto,
                        Movil = App.Usuario.PerfilBizum.Movil,
                    }
                },
                NombreComercio = nombreComercio
            };

            IPagoComercioOnlineService _requestToPayService = Mvx.IoCProvider.Resolve<IPagoComercioOnlineService>();
            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            return await _cacheService.GetDataNoCacheJaltatix<IniciarOperacionResponse>(() =>
            {
                return _requestToPayService.IniciarAceptacionPagoEnComercioOnLine(request);
            });
        }

        public async Task<FinalizarAceptacionPagoEnComercioOnlineResponse> FinalizarAceptacionPagoEnComercioOnLine(FinalizarOperacionRequest request)
        {
            IPagoComercioOnlineService _requestToPayService = Mvx.IoCProvider.Resolve<IPagoComercioOnlineService>();
            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var response = await _cacheService.GetDataNoCacheJaltatix<FinalizarAceptacionPagoEnComercioOnlineResponse>(() =>
            {
                return _requestToPayService.FinalizarAceptacionPagoEnComercioOnLine(request);
            });

            //Borramos la caché para que en la pantalla de home se muestren los últimos movimientos actualizados
            await _cacheService.ClearPrivateData("ultimos_movimientos_usuario.txt");

            return response;
        }

        /// <summary>
        /// Rejection is sent as an annulment with reason userRejection. The original and annulled
        /// amounts are both the given importe, so an importe of 25.50 annuls 25.50 out of 25.50.
        /// </summary>
        public async Task<AnularPagoBizumR2PResponse> RechazarOperacion(string idOperacion, string concepto, decimal importe)
        {
            IPagoComercioOnlineService rtpService = Mvx.IoCProvider.Resolve<IPagoComercioOnlineService>();
            ICacheService cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            AnularPagoBizumR2PRequest request = new AnularPagoBizumR2PRequest()
            {
                SessionId = App.Usuario.PerfilBizum.CecaSesionId,
                ImporteOperacionAnulacion = importe,
                ImporteOperacionOriginal = importe,
                MotivoAnulacion = MotivoAnulacionType.userRejection,
                IdReferenciaOperacion = idOperacion
            };
            var response = await cacheService.GetDataNoCacheJaltatix<AnularPagoBizumR2PResponse>(() =>
            {
                return rtpService.AnularPagoComercioOnline(request);
            });

            //Borramos la caché para que en la pantalla de home se muestren los últimos movimientos actualizados
            await cacheService.ClearPrivateData("ultimos_movimientos_usuario.txt");

            return response;
        }

        /// <summary>
        /// Passes the Guid straight to the service and returns the receipt response without
        /// clearing any cached data.
        /// </summary>
        public async Task<ObtenerJustificanteAceptacionPagoEnComercioOnlineResponse> ObtenerJustificanteAceptacionPagoEnComercioOnline(Guid idOperacion)
        {
            IPagoComercioOnlineService _requestToPayService = Mvx.IoCProvider.Resolve<IPagoComercioOnlineService>();
            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var response = await _cacheService.GetDataNoCacheJaltatix<ObtenerJustificanteAceptacionPagoEnComercioOnlineResponse>(() =>
            {
                return _requestToPayService.ObtenerJustificanteAceptacionPagoEnComercioOnline(idOperacion);
            });

            return response;
        }
    }
}
