/*
 * Response holding a Message and the glass repair workshops as a sequence of Taller.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto
{
    public class GetTalleresRoturaLunasResponse
    {
        public string Message { get; set; } = default!;
        public IEnumerable<Taller> TalleresRoturaLunas { get; set; } = default!;
    }
}
