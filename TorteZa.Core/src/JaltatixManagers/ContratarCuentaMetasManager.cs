/*
 * Wraps the Cuenta Metas opening calls of IAltaCuentasMetasService so callers can await them, and
 * also supplies a fixed list of goal categories. Every async method resolves the service and
 * ICacheService from the MvvmCross container on each call. It then hands GetDataNoCacheJaltatix a
 * lambda that makes one service call, and returns whatever that yields. The class keeps no fields,
 * so nothing is shared between calls. It also enforces no order among the simulate, start,
 * document, sign and finish steps, and the operation Guid taken by later methods always comes from
 * the caller. ObtenerCategorias is synchronous and makes no network call.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.ViewModels;
using MvvmCross;
using Refit;

namespace TorteZa.Core.JaltatixManagers
{
    public class ContratarCuentaMetasManager : IContratarCuentaMetasManager
    {
        public async Task<FinalizarAltaCuentaMetasResponse> FinalizarAltaCuentaMetas(FinalizarOperacionRequest request)
        {
            // The service is resolved per call rather than stored, so a registration replaced in
            // the container is picked up by the next call. If IAltaCuentasMetasService is not
            // registered, the method fails here, before any request is sent.
            IAltaCuentasMetasService _metaManager = Mvx.IoCProvider.Resolve<IAltaCuentasMetasService>();
            FinalizarAltaCuentaMetasResponse response = new FinalizarAltaCuentaMetasResponse();

            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            // Routed through GetDataNoCacheJaltatix so the finish step always reaches the
            // backend. The placeholder response built above is discarded; what the caller gets is
            // whatever the cache service returns.
            response = await _cacheService.GetDataNoCacheJaltatix(() => _metaManager.FinalizarAltaCuentaMetas(request));
            return response;
        }

        public async Task<GetJustificanteAltaCuentaMetasResponse> GetJustificanteAltaCuentaMetas(Guid idOperacion)
        {
            // Same flow as FinalizarAltaCuentaMetas. The lambda captures idOperacion and forwards
            // it unchanged, and Guid.Empty is passed through like any other value.
            IAltaCuentasMetasService _metaManager = Mvx.IoCProvider.Resolve<IAltaCuentasMetasService>();
            GetJustificanteAltaCuentaMetasResponse response = new GetJustificanteAltaCuentaMetasResponse();

            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            response = await _cacheService.GetDataNoCacheJaltatix(() => _metaManager.GetJustificanteAltaCuentaMetas(idOperacion));
            return response;
        }

        public async Task<IniciarAltaCuentaMetasResponse> IniciarAltaCuentaMetas(IniciarAltaCuentaMetasRequest request)
        {
            IAltaCuentasMetasService _metaManager = Mvx.IoCProvider.Resolve<IAltaCuentasMetasService>();
            IniciarAltaCuentaMetasResponse response = new IniciarAltaCuentaMetasResponse();

            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            // Passing a lambda instead of the task means the service call does not start on this
            // line. It runs only when, and as many times as, the cache service invokes the
            // delegate.
            response = await _cacheService.GetDataNoCacheJaltatix(() => _metaManager.IniciarAltaCuentaMetas(request));
            return response;
        }

        public async Task<SimularAltaCuentaMetasResponse> SimularAltaCuentaMetas(SimularAltaCuentaMetasRequest request)
        {
            IAltaCuentasMetasService _metaManager = Mvx.IoCProvider.Resolve<IAltaCuentasMetasService>();
            SimularAltaCuentaMetasResponse response = new SimularAltaCuentaMetasResponse();

            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            // The lambda captures the caller's request object by reference. Any change made to it
            // before the cache service invokes the delegate is therefore part of what gets sent.
            response = await _cacheService.GetDataNoCacheJaltatix(() => _metaManager.SimularAltaCuentaMetas(request));
            return response;
        }

        public async Task<ObtenerPreContratoAltaCuentaMetasResponse> ObtenerPreContratoAltaCuentaMetas(Guid idOperacion)
        {
            IAltaCuentasMetasService _metaManager = Mvx.IoCProvider.Resolve<IAltaCuentasMetasService>();
            ObtenerPreContratoAltaCuentaMetasResponse response = new ObtenerPreContratoAltaCuentaMetasResponse();

            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            // The pre-contract and the final contract (ObtenerContratoAltaCuentaMetas) are fetched
            // by separate service methods keyed by the same operation Guid.
            response = await _cacheService.GetDataNoCacheJaltatix(() => _metaManager.ObtenerPreContratoAltaCuentaMetas(idOperacion));
            return response;
        }

        public async Task<FirmarPreContratoAltaCuentaMetasResponse> FirmarPreDocumentosAltaCuentaMetas(Guid idOperacion)
        {
            IAltaCuentasMetasService _metaManager = Mvx.IoCProvider.Resolve<IAltaCuentasMetasService>();
            FirmarPreContratoAltaCuentaMetasResponse response = new FirmarPreContratoAltaCuentaMetasResponse();

            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            // The request is built with no properties set, so the body sent alongside idOperacion
            // carries only default values.
            FirmarPreContratoAltaCuentaMetasRequest request = new FirmarPreContratoAltaCuentaMetasRequest();

            // The return type is FirmarPreContratoAltaCuentaMetasResponse while the service method
            // is named for pre-documents. Callers receive whatever that response type holds.
            response = await _cacheService.GetDataNoCacheJaltatix(() => _metaManager.FirmarPreDocumentosAltaCuentaMetas(idOperacion, request));
            return response;
        }

        public async Task<ObtenerContratoAltaCuentaMetasResponse> ObtenerContratoAltaCuentaMetas(Guid idOperacion)
        {
            IAltaCuentasMetasService _metaManager = Mvx.IoCProvider.Resolve<IAltaCuentasMetasService>();
            ObtenerContratoAltaCuentaMetasResponse response = new ObtenerContratoAltaCuentaMetasResponse();

            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            response = await _cacheService.GetDataNoCacheJaltatix(() => _metaManager.ObtenerContratoAltaCuentaMetas(idOperacion));
            return response;
        }

        public async Task<ObtenerPreAnexoAltaCuentaMetasResponse> ObtenerPreAnexoAltaCuentaMetas(Guid idOperacion)
        {
            IAltaCuentasMetasService _metaManager = Mvx.IoCProvider.Resolve<IAltaCuentasMetasService>();
            ObtenerPreAnexoAltaCuentaMetasResponse response = new ObtenerPreAnexoAltaCuentaMetasResponse();

            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            // ObtenerPreAnexo and ObtenerAnexo below differ only in which service method they
            // call. Both take the same operation Guid and return separate response types.
            response = await _cacheService.GetDataNoCacheJaltatix(() => _metaManager.ObtenerPreAnexoAltaCuentaMetas(idOperacion));
            return response;
        }
        public async Task<ObtenerAnexoAltaCuentaMetasResponse> ObtenerAnexoAltaCuentaMetas(Guid idOperacion)
        {
            IAltaCuentasMetasService _metaManager = Mvx.IoCProvider.Resolve<IAltaCuentasMetasService>();
            ObtenerAnexoAltaCuentaMetasResponse response = new ObtenerAnexoAltaCuentaMetasResponse();

            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            response = await _cacheService.GetDataNoCacheJaltatix(() => _metaManager.ObtenerAnexoAltaCuentaMetas(idOperacion));
            return response;
        }

        /// <summary>
        /// Obtengo las categorías posibles
        /// </summary>
        public List<CategoriaItemViewModel> ObtenerCategorias()
        {
            // A new list is built on every call, so a caller may reorder or edit it without
            // affecting later callers. Eleven entries are added, from Incrementar ahorros first to
            // Otros last. The insertion order is the order of the returned list, and each entry
            // pairs one CategoriaEnum value with one display name.
            List<CategoriaItemViewModel> items = new List<CategoriaItemViewModel>();
            // The single item variable is reassigned to a new object for each entry, so every list
            // element is a distinct instance. IconName and NombreCategoria are plain strings, so a
            // misspelt icon name is not caught at compile time.
            var item = new CategoriaItemViewModel() { IconName = "laf_icon_cat_incrementar_ahorros", NombreCategoria = "Incrementar ahorros", Categoria = CategoriaEnum.ANHORROS };
            items.Add(item);
            item = new CategoriaItemViewModel() { IconName = "laf_icon_cat_hijos", NombreCategoria = "Hijos", Categoria = CategoriaEnum.CHIJOS };
            items.Add(item);
            item = new CategoriaItemViewModel() { IconName = "laf_icon_cat_viaje", NombreCategoria = "Viaje", Categoria = CategoriaEnum.CVIAJE };
            items.Add(item);
            item = new CategoriaItemViewModel() { IconName = "laf_icon_cat_proyecto_profesional", NombreCategoria = "Proyecto profesional", Categoria = CategoriaEnum.CPROYECTO_PROF };
            items.Add(item);
            item = new CategoriaItemViewModel() { IconName = "laf_icon_cat_mi_boda", NombreCategoria = "Mi boda", Categoria = CategoriaEnum.C_BODA };
            items.Add(item);
            item = new CategoriaItemViewModel() { IconName = "laf_icon_cat_segunda_residencia", NombreCategoria = "Segunda residencia", Categoria = CategoriaEnum.CSEGUNDA_VIVIENDA };
            items.Add(item);
            item = new CategoriaItemViewModel() { IconName = "laf_icon_cat_imprevistos", NombreCategoria = "Imprevistos", Categoria = CategoriaEnum.CIMPREVISTO };
            items.Add(item);
            item = new CategoriaItemViewModel() { IconName = "laf_icon_cat_independizarme", NombreCategoria = "Independizarme", Categoria = CategoriaEnum.C_INDEPENDIZARME };
            items.Add(item);
            item = new CategoriaItemViewModel() { IconName = "laf_icon_cat_mis_estudios", NombreCategoria = "Mis estudios", Categoria = CategoriaEnum.C_ESTUDIOS };
            items.Add(item);
            // Display names such as Vehículo contain accented characters, so the source encoding
            // has to keep them intact for the text to show correctly.
            item = new CategoriaItemViewModel() { IconName = "laf_icon_cat_vehiculo", NombreCategoria = "Vehículo", Categoria = CategoriaEnum.C_VEHICULO };
            items.Add(item);
            item = new CategoriaItemViewModel() { IconName = "laf_icon_cat_otros", NombreCategoria = "Otros", Categoria = CategoriaEnum.COTROS };
            items.Add(item);
            return items;
        }

        public async Task<GetParametrizacionCuentaMetasResponse> GetParametrizacionCuentaMetas()
        {
            IAltaCuentasMetasService _metaManager = Mvx.IoCProvider.Resolve<IAltaCuentasMetasService>();
            GetParametrizacionCuentaMetasResponse response = new GetParametrizacionCuentaMetasResponse();

            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            // Takes no arguments; every parameter the caller receives comes from the service
            // response.
            response = await _cacheService.GetDataNoCacheJaltatix(() => _metaManager.GetParametrizacionCuentaMetas());
            return response;
        }
    }
}
