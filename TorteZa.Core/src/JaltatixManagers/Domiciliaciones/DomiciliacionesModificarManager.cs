/*
 * Wraps IDomiciliacionesModificarService so that each remote call, for both single and multiple
 * modifications, goes through ICacheService.GetDataNoCacheJaltatix as a deferred lambda. Each
 * async method resolves both collaborators from the MvvmCross container inside the call itself and
 * the class keeps no fields. Calls therefore share no state, and the class enforces no order
 * between them. MappingDomiciliaciones is the only synchronous member: it turns
 * DomiciliacionInfoViewModel items into single-modification requests that all carry the same pair
 * of old and new charge IBANs.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.Responses;
using TorteZa.Core.JaltatixManagers.Domiciliaciones;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix.Domiciliaciones;
using TorteZa.Core.ViewModels;
using MvvmCross;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Domiciliaciones
{
    public class DomiciliacionesModificarManager : IDomiciliacionesModificarManager
    {

        /// <summary>
        /// Single and multiple initiation both return IniciarOperacionResponse; the request is
        /// forwarded to the service unchanged.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarOperacionModificarDomiciliacion(IniciarOperacionModificarDomiciliacionRequest request)
        {
            IDomiciliacionesModificarService _domiciliacionModificarService = Mvx.IoCProvider.Resolve<IDomiciliacionesModificarService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => { return _domiciliacionModificarService.IniciarOperacionModificarDomiciliacion(request); });
        }

        /// <summary>
        /// Takes the shared FinalizarOperacionRequest type, which
        /// FinalizarOperacionFirmaModificacionMultiple also uses, but returns the
        /// single-modification response.
        /// </summary>
        public async Task<FinalizarOperacionModificarDomiciliacionResponse> FinalizarOperacionModificarDomiciliacion(FinalizarOperacionRequest request)
        {
            IDomiciliacionesModificarService _domiciliacionModificarService = Mvx.IoCProvider.Resolve<IDomiciliacionesModificarService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => { return _domiciliacionModificarService.FinalizarOperacionModificarDomiciliacion(request); });
        }

        /// <summary>
        /// Forwards the request unchanged; the lambda defers the service call until
        /// GetDataNoCacheJaltatix runs it.
        /// </summary>
        public async Task<DejarPendienteOperacionModificarDomiciliacionResponse> DejarPendienteModificarDomiciliaciones(DejarPendienteOperacionModificarDomiciliacionRequest request)
        {
            IDomiciliacionesModificarService _domiciliacionModificarService = Mvx.IoCProvider.Resolve<IDomiciliacionesModificarService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => { return _domiciliacionModificarService.DejarPendienteModificarDomiciliaciones(request); });
        }

        /// <summary>
        /// Looks up by operation Guid; the Guid is not checked here, so Guid.Empty is passed on as
        /// is.
        /// </summary>
        public async Task<GetJustificanteOperacionModificarDomiciliacionResponse> GetJustificanteModificarDomiciliacion(Guid idOperacion)
        {
            IDomiciliacionesModificarService _domiciliacionModificarService = Mvx.IoCProvider.Resolve<IDomiciliacionesModificarService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => { return _domiciliacionModificarService.GetJustificanteModificarDomiciliacion(idOperacion); });
        }

        /// <summary>
        /// Detail lookup for a single modification; the multiple-modification counterpart is
        /// GetDetalleOperacionModificarDomiciliacionesMultiples.
        /// </summary>
        public async Task<GetDetalleOperacionModificarDomiciliacionResponse> GetDetalleOperacion(Guid idOperacion)
        {
            IDomiciliacionesModificarService _domiciliacionModificarService = Mvx.IoCProvider.Resolve<IDomiciliacionesModificarService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => { return _domiciliacionModificarService.GetDetalleOperacion(idOperacion); });
        }

        /// <summary>
        /// Batch initiation takes its own multiple-modifications request type, not the list of
        /// single requests that MappingDomiciliaciones builds.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarOperacionFirmaModificacionMultiple(IniciarOperacionModificarDomiciliacionesMultiplesRequest request)
        {
            IDomiciliacionesModificarService _domiciliacionModificarService = Mvx.IoCProvider.Resolve<IDomiciliacionesModificarService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => { return _domiciliacionModificarService.IniciarOperacionFirmaModificacionMultiple(request); });
        }

        public async Task<FinalizarOperacionModificarDomiciliacionesMultiplesResponse> FinalizarOperacionFirmaModificacionMultiple(FinalizarOperacionRequest request)
        {
            IDomiciliacionesModificarService _domiciliacionModificarService = Mvx.IoCProvider.Resolve<IDomiciliacionesModificarService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => { return _domiciliacionModificarService.FinalizarOperacionFirmaModificacionMultiple(request); });
        }

        /// <summary>
        /// Pending step for multiple modifications; like every method here, it resolves the service
        /// anew instead of reusing an instance.
        /// </summary>
        public async Task<DejarPendienteOperacionModificarMultiplesDomiciliacionesResponse> DejarPendienteModificarMultiplesDomiciliaciones(DejarPendienteOperacionModificarMultiplesDomiciliacionesRequest request)
        {
            IDomiciliacionesModificarService _domiciliacionModificarService = Mvx.IoCProvider.Resolve<IDomiciliacionesModificarService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => { return _domiciliacionModificarService.DejarPendienteModificarMultiplesDomiciliaciones(request); });
        }

        public async Task<GetDetalleOperacionModificarDomiciliacionesMultiplesResponse> GetDetalleOperacionModificarDomiciliacionesMultiples(Guid idOperacion)
        {
            IDomiciliacionesModificarService _domiciliacionModificarService = Mvx.IoCProvider.Resolve<IDomiciliacionesModificarService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => { return _domiciliacionModificarService.GetDetalleOperacionModificarDomiciliacionesMultiples(idOperacion); });
        }

        /// <summary>
        /// Builds one request per view model, in list order. Example: two view models with
        /// cuentaOrigen "A" and cuentaDestino "B" yield two requests, each with
        /// IbanCuentaCargoAnterior "A" and IbanCuentaCargoNueva "B". The remaining fields are
        /// copied from each request's own view model, for example Ordenante to Emisora,
        /// NumeroAbonado to ReferenciaAbonado and Titular to TitularDomiciliacion.
        /// </summary>
        public List<IniciarOperacionModificarDomiciliacionRequest> MappingDomiciliaciones(List<DomiciliacionInfoViewModel> domiciliaciones, string cuentaOrigen, string cuentaDestino)
        {
            // Stays null unless the input has at least one item, so callers get null rather than
            // an empty list for null or empty input.
            List<IniciarOperacionModificarDomiciliacionRequest> operaciones = null;
            // The null check runs first, so Any() is never called on a null list.
            if(domiciliaciones != null && domiciliaciones.Any())
            {
                operaciones = new List<IniciarOperacionModificarDomiciliacionRequest>();
                foreach(DomiciliacionInfoViewModel viewModel in domiciliaciones)
                {
                    // The account arguments are not validated, so null or empty IBANs are copied
                    // as given. A null element in the list throws when its properties are read.
                    IniciarOperacionModificarDomiciliacionRequest operacion = new IniciarOperacionModificarDomiciliacionRequest()
                    {
                        Emisora = viewModel.Ordenante,
                        FechaUltimoRecibo = viewModel.FechaUltimaOperacion,
                        IbanCuentaCargoNueva = cuentaDestino,
                        IbanCuentaCargoAnterior = cuentaOrigen,
                        NumeroServicio = viewModel.NumeroServicio,
                        ReferenciaAbonado = viewModel.NumeroAbonado,
                        ReferenciaDomiciliacion = viewModel.ReferenciaDomiciliacion,
                        ReferenciaMandato = viewModel.ReferenciaMandato,
                        TipoDomiciliacion = viewModel.TipoDomiciliacion,
                        TitularDomiciliacion = viewModel.Titular
                    };
                    operaciones.Add(operacion);
                }
            }
            return operaciones;
        }

    }
}
