using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using TorteZa.Core.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers;

/// <summary>
/// Contract for product profiling: per-product settings, alias, order, default contract, operating
/// rules, limits and profile photo. ClearPerfilado resets the cached profiling.
/// </summary>
public interface IPerfiladoManager
{
        void ClearPerfilado();

        /// <summary>
        /// Obtener la lista de Perfilado de los productos
        /// </summary>
        /// <returns>Lista de la clase PerfiladoProducto</returns>
        Task<IList<PerfiladoProducto>> GetPerfiladoProductos();

        /// <summary>
        /// Actualiza los datos Perfilados del usuario en el Perfilado de Productos
        /// </summary>
        /// <param name="request">PerfilProductosUpdateRequest</param>
        /// <returns>PerfilProductosUpdateResponse</returns>
        Task<PerfilProductosUpdateResponse> UpdatePerfiladoProductos(PerfilProductosUpdateRequest request);

        /// <summary>
        /// Cambiar el alias de un producto.
        /// </summary>
        Task CambiarAliasProducto(CambiarAliasProductoRequest request);

        /// <summary>
        /// Guardar el Orden de los productos que el cliente ha personalizado.
        /// </summary>
        Task OrdenProductosGuardar(ProductosOrdenProductosGuardarRequest request);

        /// <summary>
        /// Obtener el producto desde el perfilado de producto
        /// </summary>
        /// <param name="claseCuenta">la clase de la cuenta</param>
        /// <param name="numero">numero de la cuenta</param>
        /// <returns>Objeto PerfiladoProducto o null si no se encuentra el producto</returns>
        Task<PerfiladoProducto> GetPerfiladoProducto(string claseCuenta, string numero, string aliasPM = "",
            int ordenPM = 0);

        Task SetContratoPorDefecto(string contrato);

        /// <summary>
        /// Aplica el perfilado del usuario a un producto de Jaltatix
        /// </summary>
        /// <param name="p">Producto al que se le aplica el perfilado</param>
        /// <returns>Producto perfilado</returns>
        [System.Obsolete("Usar el producto ya perfilado como los que nos llega en GetProductosJaltatix()")]
        Task<Producto> AplicarPerfilado(Producto p);

        #region IResumenOperativa

        /// <summary>
        /// Operating rule and limit changes each use an Iniciar/Finalizar pair that is closed with
        /// FinalizarOperacionRequest.
        /// </summary>
        Task<IniciarOperacionResponse> IniciarModificarOperatividad(IniciarModificarOperatividadRequest request);

        Task<FinalizarModificarOperatividadResponse> FinalizarModificarOperatividad(
            FinalizarOperacionRequest request);

        #endregion

        #region Límites

        Task<GetLimitesResponse> GetLimites();

        Task<IniciarOperacionResponse> IniciarModificarLimites(IniciarModificarLimitesRequest request);

        Task<FinalizarModificarLimitesResponse> FinalizarModificarLimites(
            FinalizarOperacionRequest request);

        #endregion

        #region Foto

        /// <summary>
        /// The photo calls return no value, so results must be kept in state outside the call.
        /// </summary>
        Task ObtenerFoto();
        Task AñadirModificarFoto(byte[] foto, string contentType);
        Task EliminarFoto();

        #endregion
}
