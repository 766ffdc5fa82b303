namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class ObtenerCabecerasConversacionesRequest
    {
        public bool ConversacionesActivas { get; set; }
        public string Asunto { get; set; }
        public DateTime FechaDesde { get; set; }
        public DateTime FechaHasta { get; set; }
        public string IdGestor { get; set; }
        public string Orden { get; set; }
        public List<string> Tema { get; set; }
        public int UltimoRegistro { get; set; }
    }
}
