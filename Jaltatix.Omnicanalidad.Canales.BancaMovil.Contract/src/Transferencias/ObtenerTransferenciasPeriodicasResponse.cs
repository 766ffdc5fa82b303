/*
 * Lists periodic transfers as TransfPeriodicaDto items.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class ObtenerTransferenciasPeriodicasResponse
    {   
        public IEnumerable<TransfPeriodicaDto> ListadoPeriodicas { get; set; }
    }
}
