namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class ComerciosTopRequest
    {
        public int NumeroComercios { get; set; }
        public Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm.Filtro Filtro { get; set; }
    }
}
