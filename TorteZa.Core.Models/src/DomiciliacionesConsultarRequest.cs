/*
 * Request to query the direct debits of one account by its number.
 */
namespace TorteZa.Core.Models
{
    public class DomiciliacionesConsultarRequest
    {
        public string NumeroCuenta { get; set; }
    }
}
