/*
 * A user profile record: numeric id, contract and user, summary flag, configuration, user type,
 * display flags for several features, and creation and modification dates.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario
{
    public partial class PerfilUsuario
    {
		public int Id { get; set; }

		public string Contrato { get; set; }

		public string Usuario { get; set; }

		public bool MostrarResumen { get; set; }

		public PerfilConfiguracion Configuracion { get; set; }

		public TipoUsuario TipoUsuarioEnum { get; set; }

		public bool MostrarFido { get; set; }

		public bool MostrarSeguroVidaPersonalDigital { get; set; }

		public bool MostrarHistorialNotificaciones { get; set; }

		public System.DateTime FechaCreacion { get; set; }

		public System.DateTime FechaModificacion { get; set; }

	}
}
