/*
 * Answers the personal finance calls from sample lists kept in the other parts of PfmServiceDemo,
 * awaiting PreExecute first in every call. Reads hand back those lists or filtered copies.
 * Category, comment and product updates change the shared objects in place, so later reads see
 * them. Tokens are random on each call, and only the disabled-product flag, the ids and the series
 * filters are read from requests. GetSeries passes its work to the series helpers, which
 * ToPeriodicidad serves by translating the contract's periodicity.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm;
using Refit;
using TipoPeriodicidad = TorteZa.Core.Models.TipoPeriodicidad;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// The personal finance calls that read or change the sample data built by the other parts:
    /// categories, products, tags, movements and series.
    /// </summary>
    public partial class PfmServiceDemo : BaseServiceDemo, IPfmService
    {
        public async Task<LoginResponse> Login()
        {
            await PreExecute();
            // Guid format 'N' gives 32 hex digits with no hyphens. Both tokens are new on every
            // call, and nothing here checks them later.
            return new LoginResponse { AccessToken = Guid.NewGuid().ToString("N"), RefreshToken = Guid.NewGuid().ToString("N") };
        }

        public async Task<RefreshResponse> RefreshToken([Body] RefreshRequest request)
        {
            await PreExecute();
            // Only the access token is renewed. The refresh token sent is returned as it came, and
            // a null request gives a null one.
            return new RefreshResponse { AccessToken = Guid.NewGuid().ToString("N"), RefreshToken = request?.RefreshToken };
        }

        public async Task<CategoriasResponse> GetCategorias()
        {
            await PreExecute();
            // The shared list itself is returned, not a copy, so a caller's edits reach later
            // reads.
            return new CategoriasResponse { Categorias = _categoria };
        }

        /// <summary>
        /// Chains the three steps of the other part: the request becomes the engine's query, the
        /// sample series are built from it and then read back into the contract.
        /// </summary>
        public async Task<SeriesResponse> GetSeries([Body] SeriesRequest request)
        {
            await PreExecute();
            // With FiltrosSeries null, the lifted comparison null > 0 is false, the same as for an
            // empty list, so the helper gets false in both cases.
            var series = await PfmSeriesSeries(PfmSeriesParseRequest(request), request.FiltrosSeries?.Count > 0);
            return PfmSeriesParse(series);
        }

        /// <summary>
        /// Disabled products are left out unless the request asks for them.
        /// </summary>
        public async Task<ProductosResponse> GetProductos([Query] ProductosRequest request)
        {
            await PreExecute();
            // A null request counts as IncludeDisabled false. Each product list is filtered into a
            // new list, but _productosPosicion is passed through whole and unfiltered.
            bool incluir = request?.IncludeDisabled ?? false;
            IEnumerable<PfmProducto> Filtrar(List<PfmProducto> productos) => productos.Where(p => incluir || !p.Deshabilitado).ToList();
            return new ProductosResponse
            {
                Cuentas = Filtrar(_cuentas),
                Tarjetas = Filtrar(_tarjetas),
                Fondos = Filtrar(_fondos),
                Valores = Filtrar(_valores),
                Prestamos = Filtrar(_prestamos),
                Pensiones = Filtrar(_pensiones),
                Productos = _productosPosicion
            };
        }

        /// <summary>
        /// Each product sent replaces the sample product with the same id, marked as updated.
        /// </summary>
        public async Task<ProductosActualizarResponse> ActualizarProductos([Body] ProductosActualizarRequest request)
        {
            await PreExecute();
            var actualizados = new List<PfmProducto>();
            // A null request or a null product list gives an empty answer.
            foreach (var producto in request?.Productos ?? new List<PfmProducto>())
            {
                // Every list is searched, so an id present in two lists is replaced in both and
                // appears twice in the answer. An id found nowhere is dropped without notice.
                foreach (var lista in new[] { _cuentas, _tarjetas, _fondos, _valores, _prestamos, _pensiones })
                {
                    int i = lista.FindIndex(p => p.IdProductoPFM == producto.IdProductoPFM);
                    if (i < 0) continue;
                    // The caller's own object is marked and stored, not a copy, so later edits to
                    // it change the sample.
                    producto.Actualizado = true;
                    lista[i] = producto;
                    actualizados.Add(producto);
                }
            }
            return new ProductosActualizarResponse { Productos = actualizados };
        }

        public async Task<EtiquetasResponse> GetEtiquetas()
        {
            await PreExecute();
            return new EtiquetasResponse { Etiquetas = lsEtiquetas };
        }

        public async Task<EtiquetasFrecuentesResponse> GetEtiquetasFrecuentas([Query] EtiquetasFrecuentesRequest request)
        {
            await PreExecute();
            // The request is ignored; the answer is the same shared list that GetEtiquetas gives.
            return new EtiquetasFrecuentesResponse { Etiquetas = lsEtiquetas };
        }

        public async Task<TransaccionCategoriaConfirmarResponse> ConfirmarCategoriaTransaccion([Body] TransaccionCategoriaConfirmarRequest request)
        {
            await PreExecute();
            var transaccion = lsTransacciones.FirstOrDefault(x => x.Id == request.IdTransaccion);
            // An unknown id changes nothing, and the answer carries a null Transaccion.
            if (transaccion != null) transaccion.CategoriaNoConfirmada = false;
            return new TransaccionCategoriaConfirmarResponse { Transaccion = transaccion };
        }

        public async Task<TransaccionCategoriaModificarResponse> ModificarCategoriaTransaccion([Body] TransaccionCategoriaModificarRequest request)
        {
            await PreExecute();
            var transaccion = lsTransacciones.FirstOrDefault(x => x.Id == request.IdTransaccion);
            if (transaccion != null)
            {
                // Changing the category also confirms it, as ConfirmarCategoriaTransaccion does.
                transaccion.IdCategoria = request.IdCategoria;
                transaccion.CategoriaNoConfirmada = false;
            }
            return new TransaccionCategoriaModificarResponse { Transaccion = transaccion };
        }

        /// <summary>
        /// The comment is added to the movement it names; its id follows the movement's last one.
        /// </summary>
        public async Task<TransaccionComentarioCrearResponse> CrearComentarioTransaccion([Body] TransaccionComentarioCrearRequest request)
        {
            await PreExecute();
            var transaccion = lsTransacciones.FirstOrDefault(x => x.Id == request.IdTransaccion);
            // The comments are copied into a new list that replaces the old one. An unknown
            // movement still gets a comment, numbered 1 from its empty list, which is returned but
            // stored nowhere.
            var comentarios = transaccion?.Comentarios?.ToList() ?? new List<PfmComentario>();
            // The new id follows the highest present: with comments 1 and 3 it is 4. Both dates
            // are the same moment, written in the current culture's format.
            var comentario = new PfmComentario
            {
                Id = comentarios.Count == 0 ? 1 : comentarios.Max(c => c.Id) + 1,
                Comentario = request.Comentario,
                FechaCreacion = DateTime.Now.ToString(),
                FechaModificacion = DateTime.Now.ToString()
            };
            comentarios.Add(comentario);
            if (transaccion != null) transaccion.Comentarios = comentarios;
            return new TransaccionComentarioCrearResponse { Comentario = comentario };
        }

        public async Task<MovimientosResponse> GetMovimientos([Query] MovimientosRequest request)
        {
            await PreExecute();
            // Filters in the request are not applied; the whole shared list is returned.
            return new MovimientosResponse { Movimientos = lsTransacciones };
        }

        /// <summary>
        /// The movement asked for, with the position of the product it belongs to.
        /// </summary>
        public async Task<MovimientoDetalleResponse> GetDetalleMovimiento([Query] MovimientoDetalleRequest request)
        {
            await PreExecute();
            var transacciones = lsTransacciones.Where(x => x.Id == request.IdTransaccion).ToList();
            // With no match the account number is null, and the position found is then one whose
            // NumProducto is null, if there is one.
            var numCuenta = transacciones.FirstOrDefault()?.NumCuenta;
            return new MovimientoDetalleResponse
            {
                Transacciones = transacciones,
                ProductoPosicion = _productosPosicion?.FirstOrDefault(p => p.NumProducto == numCuenta)
            };
        }

        /// <summary>
        /// The merchants are the sample movements' descriptions, ranked by the amount spent; each
        /// one's id is its place in the ranking.
        /// </summary>
        public async Task<ComerciosTopResponse> ComerciosTop([Body] ComerciosTopRequest request)
        {
            await PreExecute();
            // Amounts are summed as absolute values, so a charge of -20 and a refund of 5 under
            // one description count as 25. OrderByDescending keeps tied merchants in
            // first-appearance order. The indexed Select numbers after sorting, so the top
            // merchant gets Id 1. The request is ignored and every merchant is listed.
            return new ComerciosTopResponse
            {
                ComerciosFinanzas = lsTransacciones
                    .GroupBy(x => x.Descripcion)
                    .Select(g => new PfmComercioFinanzas { Nombre = g.Key, Cantidad = g.Sum(x => Math.Abs(x.Cantidad)) })
                    .OrderByDescending(c => c.Cantidad)
                    .Select((c, i) => { c.Id = i + 1; return c; })
                    .ToList()
            };
        }

        /// <summary>
        /// The service's periodicity under the names the series helpers work with.
        /// </summary>
        private static TipoPeriodicidad ToPeriodicidad(global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm.TipoPeriodicidad periodicidad)
        {
            // Any value other than the four named ones, unnamed numbers included, maps to
            // RangoFechas.
            switch (periodicidad)
            {
                case global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm.TipoPeriodicidad.Day: return TipoPeriodicidad.Diario;
                case global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm.TipoPeriodicidad.Week: return TipoPeriodicidad.Semanal;
                case global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm.TipoPeriodicidad.Month: return TipoPeriodicidad.Mensual;
                case global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm.TipoPeriodicidad.Year: return TipoPeriodicidad.Anual;
                default: return TipoPeriodicidad.RangoFechas;
            }
        }
    }
}
