/*
 * Carries the previous step's selections into the terms step, which saves them once the terms are
 * accepted.
 */
using TorteZa.Core.Models;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    public class MisFinanzasCondicionesUsoViewModelArgs
    {
        public IEnumerable<PFMProducto> CuentasModificadas { get; set; }

        public IEnumerable<PFMProducto> TarjetasModificadas { get; set; }

        public PeriodicidadFinanzas PeriodicidadFinanzas { get; set; }

    }
}
