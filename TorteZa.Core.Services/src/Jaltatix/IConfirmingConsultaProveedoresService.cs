/*
 * Refit client contract for reading the detail of supplier-side confirming operations. Six GET
 * methods each take an operation Guid as the last route segment and return a response type
 * specific to the operation kind that their route names.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ConfirmingProveedores;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IConfirmingConsultaProveedoresService
    {
        /// <summary>
        /// Activating and deactivating automatic advance share the anticipo-automatico prefix. They
        /// differ only in the activar or desactivar segment before the id, so that segment decides
        /// which detail is returned.
        /// </summary>
        [Get("/api/confirming-proveedores/consulta/operaciones/anticipo-automatico/activar/{idOperacion}")]
        Task<GetDetalleActivarAnticipoAutomaticoResponse> GetDetalleActivarAnticipoAutomatico(Guid idOperacion);

        [Get("/api/confirming-proveedores/consulta/operaciones/anticipar-lote/{idOperacion}")]
        Task<GetDetalleAnticiparLoteFacturasResponse> GetDetalleAnticiparLoteFacturas(Guid idOperacion);

        [Get("/api/confirming-proveedores/consulta/operaciones/anticipo-automatico/desactivar/{idOperacion}")]
        Task<GetDetalleDesactivarAnticipoAutomaticoResponse> GetDetalleDesactivarAnticipoAutomatico(Guid idOperacion);

        [Get("/api/confirming-proveedores/consulta/operaciones/modificar-cuenta/{idOperacion}")]
        Task<GetDetalleModificarCuentaResponse> GetDetalleModificarCuenta(Guid idOperacion);

        /// <summary>
        /// modificar-cuenta-facturas is a separate route from modificar-cuenta, with its own
        /// response type, even though the two paths share a prefix.
        /// </summary>
        [Get("/api/confirming-proveedores/consulta/operaciones/modificar-cuenta-facturas/{idOperacion}")]
        Task<GetDetalleModificarCuentaFacturasResponse> GetDetalleModificarCuentaFacturas(Guid idOperacion);

        [Get("/api/confirming-proveedores/consulta/operaciones/informar-cuenta/{idOperacion}")]
        Task<GetDetalleInformarCuentaResponse> GetDetalleInformarCuenta(Guid idOperacion);
    }
}
