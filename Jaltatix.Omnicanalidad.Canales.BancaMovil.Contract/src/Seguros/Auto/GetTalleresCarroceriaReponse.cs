/*
 * Response listing bodywork workshops as Taller items with a Message string; both are null unless
 * the sender sets them.
 */
using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto
{
    public class GetTalleresCarroceriaReponse
    {
        public string Message { get; set; } = default!;
        public IEnumerable<Taller> TalleresVehiculos { get; set; } = default!;
    }
}
