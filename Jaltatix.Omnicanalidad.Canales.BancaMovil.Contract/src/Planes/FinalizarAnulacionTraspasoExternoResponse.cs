namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class FinalizarAnulacionTraspasoExternoResponse
    {
        public EstadoFirmaPlanEnum EstadoFirma { get; set; }
        public string Titulo { get; set; }
        public string Mensaje { get; set; }
    }
}
