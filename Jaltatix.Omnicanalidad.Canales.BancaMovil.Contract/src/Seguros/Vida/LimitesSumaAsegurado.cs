namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{
	/// <summary>
	/// Inclusive range expected for SumaAsegurado, for example 10000 to 300000 with lower below
	/// upper.
	/// </summary>
	public class LimitesSumaAsegurado
	{
		/// <summary>
		/// Límite inferior de la suma asegurada.
		/// Esto nos indica cual es el importe mínimo con el que podremos simular un seguro.
		/// </summary>
        public decimal LimiteInferiorSumaAsegurado { get; set; }

		/// <summary>
		/// Límite superior de la suma asegurada.
		/// Esto nos indica cual es el importe máximo con el que podremos simular un seguro.
		/// </summary>
        public decimal LimiteSuperiorSumaAsegurado { get; set; }
	}
}
