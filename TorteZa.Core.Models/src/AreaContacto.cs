/*
 * Models one contact area with a display order, title, description and two phone numbers; the
 * parameterless constructor allows filling it property by property, while the other constructor
 * sets all five at once.
 */
namespace TorteZa.Core.Models
{
    public class AreaContacto
    {
        public AreaContacto()
        {
        }

        public AreaContacto(int orden, string titulo, string descripcion, string telefono, string telefonoglobal)
        {
            Orden = orden;
            Titulo = titulo;
            Descripcion = descripcion;
            Telefono = telefono;
            TelefonoGlobal = telefonoglobal;
        }

        public int Orden { get; set; }
        public string Titulo { get; set; }
        public string Descripcion { get; set; }
        public string Telefono { get; set; }
        public string TelefonoGlobal { get; set; }
    }
}
