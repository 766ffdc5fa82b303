/*
 * Orderer and creator identity for a transfer: names, IBAN, Nicis, Nif, Clalf, UsuarioIBD and
 * client user.
 */
using Newtonsoft.Json;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class UsuarioOrdenanteDto
    {
		public string NombreCreador { get; set; }

		public string NombreOrdenante { get; set; }
		
		public string Iban { get; set; }

		/// <summary>
		/// Internal and JsonIgnore, so Json.NET neither writes nor reads it and code outside this
		/// assembly cannot set it.
		/// </summary>
		[JsonIgnore]
		internal string NiciCreador { get; set; }

		public string NiciOrdenante { get; set; }

		public string Nif { get; set; }

		public string Clalf { get; set; }

		public string UsuarioIBD { get; set; }

		public string ClienteUsuario { get; set; }
	}
}
