/*
 * Pairs a decimal amount with a user login string.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.ContratosFamilia
{
    public class ValidarImporteContratoMenoresRequest
    {
        public decimal Importe { get; set; }
        public string UserLogin { get; set; }
    }
}
