namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion
{
	/// <summary>
	/// Street type is free text.
	/// </summary>
	public class Direccion
	{
		/// <summary>
		/// Nombre de la calle.
		/// </summary>
		public string Nombre { get; set; }

		/// <summary>
		/// Coordenadas del mapa.
		/// </summary>
		public Coordenadas Coordenadas { get; set; }

		/// <summary>
		/// Tipo de calle.
		/// </summary>
		public string Tipo { get; set; }

		/// <summary>
		/// Número del domicilio.
		/// </summary>
		public string Numero { get; set; }
    }

    
    /// <summary>
    /// Both points may be null when a location is missing.
    /// </summary>
    public class Coordenadas
    {
	    public double? PuntoX { get; set; }
	    public double? PuntoY { get; set; }
    }
}
