/*
 * Defines finance response types that each override CreateEmpty to fill themselves with empty
 * content. IngresosGastosResponse carries four series (Ingresos, Gastos, Neto and Excluidos) and
 * recomputes the matching NoData flag whenever a series is assigned, so each flag reflects its
 * series only as it was at assignment. Its Select builds a new response restricted to one day,
 * with totals recomputed from the matching groups. TransaccionesResponse does the same flag
 * bookkeeping for a transaction sequence.
 */
using TorteZa.Core.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorteZa.Core.Managers.Models
{
    public class IngresosGastosResponse : FinanzasResponse
    {
        private OldSerie _ingresos;

        /// <summary>
        /// The flags start true, so a response whose series were never assigned reports no data.
        /// </summary>
        private bool _ingresosNoData = true;

        private OldSerie _gastos;

        private bool _gastosNoData = true;

        private OldSerie _neto;

        private bool _netoNoData = true;

        private OldSerie _excluidos;

        private bool _excluidosNoData = true;

        public OldSerie Ingresos
        {
            get
            {
                return _ingresos;
            }
            set
            {
                _ingresos = value;
                // The flag is true when every group's Neto is exactly 0.0, and also when there are
                // no groups, since All returns true on an empty sequence. Example: Neto values 0.0
                // and 12.5 give false, while 0.0 and 0.0 give true.
                _ingresosNoData = _ingresos.Agrupaciones.All((OldAgrupacion a) => a.Neto == 0.0);
            }
        }

        public bool IngresosNoData => _ingresosNoData;

        public OldSerie Gastos
        {
            get
            {
                return _gastos;
            }
            set
            {
                _gastos = value;
                _gastosNoData = _gastos.Agrupaciones.All((OldAgrupacion a) => a.Neto == 0.0);
            }
        }

        public bool GastosNoData => _gastosNoData;

        public OldSerie Neto
        {
            get
            {
                return _neto;
            }
            set
            {
                _neto = value;
                _netoNoData = _neto.Agrupaciones.All((OldAgrupacion a) => a.Neto == 0.0);
            }
        }

        public bool NetoNoData => _netoNoData;

        public OldSerie Excluidos
        {
            get
            {
                return _excluidos;
            }
            set
            {
                _excluidos = value;
                _excluidosNoData = _excluidos.Agrupaciones.All((OldAgrupacion a) => a.Neto == 0.0);
            }
        }

        public bool ExcluidosNoData => _excluidosNoData;

        public override void CreateEmpty()
        {
            // Assigning through the setters recalculates all four NoData flags from the empty
            // series.
            Gastos = OldSerie.CreateEmpty();
            Ingresos = OldSerie.CreateEmpty();
            Neto = OldSerie.CreateEmpty();
            Excluidos = OldSerie.CreateEmpty();
        }

        public IngresosGastosResponse Select(DateTime date)
        {
            IngresosGastosResponse ingresosGastosResponse = new IngresosGastosResponse();
            // The object initializer sets Agrupaciones before the Gastos setter runs, so
            // GastosNoData is computed from the filtered groups. Fecha.Date is compared with date
            // exactly as given, so a date carrying a time of day matches no group.
            ingresosGastosResponse.Gastos = new OldSerie
            {
                Agrupaciones = Gastos.Agrupaciones.Where((OldAgrupacion a) => a.Fecha.Date == date)
            };
            // Neto sums the day's groups, and Media is set equal to it because only one day is
            // covered. For example, groups of 10.0 and -4.0 give both 6.0. Transacciones is
            // emptied, so the result carries totals only.
            ingresosGastosResponse.Gastos.Neto = ingresosGastosResponse.Gastos.Agrupaciones.Sum((OldAgrupacion a) => a.Neto);
            ingresosGastosResponse.Gastos.Media = ingresosGastosResponse.Gastos.Neto;
            ingresosGastosResponse.Gastos.Transacciones = new List<PFMTransaccion>();
            // The same filtering and totals are repeated for each of the other three series.
            ingresosGastosResponse.Ingresos = new OldSerie
            {
                Agrupaciones = Ingresos.Agrupaciones.Where((OldAgrupacion a) => a.Fecha.Date == date)
            };
            ingresosGastosResponse.Ingresos.Neto = ingresosGastosResponse.Ingresos.Agrupaciones.Sum((OldAgrupacion a) => a.Neto);
            ingresosGastosResponse.Ingresos.Media = ingresosGastosResponse.Ingresos.Neto;
            ingresosGastosResponse.Ingresos.Transacciones = new List<PFMTransaccion>();
            ingresosGastosResponse.Neto = new OldSerie
            {
                Agrupaciones = Neto.Agrupaciones.Where((OldAgrupacion a) => a.Fecha.Date == date)
            };
            ingresosGastosResponse.Neto.Neto = ingresosGastosResponse.Neto.Agrupaciones.Sum((OldAgrupacion a) => a.Neto);
            ingresosGastosResponse.Neto.Media = ingresosGastosResponse.Neto.Neto;
            ingresosGastosResponse.Neto.Transacciones = new List<PFMTransaccion>();
            ingresosGastosResponse.Excluidos = new OldSerie
            {
                Agrupaciones = Excluidos.Agrupaciones.Where((OldAgrupacion a) => a.Fecha.Date == date)
            };
            ingresosGastosResponse.Excluidos.Neto = ingresosGastosResponse.Excluidos.Agrupaciones.Sum((OldAgrupacion a) => a.Neto);
            ingresosGastosResponse.Excluidos.Media = ingresosGastosResponse.Excluidos.Neto;
            ingresosGastosResponse.Excluidos.Transacciones = new List<PFMTransaccion>();
            return ingresosGastosResponse;
        }
    }

    public class ProductosResponse : FinanzasResponse
    {
        public List<string> Productos { get; set; }

        public override void CreateEmpty()
        {
            // A fresh empty list replaces any previous products.
            Productos = (Productos = new List<string>());
        }
    }

    public class TransaccionesResponse : FinanzasResponse
    {
        private IEnumerable<PFMTransaccion> _transacciones;

        private bool _transaccionesNoData = true;

        public IEnumerable<PFMTransaccion> Transacciones
        {
            get
            {
                return _transacciones;
            }
            set
            {
                _transacciones = value;
                // Count() walks the whole sequence once, giving true for an empty one; later
                // changes to a mutable list do not update the flag.
                _transaccionesNoData = Transacciones.Count() == 0;
            }
        }

        public bool TransaccionesNoData => _transaccionesNoData;

        /// <summary>
        /// Neto is set independently of Transacciones, and CreateEmpty leaves it unchanged.
        /// </summary>
        public double Neto { get; set; }

        public override void CreateEmpty()
        {
            Transacciones = new List<PFMTransaccion>();
        }
    }
}
