namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{  
    using Models;

    /// <summary>
    /// DTO que contiene los datos de retorno de la peticion de obtener los limites de perfil
    /// </summary>    
    public class GetLimitesResponse : BaseApiResponse
    {
        /// <summary>
        /// Obtiene o establece los datos del limite de transferencias
        /// </summary>
        public LimiteDto LimiteTransferencia { get; set; }

        /// <summary>
        /// Obtiene o establece los datos del limite de traspasos
        /// </summary>
        public LimiteDto LimiteTraspaso { get; set; }

        /// <summary>
        /// Obtiene o establece lso datos del limite de transferencias inmediatas
        /// </summary>
        public LimiteTransferenciaInmediataDto LimiteTransferenciaInmediata { get; set; }

        /// <summary>
        /// Obtiene o establece el dato de la banca a distancia
        /// </summary>
        public bool BancaTelefonica { get; set; }

        /// <summary>
        /// Obtiene o establece si el cliente tiene control total
        /// </summary>
        public bool ControlTotal { get; set; }
    }
}
