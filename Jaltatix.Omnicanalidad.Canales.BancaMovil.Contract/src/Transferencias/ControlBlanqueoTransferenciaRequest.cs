/*
 * Input to the laundering check on a transfer. It extends the simulation request with a
 * CuentaLinea58 account, financing lines, payer and creator names and a transfer type.
 * NombreOrdenante and NombreCreador also exist on the inherited Ordenante, so the two copies of
 * each are separate properties.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class ControlBlanqueoTransferenciaRequest : SimulacionesRequest
    {
        public string CuentaLinea58 { get; set; }

        public IEnumerable<FinanciacionLineaDto> Lineas { get; set; }

        public string NombreOrdenante { get; set; }

        public string NombreCreador { get; set; }

        public TipoTransferenciaDto TipoTransferencia { get; set; }
    }
}
