/*
 * One carousel item: id, raw image bytes with file name, a short sort order, text, and a flag for
 * new items.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CarruselNovedades
{
    public class Novedad
    {
        public int IdNovedad { get; set; }
        public byte[] Imagen { get; set; }
        public string NombreImagen { get; set; }
        public short Orden { get; set; }
        public string Texto { get; set; }
        public bool Nueva { get; set; }
    }
}
