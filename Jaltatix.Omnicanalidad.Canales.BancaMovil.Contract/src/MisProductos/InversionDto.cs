/*
 * Groups investment positions: funds, fund portfolios, savings plans, pension plans, employment
 * plans, securities and others.
 */
using System.Collections;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos
{
    public class InversionDto
    {
        public IList<PosicionGlobalCuentaDto> Fondos { get; set; }

        /// <summary>
        /// Portfolios and employment plans use subtypes that add the parent fund number and the
        /// plan type. All the lists are IList, so they can be filled in place.
        /// </summary>
        public IList<PosicionGlobalCarteraFondoCuentaDto> CarterasFondos { get; set; }

        public IList<PosicionGlobalCuentaDto> PlanesAhorro { get; set; }

        public IList<PosicionGlobalCuentaDto> PlanesPension { get; set; }

        public IList<PosicionGlobalPlanEmpleoCuentaDto> PlanesEmpleo { get; set; }

        public IList<PosicionGlobalCuentaDto> Valores { get; set; }

        public IList<PosicionGlobalCuentaDto> Otros { get; set; }
    }
}
