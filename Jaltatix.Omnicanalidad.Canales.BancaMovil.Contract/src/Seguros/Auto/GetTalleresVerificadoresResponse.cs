/*
 * Response with a Message and the verifier workshops as a sequence of Taller items.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto
{
    public class GetTalleresVerificadoresResponse
    {
        public string Message { get; set; } = default!;
        public IEnumerable<Taller> TalleresVerificadores { get; set; } = default!;
    }
}
