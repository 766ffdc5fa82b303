namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    /// <summary>
    /// User tag on transactions; dates come as strings.
    /// </summary>
    public class PfmEtiqueta
    {
        public int Id { get; set; }
        public string Etiqueta { get; set; }
        public string FechaCreacion { get; set; }
        public string FechaModificacion { get; set; }
    }
}
