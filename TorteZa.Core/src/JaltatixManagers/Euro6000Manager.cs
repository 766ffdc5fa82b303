/*
 * Exposes the Euro6000Plus operations to the rest of the app: registration, changing the
 * associated product, the landing URL, registration status and receipts. Every method follows one
 * pattern. It resolves IEuro6000PlusService and ICacheService from the MvvmCross container on each
 * call. It then passes the cache service's GetDataNoCacheJaltatix a lambda that makes the actual
 * service call and returns its response type unchanged. No state is kept between calls.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Euro6000Plus;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Managers;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers
{
    public class Euro6000Manager : IEuro6000Manager
    {
        /// <summary>
        /// The service is resolved outside the lambda, so a missing registration throws here,
        /// before the cache wrapper runs.
        /// </summary>
        public async Task<GetEstadoRegistroUsuarioEuro6000PlusResponse> GetEstadoRegistroUsuarioEuro6000Plus()
        {
            IEuro6000PlusService _euro6000Service = Mvx.IoCProvider.Resolve<IEuro6000PlusService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<GetEstadoRegistroUsuarioEuro6000PlusResponse>(async () =>
            {
                return await _euro6000Service.GetEstadoRegistroUsuarioEuro6000Plus();
            });
        }

        /// <summary>
        /// Registration is split into an Iniciar call returning IniciarOperacionResponse and a
        /// Finalizar call taking a FinalizarOperacionRequest. The shown code does not link the two,
        /// so the caller must carry the data between them.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarOperacionRegistroEuro6000Plus(IniciarOperacionRegistroAltaEuro6000PlusRequest request)
        {
            IEuro6000PlusService _euro6000Service = Mvx.IoCProvider.Resolve<IEuro6000PlusService>();

            // The lambda captures request, so the object is read when the wrapper invokes it, not
            // when this method starts.
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<IniciarOperacionResponse>(async () =>
            {
                return await _euro6000Service.IniciarOperacionRegistroEuro6000Plus(request);
            });
        }

        public async Task<FinalizarOperacionRegistroAltaEuro6000PlusResponse> FinalizarOperacionRegistroEuro6000Plus(FinalizarOperacionRequest request)
        {
            IEuro6000PlusService _euro6000Service = Mvx.IoCProvider.Resolve<IEuro6000PlusService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<FinalizarOperacionRegistroAltaEuro6000PlusResponse>(async () =>
            {
                return await _euro6000Service.FinalizarOperacionRegistroEuro6000Plus(request);
            });
        }
        
        /// <summary>
        /// nif is forwarded unchanged, with no check for null or empty.
        /// </summary>
        public async Task<GetLandingUrlEuro6000PlusResponse> GetLandingUrl(string nif)
        {
            IEuro6000PlusService _euro6000Service = Mvx.IoCProvider.Resolve<IEuro6000PlusService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<GetLandingUrlEuro6000PlusResponse>(async () =>
            {
                return await _euro6000Service.GetLandingUrl(nif);
            });
        }

        /// <summary>
        /// This works like registration: an Iniciar and Finalizar pair, here for changing the
        /// associated product.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarOperacionModificarProductoAsociadoEuro6000Plus(IniciarModificarProductoAsociadoEuro6000PlusRequest request)
        {
            IEuro6000PlusService _euro6000Service = Mvx.IoCProvider.Resolve<IEuro6000PlusService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<IniciarOperacionResponse>(async () =>
            {
                return await _euro6000Service.IniciarOperacionModificarProductoAsociadoEuro6000Plus(request);
            });
        }

        public async Task<FinalizarModificarProductoAsociadoEuro6000PlusResponse> FinalizarOperacionModificarProductoAsociadoEuro6000Plus(FinalizarOperacionRequest request)
        {
            IEuro6000PlusService _euro6000Service = Mvx.IoCProvider.Resolve<IEuro6000PlusService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<FinalizarModificarProductoAsociadoEuro6000PlusResponse>(async () =>
            {
                return await _euro6000Service.FinalizarOperacionModificarProductoAsociadoEuro6000Plus(request);
            });
        }

        /// <summary>
        /// idOperacion identifies the operation whose receipt is requested. The two receipt methods
        /// differ only in the service call and the response type.
        /// </summary>
        public async Task<GetJustificanteOperacionAltaEuro6000Response> GetJustificanteAlta(Guid idOperacion)
        {
            IEuro6000PlusService _euro6000Service = Mvx.IoCProvider.Resolve<IEuro6000PlusService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<GetJustificanteOperacionAltaEuro6000Response>(async () =>
            {
                return await _euro6000Service.GetJustificanteAlta(idOperacion);
            });
        }

        public async Task<GetJustificanteOperacionModificarProductoAsociadoEuro6000PlusResponse> GetJustificanteModificacion(Guid idOperacion)
        {
            IEuro6000PlusService _euro6000Service = Mvx.IoCProvider.Resolve<IEuro6000PlusService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<GetJustificanteOperacionModificarProductoAsociadoEuro6000PlusResponse>(async () =>
            {
                return await _euro6000Service.GetJustificanteModificacion(idOperacion);
            });
        }
    }
}
