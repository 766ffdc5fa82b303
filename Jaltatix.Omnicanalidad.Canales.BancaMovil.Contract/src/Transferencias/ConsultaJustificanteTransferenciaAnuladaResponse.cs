/*
 * Holds the raw bytes of a cancelled transfer's receipt. Unlike the other receipt responses, it
 * has no name and no BaseApiResponse base.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class ConsultaJustificanteTransferenciaAnuladaResponse
    {        
        public byte[] Justificante { get; set; }

    }
}
