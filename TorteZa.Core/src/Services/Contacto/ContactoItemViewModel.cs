/*
 * Plain data holder with three settable strings: Nombre, Apellidos and Telefono.
 */
namespace TorteZa.Core.Services.Contacto;

    public class ContactoItemViewModel
	{
		public string Nombre { get; set; }
		public string Apellidos { get; set; }
		public string Telefono { get; set; }
    }
