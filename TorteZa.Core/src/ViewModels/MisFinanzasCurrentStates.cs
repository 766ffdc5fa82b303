using TorteZa.Core.Managers;
using TorteZa.Core.Managers.Models;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using System;

namespace TorteZa.Core.ViewModels
{
    // Hacemos que la clase CurrentState sea interna para acceder en los test
    internal class MisFinanzasCurrentState
    {
        /// <summary>
        /// Period type and dates the screen was opened with; the comparison selector reads
        /// TipoPeriodicidad, FechaInicio and FechaFin from it.
        /// </summary>
        public PeriodicidadFinanzas Periodicidad { get; set; }

        public DateTime FechaSeleccionada { get; set; }

        public MisFinanzasTipoSerieEnum TipoSerie { get; set; }
        /// <summary>
        /// Zero means no category was chosen; the comparison selector then opens the all-categories
        /// comparison instead of subcategories.
        /// </summary>
        public int CategoriaId { get; set; }
    }

    // Hacemos que la clase CurrentState sea interna para acceder en los test
    internal class MisFinanzasMainCurrentState : MisFinanzasCurrentState
    {
        /// <summary>
        /// Keeps the last loaded response next to the filters so the screen can be rebuilt without
        /// another request.
        /// </summary>
        public IngresosGastosCategoriasResponse IngresosGastosCategoriasResponse { get; set; }
    }

    internal class MisfinanzasDetalleCategoriaCurrentState : MisFinanzasCurrentState
    {
        public IngresosGastosCategoriasResponse IngresosGastosCategoriasResponse { get; set; }
    }

    internal class MisFinanzasDetalleCategoriaConMovimientosCurrentState : MisFinanzasCurrentState
    {
        public bool IncluirSubcategorias { get; set; }
        public bool EsCategoriaExcluidos { get; set; }
    }
}
