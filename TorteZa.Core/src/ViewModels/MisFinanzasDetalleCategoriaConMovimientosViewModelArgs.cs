/*
 * A plain property bag carrying the inputs for a category detail view with its movements; no value
 * here is validated or checked against another.
 */
using System;
using TorteZa.Core.Models;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.ViewModels
{
    public class MisFinanzasDetalleCategoriaConMovimientosViewModelArgs
    {
        public int CategoriaId { get; set; }
        public bool IncluirSubcategorias { get; set; }
        public PeriodicidadFinanzas Periodicidad { get; set; }
        public MisFinanzasTipoSerieEnum TipoSerie { get; set; }
        /// <summary>
        /// If never set, this stays default(DateTime), which is DateTime.MinValue.
        /// </summary>
        public DateTime FechaSeleccionada { get; set; }
        public int Page { get; set; }
        public bool IsExcluido { get; set; }

    }

}
