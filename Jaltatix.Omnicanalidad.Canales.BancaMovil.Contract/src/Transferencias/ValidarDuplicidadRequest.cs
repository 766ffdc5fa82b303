/*
 * Asks whether a transfer to this destination IBAN for this amount is a duplicate.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class ValidarDuplicidadRequest
    {
        public string IBANDestino { get; set; }
        public decimal Importe { get; set; }    
    }
}
