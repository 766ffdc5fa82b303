namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr
{
    /// <summary>
    /// Plain bools, so here each consent is always an explicit yes or no.
    /// </summary>
    public class GdprIniciarRequest
    {
        public bool RecibirPublicidadTalvotix { get; set; }
        public bool CesionDatosTalvotix { get; set; }
        public bool RecibirPublicidadOtrasEmpresas { get; set; }
        public bool CesionDatosOtrasEmpresas { get; set; }

        /// <summary>
        /// El nombre del dispositivo del cliente está nulo porque no lo tenemos
        /// </summary>
        public string NombreCreador { get; set; }
    }
}
