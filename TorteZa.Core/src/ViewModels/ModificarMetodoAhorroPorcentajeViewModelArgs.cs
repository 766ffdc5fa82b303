/*
 * Navigation arguments carrying the selected goal and its savings method identifier.
 */
using System;

namespace TorteZa.Core.ViewModels
{
    public class ModificarMetodoAhorroPorcentajeViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }

        public Guid MetodoAhorroId { get; set; }
    }
}
