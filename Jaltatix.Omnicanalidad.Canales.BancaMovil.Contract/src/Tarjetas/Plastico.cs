/*
 * Card plastic image as a string, with integer width and height.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class Plastico
    {
        public string Imagen { get; set; }
        public int Ancho { get; set; }
        public int Alto { get; set; }
    }
}
