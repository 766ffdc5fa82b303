/*
 * Describes one offer: its id, section, name, image, an action type with its route, whether it is
 * visible and its display order.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos
{
    public class DescuentoDto
    {
        public int Id { get; set; }
        public TipoSeccionEnum IdSeccion { get; set; }
        public string Nombre { get; set; }
        public string Imagen { get; set; }

        /// <summary>
        /// 1: Mostrar URL, 2: Mostrar PDF
        /// </summary>
        public int TipoAccion { get; set; }
        public string RutaAccion { get; set; }

        public bool Visible { get; set; }

        public int Orden { get; set; }

        /// <summary>
        /// Four separate Gdpr flags, each naming one consent the offer requires; they are
        /// independent booleans, so any combination may be set.
        /// </summary>
        public bool GdprRequeridoPubli1 { get; set; }
        public bool GdprRequeridoPubli2 { get; set; }
        public bool GdprRequeridoCesion1 { get; set; }
        public bool GdprRequeridoCesion2 { get; set; }
    }
}
