/*
 * Detail of one percentage-saving movement. It holds the moved amount, the goal and accounts, and
 * the full AhorroPorcentual settings. It also holds three nullable original values (movement
 * amount, percentage and cap), any of which may be absent.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta
{
    public class GetDetalleMovimientoAhorroPorcentualResponse : BaseApiResponse
    {
        public Guid IdMovimiento { get; set; }
        public Guid IdMeta { get; set; }
        public AhorroPorcentual AhorroPorcentualIngreso { get; set; }
        public string IbanCuentaOrigen { get; set; }
        public string IbanCuentaMetasDestino { get; set; }
        public decimal Importe { get; set; }
        public decimal? ImporteMovimientoOriginal { get; set; }
        public decimal? PorcentajeAhorroOriginal { get; set; }
        public decimal? LimiteMaximoAhorroOriginal { get; set; }
    }
}
