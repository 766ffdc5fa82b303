/*
 * Declares asynchronous detail lookups for six kinds of confirming-supplier operations. These
 * cover automatic advance activation and deactivation, invoice batch advances, account changes,
 * invoice account changes and account reporting. Each lookup takes an operation Guid and returns a
 * response type specific to that operation kind.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ConfirmingProveedores;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using MvvmCross;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Confirming
{
    public interface IConfirmingProveedoresManager
    {
        /// <summary>
        /// Every method here has the same Guid parameter, so the signature does not stop an id of
        /// one operation kind from being passed to another kind's lookup.
        /// </summary>
        Task<GetDetalleActivarAnticipoAutomaticoResponse> GetDetalleActivarAnticipoAutomatico(Guid idOperacion);
        Task<GetDetalleAnticiparLoteFacturasResponse> GetDetalleAnticiparLoteFacturas(Guid idOperacion);
        Task<GetDetalleDesactivarAnticipoAutomaticoResponse> GetDetalleDesactivarAnticipoAutomatico(Guid idOperacion);
        Task<GetDetalleModificarCuentaResponse> GetDetalleModificarCuenta(Guid idOperacion);
        Task<GetDetalleModificarCuentaFacturasResponse> GetDetalleModificarCuentaFacturas(Guid idOperacion);
        Task<GetDetalleInformarCuentaResponse> GetDetalleInformarCuenta(Guid idOperacion);
    }
}
