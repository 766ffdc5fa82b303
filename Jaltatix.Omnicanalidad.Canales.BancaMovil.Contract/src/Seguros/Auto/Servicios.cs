/*
 * One workshop service: its code, a full description and a short name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto
{
    public class Servicios
    {
        public string CodigoServicio { get; set; } = default!;
        public string Descripcion { get; set; } = default!;
        public string NombreCorto { get; set; } = default!;
    }
}
