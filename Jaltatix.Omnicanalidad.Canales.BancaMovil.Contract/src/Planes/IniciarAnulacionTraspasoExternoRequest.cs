namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class IniciarAnulacionTraspasoExternoRequest
    {
        public string IdOperacionOriginal { get; set; }
        public string NombreCreador { get; set; }
        public string NombreOrdenante { get; set; }
    }
}
