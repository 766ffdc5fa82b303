/*
 * Groups insurance positions: forecast plans, savings and investment, systematic savings, pension
 * plans, employment plans, fund and multifund insurance, risk, Cyvelin policies and others.
 */
using System.Collections;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos
{
    public class SegurosDto
    {
        /// <summary>
        /// Insurance positions, grouped by kind. Only SegurosPlanesEmpleo and SegurosCyvelin use the
        /// specialised subtypes.
        /// </summary>
        public IList<PosicionGlobalCuentaDto> PlanesPrevision { get; set; }

        public IList<PosicionGlobalCuentaDto> SegurosAhorroInversion { get; set; }

        public IList<PosicionGlobalCuentaDto> SegurosAhorroSistematico { get; set; }

        public IList<PosicionGlobalCuentaDto> SegurosPlanesPensiones { get; set; }

        public IList<PosicionGlobalPlanEmpleoCuentaDto> SegurosPlanesEmpleo { get; set; }

        public IList<PosicionGlobalCuentaDto> SegurosFondosMultifondos { get; set; }

        public IList<PosicionGlobalCuentaDto> SegurosRiesgo { get; set; }

        /// <summary>
        /// Cyvelin items use the subtype that carries policy, certificate, company and origin data.
        /// </summary>
        public IList<PosicionGlobalSeguroCyvelinDto> SegurosCyvelin { get; set; }

        public IList<PosicionGlobalCuentaDto> Otros { get; set; }
    }
}
