/*
 * Returns the result of finishing the signature of a paid-receipt return: its signing state, title
 * and message.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados.Devoluciones
{
    public class DevolucionReciboFinalizacionDomiciliacionReciboResponse : BaseApiResponse
    {
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
        public EstadoFirma EstadoFirma{ get; set; }
    }
}
