namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// DTO que contiene los datos de retorno de la peticion.
    /// </summary>    
    public class GetFotoResponse : BaseApiResponse
    {
        /// <summary>
        /// Client photo, returned as a string.
        /// </summary>
        public string Foto { get; set; }
    }
}
