namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Consultas
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class ObtenerPlanesEmpleoRequest
    {
        public string CuentaPlan { get; set; }
    }
}
