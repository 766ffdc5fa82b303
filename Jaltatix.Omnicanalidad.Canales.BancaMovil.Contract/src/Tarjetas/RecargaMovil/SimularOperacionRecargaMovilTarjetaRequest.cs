/*
 * Inputs to simulate a mobile top-up: recipient name and phone, source card type, PAN and name,
 * operator code and name, amount, creator, and whether to save the contact.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.RecargaMovil
{
    public class SimularOperacionRecargaMovilTarjetaRequest
    {
        public string NombreApellidos { get; set; }
        public string Telefono { get; set; }
        public string TipoTarjeta { get; set; }
        public string PanTarjeta { get; set; }
        public string CodigoOperadora { get; set; }
        public string NombreOperadora { get; set; }
        /// <summary>
        /// GuardarContacto reads false and Importe reads 0 when omitted, since neither is nullable.
        /// </summary>
        public bool GuardarContacto { get; set; }
        public decimal Importe { get; set; }
        public string NombreCreador { get; set; }
        public string NombreTarjeta { get; set; }
    }
}
