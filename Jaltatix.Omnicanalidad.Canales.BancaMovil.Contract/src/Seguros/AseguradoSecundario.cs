using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros
{
	/// <summary>
	/// Secondary insured; with Required.DisallowNull a null Parentesco fails deserialization, and
	/// StringEnumConverter writes and reads the enum by name.
	/// </summary>
	public class AseguradoSecundario : AseguradoBase
	{
		/// <summary>
		/// Parentesco del asegurado con el titular del contrato (persona física)
		/// Propiedad obligatoria en el request si el parentesco es distinto de 0.
		/// </summary>
		[JsonProperty(Required = Required.DisallowNull)]
		[JsonConverter(typeof(StringEnumConverter))]
		public Parentesco Parentesco { get; set; }

		/// <summary>
		/// Datos adicionales del asegurado
		/// Opcional en el request, información server side
		/// </summary>
		public DatosAdicionalesAsegurado DatosAdicionales { get; set; }
	}
}
