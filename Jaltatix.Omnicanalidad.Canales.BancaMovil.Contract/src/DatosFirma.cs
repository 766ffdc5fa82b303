/*
 * Summarises a signature process with pending and accepted counts, two pending flags and
 * per-signer Firmante records.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract
{
    public class DatosFirma
    {
        public int FirmasPendientes { get; set; }
        public int FirmasAceptadas { get; set; }
        public bool IsFirmasPendientes { get; set; }
        public bool IsFirmaUsuarioPendiente { get; set; }
        public IEnumerable<Firmante> DatosFirmantes { get; set; }
    }
}
