/*
 * Wraps the loan-repayment service for the app. Every public method resolves
 * IAmortizacionPrestamosService and ICacheService from the MvvmCross container when it is called,
 * passes the service call to GetDataNoCacheJaltatix as a lambda, and returns what that yields
 * unchanged. Two methods are standalone queries. The rest come in Parcial and Total sets of
 * Iniciar, Simular, Finalizar, ConsultaDetalle and GetJustificante. The Iniciar, ConsultaDetalle
 * and GetJustificante methods take a Guid idOperacion, while the others take request objects. The
 * class keeps no state between calls.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.Amortizacion;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    /// <summary>
    /// Has no fields or constructor. Because dependencies are looked up inside each method, both
    /// services only need to be registered in Mvx.IoCProvider before the first call, not before
    /// construction.
    /// </summary>
    public class AmortizacionPrestamosManager : IAmortizacionPrestamosManager
    {
        /// <summary>
        /// Passes the request through untouched: the manager neither checks nor defaults any filter
        /// it carries.
        /// </summary>
        public async Task<ConsultaOperacionesAmortizacionResponse> ConsultaOperacionesFiltradas(ConsultaOperacionesAmortizacionRequest request)
        {
            // Resolved per call rather than stored, so the method uses whatever the container
            // holds at that moment. The same pair of lookups repeats in every method below.
            var _amortizacionService = Mvx.IoCProvider.Resolve<IAmortizacionPrestamosService>();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            // Every operation goes through GetDataNoCacheJaltatix, so repayment state is fetched
            // live each time; a cached read here could show a loan situation that no longer holds
            // after a repayment.
            var response = await cacheService.GetDataNoCacheJaltatix<ConsultaOperacionesAmortizacionResponse>(async () => await _amortizacionService.ConsultaOperacionesFiltradas(request));
            return response;
        }

        /// <summary>
        /// Same delegation as ConsultaOperacionesFiltradas: the request goes straight to the
        /// service, and the result comes back through the no-cache path.
        /// </summary>
        public async Task<ConsultaSituacionPrestamoResponse> ConsultaSituacionPrestamo(ConsultaSituacionPrestamoRequest request)
        {
            var _amortizacionService = Mvx.IoCProvider.Resolve<IAmortizacionPrestamosService>();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var response = await cacheService.GetDataNoCacheJaltatix<ConsultaSituacionPrestamoResponse>(async () => await _amortizacionService.ConsultaSituacionPrestamo(request));
            return response;
        }
        /// <summary>
        /// Takes only idOperacion and returns IniciarOperacionResponse, the same type IniciarTotal
        /// returns, so callers can't tell the two apart by result type.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarParcial(Guid idOperacion)
        {
            var _amortizacionService = Mvx.IoCProvider.Resolve<IAmortizacionPrestamosService>();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var response = await cacheService.GetDataNoCacheJaltatix<IniciarOperacionResponse>(async () => await _amortizacionService.IniciarParcial(idOperacion));
            return response;
        }

        /// <summary>
        /// Takes a FinalizarFirmaAmortizacionParcialRequest instead of a Guid. The manager adds
        /// nothing to it, so the caller must fill in every field the service needs.
        /// </summary>
        public async Task<FinalizarFirmaAmortizacionParcialResponse> FinalizarParcial(FinalizarFirmaAmortizacionParcialRequest request)
        {
            var _amortizacionService = Mvx.IoCProvider.Resolve<IAmortizacionPrestamosService>();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var response = await cacheService.GetDataNoCacheJaltatix<FinalizarFirmaAmortizacionParcialResponse>(async () => await _amortizacionService.FinalizarParcial(request));
            return response;
        }
        /// <summary>
        /// Returns the service's SimularAmortizacionParcialPrestamoV2Response as is; no amount is
        /// computed or adjusted in this class.
        /// </summary>
        public async Task<SimularAmortizacionParcialPrestamoV2Response> SimularParcialV2(SimularAmortizacionParcialPrestamoV2Request request)
        {
            var _amortizacionService = Mvx.IoCProvider.Resolve<IAmortizacionPrestamosService>();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var response = await cacheService.GetDataNoCacheJaltatix<SimularAmortizacionParcialPrestamoV2Response>(async () => await _amortizacionService.SimularParcialV2(request));
            return response;   
        }
        /// <summary>
        /// Looks up by idOperacion alone, which is passed to the service without any check.
        /// </summary>
        public async Task<ConsultaDetalleAmortizacionParcialV2Response> ConsultaDetalleAmortizacionParcialV2(Guid idOperacion)
        {
            var _amortizacionService = Mvx.IoCProvider.Resolve<IAmortizacionPrestamosService>();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var response = await cacheService.GetDataNoCacheJaltatix<ConsultaDetalleAmortizacionParcialV2Response>(async () => await _amortizacionService.ConsultaDetalleAmortizacionParcialV2(idOperacion));
            return response;
        }

        /// <summary>
        /// Mirrors ConsultaDetalleAmortizacionParcialV2: the same Guid goes in and a different
        /// response type comes out.
        /// </summary>
        public async Task<GetJustificanteAmortizacionParcialV2Response> GetJustificanteAmortizacionParcialV2(Guid idOperacion)
        {
            var _amortizacionService = Mvx.IoCProvider.Resolve<IAmortizacionPrestamosService>();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var response = await cacheService.GetDataNoCacheJaltatix<GetJustificanteAmortizacionParcialV2Response>(async () => await _amortizacionService.GetJustificanteAmortizacionParcialV2(idOperacion));
            return response;
        }

        /// <summary>
        /// Total counterpart of IniciarParcial, with the same signature and response type. Only the
        /// service method differs, so calling one in place of the other would raise no compile
        /// error.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarTotal(Guid idOperacion)
        {
            var _amortizacionService = Mvx.IoCProvider.Resolve<IAmortizacionPrestamosService>();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var response = await cacheService.GetDataNoCacheJaltatix<IniciarOperacionResponse>(async () => await _amortizacionService.IniciarTotal(idOperacion));
            return response;
        }

        /// <summary>
        /// Total counterpart of FinalizarParcial. It takes its own request type, so partial and
        /// total finalisation can't be swapped without a type error.
        /// </summary>
        public async Task<FinalizarFirmaAmortizacionTotalResponse> FinalizarTotal(FinalizarFirmaAmortizacionTotalRequest request)
        {
            var _amortizacionService = Mvx.IoCProvider.Resolve<IAmortizacionPrestamosService>();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var response = await cacheService.GetDataNoCacheJaltatix<FinalizarFirmaAmortizacionTotalResponse>(async () => await _amortizacionService.FinalizarTotal(request));
            return response;
        }
        /// <summary>
        /// Total simulation; like SimularParcialV2, it returns the service's response unchanged.
        /// </summary>
        public async Task<SimularAmortizacionTotalV2Response> SimularTotalV2(SimularAmortizacionTotalV2Request request)
        {
            var _amortizacionService = Mvx.IoCProvider.Resolve<IAmortizacionPrestamosService>();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var response = await cacheService.GetDataNoCacheJaltatix<SimularAmortizacionTotalV2Response>(async () => await _amortizacionService.SimularTotalV2(request));
            return response;
        }
        /// <summary>
        /// Total counterpart of ConsultaDetalleAmortizacionParcialV2, keyed by a Guid in the same
        /// way.
        /// </summary>
        public async Task<ConsultaDetalleAmortizacionTotalV2Response> ConsultaDetalleAmortizacionTotalV2(Guid idOperacion)
        {
            var _amortizacionService = Mvx.IoCProvider.Resolve<IAmortizacionPrestamosService>();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var response = await cacheService.GetDataNoCacheJaltatix<ConsultaDetalleAmortizacionTotalV2Response>(async () => await _amortizacionService.ConsultaDetalleAmortizacionTotalV2(idOperacion));
            return response;
        }
        /// <summary>
        /// Last of the Total set, with the same Guid-in, response-out shape as its Parcial
        /// counterpart.
        /// </summary>
        public async Task<GetJustificanteAmortizacionTotalV2Response> GetJustificanteAmortizacionTotalV2(Guid idOperacion)
        {
            var _amortizacionService = Mvx.IoCProvider.Resolve<IAmortizacionPrestamosService>();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var response = await cacheService.GetDataNoCacheJaltatix<GetJustificanteAmortizacionTotalV2Response>(async () => await _amortizacionService.GetJustificanteAmortizacionTotalV2(idOperacion));
            return response;
        }
    }
}
