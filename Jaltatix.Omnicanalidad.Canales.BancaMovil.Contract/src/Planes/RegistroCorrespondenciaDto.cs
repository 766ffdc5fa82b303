/*
 * Single correspondence entry, listed under GetDetalleCuentaPlanesResponse.VentanaCorrespondencia.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class RegistroCorrespondenciaDto
    {
        public string VentanaCorrespondencia { get; set; }
    }
}
