/*
 * Receipt returned as a name plus the raw file bytes in Justificante.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class ConsultaJustificantePlanesResponse
    {
        public string Nombre { get; set; }
        public byte[] Justificante { get; set; }
    }
}
