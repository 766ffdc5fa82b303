/*
 * One page of transfer movements, with the current page number and the maximum number of items per
 * page.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class GetMovimientosResponse
    {
        public IEnumerable<OperacionMovimientoListadoDto> Movimientos { get; set; }

        public int PaginaActual { get; set; }

        public int MaxElementosPagina { get; set; }        
    }
}
