/*
 * Returns one page of OperacionImpuesto rows, with VerMas flagging whether more rows can be
 * loaded.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos
{
    public class GetOperacionesImpuestosResponse : BaseApiResponse
    {
        public IEnumerable<OperacionImpuesto> Operaciones { get; set; }
        public bool VerMas { get; set; }
    }
}
