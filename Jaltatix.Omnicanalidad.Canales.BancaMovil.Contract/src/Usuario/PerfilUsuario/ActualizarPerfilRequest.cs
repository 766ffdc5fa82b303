/*
 * Request to update a user profile's configuration and summary-display flag.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario
{
	public partial class ActualizarPerfilRequest
	{
		public PerfilConfiguracion Configuracion { get; set; }

		public bool MostrarResumen { get; set; }

	}
}
