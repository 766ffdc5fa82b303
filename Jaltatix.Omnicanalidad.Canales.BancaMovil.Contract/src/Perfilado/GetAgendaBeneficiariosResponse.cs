/*
 * Returns the beneficiary agenda records together with one decimal daily limit value that sits
 * alongside the list.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    using System.Collections.Generic;

    public class GetAgendaBeneficiariosResponse
    {
        public IEnumerable<RegistroAgendaBeneficiarioDto> Registros { get; set; }

        public decimal ImporteLimiteDiarioCuentasConfianza { get; set; }
    }
}
