/*
 * One signer's record: identifier, signed flag, nullable signing time and the IP string.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract
{
    public class Firmante
    {
        public string IdFirmante { get; set; }
        public bool Firmado { get; set; }
        public DateTime? FechaFirma { get; set; }
        public string Ip { get; set; }
    }
}
