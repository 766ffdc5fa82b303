/*
 * API response carrying the resulting PerfilUsuario.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario
{
    public partial class ActualizarPerfilResponse : BaseApiResponse
    {
		public PerfilUsuario PerfilUsuario { get; set; }

	}
}
