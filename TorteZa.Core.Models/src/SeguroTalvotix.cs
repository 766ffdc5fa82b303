/*
 * Summary of one insurance policy with its number, name, effective date, accounts, contract,
 * situation and type; SegurosDetalleBancaRequest wraps one instance.
 */
using System;

namespace TorteZa.Core.Models
{
    public class SeguroTalvotix
    {
        public string NumSeguro { get; set; }

        public string Nombre { get; set; }

        public DateTime FechaEfecto { get; set; }

        public string Cuenta { get; set; }

        public string CuentaAsociada { get; set; }

        public string Contrato { get; set; }

        public string Situacion { get; set; }

        public string TipoSeguro { get; set; }

        public SeguroTalvotix() { }
    }
}
