namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion
{
	/// <summary>
	/// Datos de un asegurado de un seguro de salud.
	/// </summary>
	public class AseguradoSeguroSalud : AseguradoBaseSalud
	{
		/// <summary>
		/// Datos adicionales del asegurado.
		/// </summary>
		public DatosAdicionalesAseguradoSaludDto DatosAdicionales { get; set; }
	}
}
