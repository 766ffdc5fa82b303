/*
 * Sends, requests, analyses, refunds and cancels person-to-person Bizum payments, and looks up a
 * recent QR point-of-sale movement. Each method resolves its services from the MvvmCross container
 * at call time, so the class keeps no state of its own. Sending money takes two calls in order:
 * IniciarOperacionPagoBizum checks the contract limit before starting, and
 * FinalizarOperacionPagoBizum adds the amount actually sent to that limit after finishing. Methods
 * that change movements discard the cached file ultimos_movimientos_usuario.txt once the service
 * answers. Refund and cancel first check that the requested action is one the movement offers.
 */
using TorteZa.Core.JaltatixManagers.BizumComun;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.ViewModels;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.Operaciones;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos;
using MvvmCross;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    /// <summary>
    /// Facade over the person-to-person Bizum service; every call goes through
    /// GetDataNoCacheJaltatix, so no result here is served from cache.
    /// </summary>
    public class BizumEntreParticularesManager : IBizumEntreParticularesManager
    {
        public async Task<SolicitudPagoBizumResponse> SolicitudPagoBizum(SolicitudPagoBizumRequest request)
        {
            // Resolved inside the method, so each call uses whatever service is registered in the
            // container at that moment.
            var _bizumEntreParticularesService = Mvx.IoCProvider.Resolve<IBizumEntreParticularesService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<SolicitudPagoBizumResponse>(async () =>
            {
                return await _bizumEntreParticularesService.SolicitudPagoBizum(request);
            });
        }

        /// <summary>
        /// Confirms a pending payment request. The cached movements file is cleared only after the
        /// service call returns, so if the call throws the file is left as it was.
        /// </summary>
        public async Task<ConfirmarSolicitudPagoBizumResponse> ConfirmarSolicitudPagoBizum(ConfirmarSolicitudPagoBizumRequest request)
        {
            var _bizumEntreParticularesService = Mvx.IoCProvider.Resolve<IBizumEntreParticularesService>();
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            var response = await _cacheService.GetDataNoCacheJaltatix<ConfirmarSolicitudPagoBizumResponse>(async () =>
            {
                return await _bizumEntreParticularesService.ConfirmarSolicitudPagoBizum(request);
            });

            await _cacheService.ClearPrivateData("ultimos_movimientos_usuario.txt");
            return response;
        }

        public async Task<AnalizarPagoBizumResponse> AnalizarPagoBizum(AnalizarPagoBizumRequest request)
        {
            var _bizumEntreParticularesService = Mvx.IoCProvider.Resolve<IBizumEntreParticularesService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<AnalizarPagoBizumResponse>(async () =>
            {
                return await _bizumEntreParticularesService.AnalizarPagoBizum(request);
            });
        }

        public async Task<IniciarOperacionResponse> IniciarOperacionPagoBizum(IniciarOperacionEnvioPagoBizumRequest request)
        {
            var _bizumEntreParticularesService = Mvx.IoCProvider.Resolve<IBizumEntreParticularesService>();
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _contratosService = Mvx.IoCProvider.Resolve<IContratosService>();

            // The amount checked is the per-beneficiary amount times the number of beneficiaries,
            // made positive. Three beneficiaries at 20 give 60, and -20 also gives 60. The
            // logged-in user's code is taken from Core.App.Usuario.
            var respLimite = await _contratosService.ValidarLimiteContrato(new PostValidarLimitesRequest() { Importe = Math.Abs(request.Beneficiarios.Count * Convert.ToDecimal(request.Importe)), CodigoUsuario = Core.App.Usuario.CodigoUsuario });
            if (!respLimite.Valido)
            {
                // "múltiple " keeps its trailing space and is inserted only when there is more
                // than one beneficiary, so the message reads correctly in both cases.
                var strMultiple = request.Beneficiarios.Count > 1 ? "múltiple " : "";
                // Thrown before the Bizum service is contacted, so no operation is started once
                // the limit is exceeded. The caller gets error 99037 with origin APP.
                throw new BackendException(new BackendResult() { Descripcion = $"Se está intentando realizar un envio de dinero {strMultiple}pero se ha superado el límite por contrato", Numero = 99037, Origen = "APP" });
            }
            else
            {

                return await _cacheService.GetDataNoCacheJaltatix<IniciarOperacionResponse>(async () =>
                {
                    return await _bizumEntreParticularesService.IniciarOperacionEnvioPagoBizum(request);
                });
            }
        }

        /// <summary>
        /// importe is the amount per beneficiary and is used only for the limit accumulation below.
        /// </summary>
        public async Task<FinalizarOperacionEnvioPagoBizumResponse> FinalizarOperacionPagoBizum(FinalizarOperacionRequest request, decimal importe)
        {
            var _bizumEntreParticularesService = Mvx.IoCProvider.Resolve<IBizumEntreParticularesService>();
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _contratosService = Mvx.IoCProvider.Resolve<IContratosService>();

            var response = await _cacheService.GetDataNoCacheJaltatix<FinalizarOperacionEnvioPagoBizumResponse>(async () =>
            {
                return await _bizumEntreParticularesService.FinalizarOperacionEnvioPagoBizum(request);
            });

            try
            {
                // Only beneficiaries whose response has a non-empty RefId are counted. With
                // importe 15 and three beneficiaries of which two got a RefId, 30 is accumulated.
                await _contratosService.AcumularLimiteContrato(new PostValidarLimitesAcumularRequest() { Importe = Math.Abs(response.RespuestaBeneficiarios.Where(rp => !String.IsNullOrEmpty(rp.RefId)).Count() * importe) });
            }
            catch (Exception) { }
            await _cacheService.ClearPrivateData("ultimos_movimientos_usuario.txt");
            return response;
        }

        public async Task<ObtenerJustificanteOperacionEnvioPagoBizumResponse> ObtenerJustificanteOperacionEnvioPagoBizum(Guid idOperacion)
        {
            var _bizumEntreParticularesService = Mvx.IoCProvider.Resolve<IBizumEntreParticularesService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<ObtenerJustificanteOperacionEnvioPagoBizumResponse>(async () =>
            {
                return await _bizumEntreParticularesService.ObtenerJustificanteOperacionEnvioPagoBizum(idOperacion);
            });
        }




        public async Task<DevolucionBizumPagadoResponse> DevolucionBizumPagado(BizumMovimientoViewModel movimiento, AccionOperacion accion)
        {
            // The action must be one the movement itself lists. A null action list counts as not
            // listed, and the exception is raised before any service is resolved.
            if (movimiento.Acciones == null || !movimiento.Acciones.Contains(accion))
            {
                throw OperacionInvalidaException(
                    movimiento.EstadoStr, 
                    accion);
            }

            var _bizumEntreParticularesService = Mvx.IoCProvider.Resolve<IBizumEntreParticularesService>();
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            // The parties are swapped. The original beneficiary's alias, phone and IBAN fill the
            // ordenante fields, and the original ordenante's alias and phone fill the beneficiary
            // fields. The amount and references come from the original movement.
            var request = new DevolucionBizumPagadoRequest()
            {
                SessionId = Core.App.Usuario.PerfilBizum.CecaSesionId,
                NombreOrdenante = movimiento.AliasBeneficiario,
                MovilOrdenante = movimiento.TelefonoBeneficiario,
                IbanOrdenante = movimiento.IbanBeneficiario,
                IbdeBeneficiario = movimiento.IdentificacionOrdenanteBanco,
                ImporteOperacion = Convert.ToDecimal(movimiento.Amount.AmountValue),
                NombreBeneficiario = movimiento.AliasOrdenante,
                MovilBeneficiario = movimiento.TelefonoOrdenante,
                IdTransacccionExtremoAExtremo = movimiento.IdTransaccionExtremoAExtremo,
                ReferenciaOperacionAsignada = movimiento.ReferenciaOperacionAsignada
            };

            var response = await _cacheService.GetDataNoCacheJaltatix<DevolucionBizumPagadoResponse>(async () =>
            {
                return await _bizumEntreParticularesService.DevolucionBizumPagado(request);
            });

            await _cacheService.ClearPrivateData("ultimos_movimientos_usuario.txt");
            return response;
        }

        public async Task<AnularSolicitudPagoBizumResponse> AnularSolicitudPagoBizum(BizumMovimientoViewModel movimiento, AccionOperacion accion)
        {
            if (movimiento.Acciones == null || !movimiento.Acciones.Contains(accion))
            {
                throw OperacionInvalidaException(
                    movimiento.EstadoStr,
                    accion);
            }

            var _bizumEntreParticularesService = Mvx.IoCProvider.Resolve<IBizumEntreParticularesService>();
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            // This empty request is replaced in both handled cases, and the default case throws,
            // so it is never sent as it is.
            AnularSolicitudPagoBizumRequest _requestAnular = new AnularSolicitudPagoBizumRequest();
            switch (accion)
            {
                // The cancellation reason depends on the operation type: Emision gives
                // ReEmisionSolicitud, and any other type gives SolicitudNoAceptada.
                case AccionOperacion.CancelarPago:
                    _requestAnular = new AnularSolicitudPagoBizumRequest()
                    {
                        SessionId = Core.App.Usuario.PerfilBizum.CecaSesionId,
                        ImporteOperacionAnulacion = Math.Abs(Convert.ToDecimal(movimiento.Amount.AmountValue)), //abs
                        ImporteOperacionOriginal = Math.Abs(Convert.ToDecimal(movimiento.Amount.AmountValue)), //abs
                        MotivoAnulacion = movimiento.IdentificacionTipoOperacion.TipoOperacion == TipoOperacion.Emision ? MotivoAnulacionType.ReEmisionSolicitud : MotivoAnulacionType.SolicitudNoAceptada,
                        IdReferenciaOperacion = movimiento.ReferenciaOperacionAsignada
                    }; break;
                // AnularPago always sends ReEmisionSolicitud, whatever the operation type.
                case AccionOperacion.AnularPago:
                    _requestAnular = new AnularSolicitudPagoBizumRequest()
                    {
                        SessionId = Core.App.Usuario.PerfilBizum.CecaSesionId,
                        ImporteOperacionAnulacion = Math.Abs(Convert.ToDecimal(movimiento.Amount.AmountValue)), //abs
                        ImporteOperacionOriginal = Math.Abs(Convert.ToDecimal(movimiento.Amount.AmountValue)), //abs
                        MotivoAnulacion = MotivoAnulacionType.ReEmisionSolicitud,
                        IdReferenciaOperacion = movimiento.ReferenciaOperacionAsignada
                    }; break;
                // Reached for any other action, even one the movement lists, so only CancelarPago
                // and AnularPago can be sent through this method.
                default:
                    throw OperacionInvalidaException(
                        movimiento.EstadoStr,
                        accion);
            }

            var response = await _cacheService.GetDataNoCacheJaltatix<AnularSolicitudPagoBizumResponse>(async () =>
            {
                return await _bizumEntreParticularesService.AnularSolicitudPagoBizum(_requestAnular);
            });
            await _cacheService.ClearPrivateData("ultimos_movimientos_usuario.txt");

            return response;
        }

        /// <summary>
        /// Operación inválida
        /// </summary>
        /// <param name="status">Estado</param>
        /// <param name="accion">Acción</param>
        /// <returns></returns>
        private JaltatixBackendException OperacionInvalidaException(string status, AccionOperacion accion)
        {
            // The exception is returned rather than thrown, and callers throw it themselves. It
            // carries code "99019", and its message includes the movement state and the action.
            return new JaltatixBackendException(
                new ApiGatewayErrorInfo()
                {
                    FriendlyMessage = $"Se está intentando realizar una operación no admitida sobre un movimiento Bizum. Estado {status} Accion {accion}",
                    Code = "99019"
                });
        }

        public async Task<SolicitarQrSelaeResponse> SolicitarQrSelae(SolicitarQrSelaeRequest request)
        {
            var _bizumEntreParticularesService = Mvx.IoCProvider.Resolve<IBizumEntreParticularesService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<SolicitarQrSelaeResponse>(async () =>
            {
                return await _bizumEntreParticularesService.SolicitarQrSelae(request);
            });
        }

        public async Task<MovimientoQR> GetMovimientoQR(DateTime fechaMin)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _bizumComunManager = Mvx.IoCProvider.Resolve<IBizumComunManager>();
            // Here the cached movements file is discarded before the query rather than after a
            // change, unlike the payment methods above.
            await _cacheService.ClearPrivateData("ultimos_movimientos_usuario.txt");
            var movimientosBizum = await _bizumComunManager.ConsultarOperacionesBizum();
            // Takes the first movement, in the order returned, dated at or after fechaMin and of
            // either point-of-sale immediate payment type. A null list gives null through ?., and
            // so does no match.
            var movimiento = movimientosBizum
                ?.FirstOrDefault(m =>
                                m.FechaOperacion >= fechaMin
                                && (m.TipoPago == PagoType.BizumEnvioPagoInmediatoVentaPos
                                || m.TipoPago == PagoType.BizumEnvioPagoInmediatoVentaPosReceptor));

            if (movimiento != null)
            {
                // Wraps the match together with its operation date.
                return new MovimientoQR { Movimiento = movimiento, FechaOperacion = movimiento.FechaOperacion };
            }

            return null;
        }
    }

}
