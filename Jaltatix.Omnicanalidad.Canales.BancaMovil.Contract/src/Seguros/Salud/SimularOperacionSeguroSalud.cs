/*
 * Groups the health-insurance simulation request with the responses for simulating, starting and
 * finishing an operation. It also holds the responses for fetching the receipt, the pre-contract
 * document and the medical centres.
 */
using System;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud
{
	public class SimularOperacionSeguroSaludRequest
	{

		/// <summary>
		/// The id is nullable, so the request can be sent without one, and null stays distinct from
		/// Guid.Empty.
		/// </summary>
		public Guid? IdOperacion { get; set; }

		public string CuentaCargo { get; set; }

		public string NombreCreador { get; set; }

		public TipoProductoSalud TipoProducto { get; set; }
	}

	public class FinalizarSeguroSaludResponse
	{
		public EstadoFirma EstadoFirma { get; set; }
		public string Mensaje { get; set; }
		public string Titulo { get; set; }
	}

	/// <summary>
	/// Adds no members; its whole shape comes from IniciarOperacionResponse.
	/// </summary>
	public class IniciarSeguroSaludResponse : IniciarOperacionResponse
	{
	}

	public class ObtenerJustificanteSeguroSaludResponse
	{
		public string Nombre { get; set; }
		/// <summary>
		/// The receipt content as raw bytes, which Newtonsoft writes to JSON as a base64 string.
		/// </summary>
		public byte[] Justificante { get; set; }
	}

	public class GetCentrosMedicosResponse
    {
        public IEnumerable<CentroMedico> CentrosMedicos { get; set; }
    }

	public class ObtenerPrecontratoSeguroSaludResponse : BaseApiResponse
	{
		public string NombreDocumento { get; set; }
		public byte[] Documento { get; set; }
    }

	public class SimularOperacionSeguroSaludResponse : BaseApiResponse
	{
		public Guid IdOperacion { get; set; }
	}
}
