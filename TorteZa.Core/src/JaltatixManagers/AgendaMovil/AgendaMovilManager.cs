/*
 * Passes each agenda request straight through to the agenda service. Every method resolves that
 * service and the cache service from the MvvmCross IoC container at call time. It then hands the
 * cache service's GetDataNoCacheJaltatix a lambda that makes one service call with the caller's
 * arguments, unchanged. No state is kept between calls, so nothing here ties a finishing call to
 * the start before it; any link lives in the request the caller builds.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.AgendaMovil;
using MvvmCross;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix.AgendaMovil;

namespace TorteZa.Core.JaltatixManagers.AgendaMovil
{
    /// <summary>
    /// The phone contacts agenda kept by the bank: its contacts, and adding, changing and removing
    /// one, each a signed operation, through the agenda service, always live.
    /// </summary>
    public class AgendaMovilManager : IAgendaMovilManager
    {
        /// <summary>
        /// Takes no arguments, so the service works only from what it holds itself. The service is
        /// resolved before the lambda is built, and the lambda makes its call only when the cache
        /// service invokes it.
        /// </summary>
        public Task<ObtenerContactosAgendaMovilResponse> ObtenerContactosAgendaMovil()
        {
            var service = Mvx.IoCProvider.Resolve<IAgendaMovilService>();
            return Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => service.ObtenerContactosAgendaMovil());
        }

        public Task<ConsultaJustificanteAgendaMovilResponse> ConsultaJustificanteAgendaMovil(ConsultaJustificanteAgendaMovilRequest request)
        {
            var service = Mvx.IoCProvider.Resolve<IAgendaMovilService>();
            return Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => service.ConsultaJustificanteAgendaMovil(request));
        }

        public Task<IniciarOperacionAltaAgendaMovilResponse> IniciarOperacionAltaAgendaMovil(IniciarOperacionAltaAgendaMovilRequest request)
        {
            var service = Mvx.IoCProvider.Resolve<IAgendaMovilService>();
            return Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => service.IniciarOperacionAltaAgendaMovil(request));
        }

        /// <summary>
        /// Addition, change and removal all finish with the same FinalizarOperacionRequest type.
        /// The method called, not the request, decides which operation is finished.
        /// </summary>
        public Task<FinalizarOperacionAltaAgendaMovilResponse> FinalizarOperacionAltaAgendaMovil(FinalizarOperacionRequest request)
        {
            var service = Mvx.IoCProvider.Resolve<IAgendaMovilService>();
            return Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => service.FinalizarOperacionAltaAgendaMovil(request));
        }

        public Task<IniciarOperacionModificacionAgendaMovilResponse> IniciarOperacionModificacionAgendaMovil(IniciarOperacionModificacionAgendaMovilRequest request)
        {
            var service = Mvx.IoCProvider.Resolve<IAgendaMovilService>();
            return Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => service.IniciarOperacionModificacionAgendaMovil(request));
        }

        public Task<FinalizarOperacionModificacionAgendaMovilResponse> FinalizarOperacionModificacionAgendaMovil(FinalizarOperacionRequest request)
        {
            var service = Mvx.IoCProvider.Resolve<IAgendaMovilService>();
            return Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => service.FinalizarOperacionModificacionAgendaMovil(request));
        }

        /// <summary>
        /// Unlike the starts of an addition or a change, the start of a removal returns the plain
        /// IniciarOperacionResponse rather than a type of its own.
        /// </summary>
        public Task<IniciarOperacionResponse> IniciarOperacionBajaAgendaMovil(IniciarOperacionBajaAgendaMovilRequest request)
        {
            var service = Mvx.IoCProvider.Resolve<IAgendaMovilService>();
            return Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => service.IniciarOperacionBajaAgendaMovil(request));
        }

        public Task<FinalizarOperacionBajaAgendaMovilResponse> FinalizarOperacionBajaAgendaMovil(FinalizarOperacionRequest request)
        {
            var service = Mvx.IoCProvider.Resolve<IAgendaMovilService>();
            return Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => service.FinalizarOperacionBajaAgendaMovil(request));
        }
    }
}
