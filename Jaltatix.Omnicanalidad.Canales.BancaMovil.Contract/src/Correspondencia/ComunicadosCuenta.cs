/*
 * Page of account correspondence items together with the total page count.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia.Models;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia
{
    public class ComunicadosCuenta
    {
        public List<CorrespondenciaCuenta> Todos { get; set; }

        public ComunicadosCuenta()
        {
            Todos = new List<CorrespondenciaCuenta>();
        }

        public int Total_Paginas_Todos { get; set; }
    }
}
