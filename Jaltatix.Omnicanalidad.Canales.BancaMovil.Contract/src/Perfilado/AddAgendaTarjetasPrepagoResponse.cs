namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// DTO que que contiene el resultado de la operacion para añadir a la agenda una tarjeta pre-pago
    /// </summary>
    public class AddAgendaTarjetasPrepagoResponse : BaseApiResponse
    {
        /// <summary>
        /// These members exist here alongside whatever the base response defines.
        /// </summary>
        public bool Error { get; set; }

        public string Mensaje { get; set; }
    }
}
