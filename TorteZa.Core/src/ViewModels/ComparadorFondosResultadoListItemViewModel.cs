/*
 * A titled group of fund comparison items, with no change notification.
 */
using MvvmCross.Commands;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    public class ComparadorFondosResultadoListItemViewModel:ParcialBaseViewModel
    {
        public string Title{get; set;}
        public IList<ComparadorBuscadorFondosDetalleItem> Data{get; set;}
    }
}
