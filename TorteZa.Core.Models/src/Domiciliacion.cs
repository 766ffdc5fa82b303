/*
 * One direct debit: who orders it, the holder, the last operation date, the current and new linked
 * accounts, subscriber and service data, and an Error text.
 */
using System;

namespace TorteZa.Core.Models
{
    public class Domiciliacion
    {
        public string Ordenante { get; set; }
        public string Titular { get; set; }
        public DateTime UltimaOperacion { get; set; }
        public string CuentaAsociada { get; set; }
        public string NuevaCuentaAsociada { get; set; }
        public string NumeroAbonado { get; set; }
        public string NombreServicio { get; set; }
        public string NumeroServicio { get; set; }
        public string Error { get; set; }
    }
}
