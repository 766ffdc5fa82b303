using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// One page of account movements. When VerMas is true, the client asks again with the next
    /// Pagina.
    /// </summary>
    public class GetCuentaMovimientosResponse
    {
        /// <summary>
        /// Movements that match the filters for the requested page.
        /// </summary>
        public IEnumerable<MovimientoCuenta> Movimientos { get; set; }

        /// <summary>
        /// Si TRUE habrá que llamar de nuevo al servicio, en caso contrario ya no nos hacen falta más.
        /// </summary>
        public bool VerMas { get; set; }
    }
}
