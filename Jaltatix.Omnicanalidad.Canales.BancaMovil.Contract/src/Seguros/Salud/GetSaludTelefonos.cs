/*
 * An empty request, and a response listing phone contacts. Each DatosTelefono pairs a Nombre with
 * its Telefono string.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud
{
	public class GetSaludTelefonosRequest
	{
	}

	public class GetSaludTelefonosResponse
	{
		public IEnumerable<DatosTelefono> Telefonos { get; set; }
	}

	public class DatosTelefono
	{
		public string Nombre { get; set; }
		public string Telefono { get; set; }
	}

}
