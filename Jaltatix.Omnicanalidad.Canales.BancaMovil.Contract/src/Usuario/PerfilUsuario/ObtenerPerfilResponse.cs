/*
 * API response carrying the requested user profile.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario
{
	public partial class ObtenerPerfilResponse : BaseApiResponse
	{
		public PerfilUsuario PerfilUsuario { get; set; }
	}
}
