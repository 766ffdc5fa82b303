namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    /// <summary>
    /// A product linked to personal finance, joined to the bank's product through IdProductoInterno.
    /// </summary>
    public class PfmProducto
    {
        public int IdProductoPFM { get; set; }
        public string IdProductoInterno { get; set; }
        public bool Deshabilitado { get; set; }
        public bool Actualizado { get; set; }
    }
}
