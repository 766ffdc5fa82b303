/*
 * Settings shared by every percentage saving method. AhorroPorcentual, AhorroPorcentualIngreso and
 * the creation request inherit them, and the goal-creation request lists them directly.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta
{
    public class AhorroPorcentualIngresoBase
    {
        public Guid IdMeta { get; set; }
        public string IbanCuentaOrigen { get; set; }
        public string IbanCuentaMetasDestino { get; set; }
        public decimal Porcentaje { get; set; }
        public decimal LimiteAhorroMaximo { get; set; }
        public DateTime FechaInicio { get; set; }
    }
}
