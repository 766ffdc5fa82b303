/*
 * Response holding a Message and the motorcycle workshops as a sequence of Taller.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto
{
    public class GetTalleresMotosResponse
    {
        public string Message { get; set; } = default!;
        public IEnumerable<Taller> TalleresMotos { get; set; } = default!;
    }
}
