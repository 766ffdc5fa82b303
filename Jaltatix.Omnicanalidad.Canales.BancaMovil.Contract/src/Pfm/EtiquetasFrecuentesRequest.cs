namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class EtiquetasFrecuentesRequest
    {
        public int Numero { get; set; }
    }
}
