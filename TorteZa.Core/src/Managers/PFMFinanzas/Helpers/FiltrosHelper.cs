/*
 * Builds OldFiltro values fluently. CrearFiltro makes an empty filter, and each extension method
 * sets one criterion on that same instance and returns it. Calls can therefore be chained in any
 * order, with a later call replacing an earlier value for the same criterion.
 */
using TorteZa.Core.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorteZa.Core.Managers.PFMFinanzas.Helpers
{
    public static class FiltrosHelper
    {
        public static OldFiltro CrearFiltro()
        {
            return new OldFiltro();
        }

        public static OldFiltro RangoFechas(this OldFiltro filtro, DateTime fechaInicio, DateTime fechaFin)
        {
            filtro.FromDate = fechaInicio;
            filtro.ToDate = fechaFin;
            return filtro;
        }

        public static OldFiltro TiposCategorias(this OldFiltro filtro, IEnumerable<string> tiposCategorias)
        {
            // ToList copies the sequence at call time, so later changes to the caller's collection
            // do not reach the filter; a null argument throws here, unlike in Productos.
            filtro.TiposCategorias = tiposCategorias.ToList();
            return filtro;
        }

        public static OldFiltro Productos(this OldFiltro filtro, IEnumerable<string> idsProductos)
        {
            if (idsProductos == null)
            {
                // A null list leaves any previously set product ids untouched.
                return filtro;
            }
            filtro.IdsProductoPFM = idsProductos.ToList();
            return filtro;
        }

        public static OldFiltro IdsCategorias(this OldFiltro filtro, IEnumerable<string> idsCategorias)
        {
            // As with TiposCategorias, the ids are copied at call time, and a null sequence
            // throws.
            filtro.IdsCategorias = idsCategorias.ToList();
            return filtro;
        }

        public static OldFiltro IdsComercios(this OldFiltro filtro, IEnumerable<int> idsComercios)
        {
            filtro.IdsComercios = idsComercios.ToList();
            return filtro;
        }
    }
}
