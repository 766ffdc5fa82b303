namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class SimularTraspasoEntrePlanesResponse
    {
        public bool Rejected { get; set; }
        public string RejectedMessage { get; set; }
        public string IdOperacion { get; set; }
    }
}
