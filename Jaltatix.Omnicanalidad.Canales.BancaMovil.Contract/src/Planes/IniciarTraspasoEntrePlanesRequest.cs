namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class IniciarTraspasoEntrePlanesRequest
    {
        public string IdOperacion { get; set; }
        public string NombreOrdenante { get; set; }
        public TipoTraspasoPlanesEnum TipoTraspaso { get; set; }
    }
}
