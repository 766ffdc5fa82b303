/*
 * Correspondence window details: name, address, postal code and locality strings, nested inside
 * Oficina.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Contratacion
{
    public class VentanaCorrespondencia
    {
        public string Nombre { get; set; }
        public string Direccion { get; set; }
        public string CodigoPostal { get; set; }
        public string Localidad { get; set; }
    }
}
