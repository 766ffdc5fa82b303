namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    /// <summary>
    /// Comment on a transaction; dates come as strings.
    /// </summary>
    public class PfmComentario
    {
        public int Id { get; set; }
        public string Comentario { get; set; }
        public string FechaCreacion { get; set; }
        public string FechaModificacion { get; set; }
    }
}
