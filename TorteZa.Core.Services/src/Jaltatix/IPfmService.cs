/*
 * Declares the Refit client for the /api/pfm routes: login and token refresh, categories, tags,
 * series, movement feeds, product lists, per-transaction edits and top merchants. Each method maps
 * to the verb and path in its attribute. [Body] arguments are serialized into the request content,
 * and [Query] arguments are flattened from their properties into query-string parameters. Several
 * reads, such as the feeds, series and top merchants, are POSTs, so their filters travel in a
 * body.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm;
using Refit;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IPfmService
    {
        /// <summary>
        /// Takes no arguments, so the request carries only what the configured HttpClient adds.
        /// RefreshToken is the separate POST that sends a RefreshRequest body.
        /// </summary>
        [Get("/api/pfm/login")]
        Task<LoginResponse> Login();

        [Post("/api/pfm/refresh")]
        Task<RefreshResponse> RefreshToken([Body] RefreshRequest request);

        [Get("/api/pfm/categorias")]
        Task<CategoriasResponse> GetCategorias();

        [Post("/api/pfm/series")]
        Task<SeriesResponse> GetSeries([Body] SeriesRequest request);

        [Post("/api/pfm/feed/movimientos")]
        Task<FeedMovimientosResponse> GetMovimientosFeed([Body] FeedMovimientosRequest request);

        [Post("/api/pfm/feedHome/movimientos")]
        Task<FeedHomeMovimientosResponse> GetMovimientosFeedHome([Body] FeedHomeMovimientosRequest request);

        /// <summary>
        /// GET and POST share /api/pfm/productos: the GET sends ProductosRequest as query
        /// parameters, and the POST sends ProductosActualizarRequest as a body.
        /// </summary>
        [Get("/api/pfm/productos")]
        Task<ProductosResponse> GetProductos([Query] ProductosRequest request);

        [Post("/api/pfm/productos")]
        Task<ProductosActualizarResponse> ActualizarProductos([Body] ProductosActualizarRequest request);

        [Get("/api/pfm/etiquetas")]
        Task<EtiquetasResponse> GetEtiquetas();

        [Get("/api/pfm/etiquetasfrecuentes")]
        Task<EtiquetasFrecuentesResponse> GetEtiquetasFrecuentas([Query] EtiquetasFrecuentesRequest request);

        // Operaciones
        [Post("/api/pfm/transaccion/etiquetaCrear")]
        Task<TransaccionEtiquetaCrearResponse> CrearEtiquetaTransaccion([Body] TransaccionEtiquetaCrearRequest request);

        /// <summary>
        /// The transaccion routes are all POSTs with one request type each, whether they create,
        /// modify, confirm, split or delete.
        /// </summary>
        [Post("/api/pfm/transaccion/etiquetaEliminar")]
        Task<TransaccionEtiquetaEliminarResponse> EliminarEtiquetaTransaccion([Body] TransaccionEtiquetaEliminarRequest request);

        [Post("/api/pfm/transaccion/categoriaConfirmar")]
        Task<TransaccionCategoriaConfirmarResponse> ConfirmarCategoriaTransaccion([Body] TransaccionCategoriaConfirmarRequest request);

        [Post("/api/pfm/transaccion/categoriaModificar")]
        Task<TransaccionCategoriaModificarResponse> ModificarCategoriaTransaccion([Body] TransaccionCategoriaModificarRequest request);

        [Post("/api/pfm/transaccion/comentarioCrear")]
        Task<TransaccionComentarioCrearResponse> CrearComentarioTransaccion([Body] TransaccionComentarioCrearRequest request);

        [Post("/api/pfm/transaccion/comentarioModificar")]
        Task<TransaccionComentarioModificarResponse> ModificarComentarioTransaccion([Body] TransaccionComentarioModificarRequest request);

        [Post("/api/pfm/transaccion/comentarioEliminar")]
        Task<TransaccionComentarioEliminarResponse> EliminarComentarioTransaccion([Body] TransaccionComentarioEliminarRequest request);

        [Post("/api/pfm/transaccion/dividir")]
        Task<TransaccionDividirResponse> DividirTransaccion([Body] TransaccionDividirRequest request);

        [Post("/api/pfm/transaccion/eliminar")]
        Task<TransaccionEliminarResponse> EliminarTransaccion([Body] TransaccionEliminarRequest request);
        /// <summary>
        /// List and detail of movements are GETs whose request objects become query strings, so
        /// their properties must be simple values that Refit can format into the URL.
        /// </summary>
        [Get("/api/pfm/movimientos")]
        Task<MovimientosResponse> GetMovimientos([Query] MovimientosRequest request);

        [Get("/api/pfm/movimientoDetalle")]
        Task<MovimientoDetalleResponse> GetDetalleMovimiento([Query] MovimientoDetalleRequest request);

        [Post("/api/pfm/comerciosTop")]
        Task<ComerciosTopResponse> ComerciosTop([Body] ComerciosTopRequest request);
    }
}
