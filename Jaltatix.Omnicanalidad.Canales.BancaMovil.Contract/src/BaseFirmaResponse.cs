/*
 * Pairs a signature's counts and signer list (DatosFirma) with its EstadoFirma status value.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Valores;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract
{
    public class BaseFirmaResponse
    {
        public DatosFirma DatosFirma { get; set; }

        public EstadoFirma EstadoFirma { get; set; }

    }
}
