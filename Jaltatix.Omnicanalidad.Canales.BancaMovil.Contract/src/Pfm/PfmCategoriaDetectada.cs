namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    /// <summary>
    /// A category guessed for a transaction, with its confidence score.
    /// </summary>
    public class PfmCategoriaDetectada
    {
        public int Id { get; set; }
        public double Score { get; set; }
    }
}
