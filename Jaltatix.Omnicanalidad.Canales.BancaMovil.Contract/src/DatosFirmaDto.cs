/*
 * Same counts and pending flags as DatosFirma, but the signers are plain strings instead of
 * Firmante records.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract
{
    public class DatosFirmaDto
    {
        public int FirmasPendientes { get; set; }
        public int FirmasAceptadas { get; set; }
        public bool IsFirmasPendientes { get; set; }
        public bool IsFirmaUsuarioPendiente { get; set; }
        public IEnumerable<string> Firmantes { get; set; }
    }
}
