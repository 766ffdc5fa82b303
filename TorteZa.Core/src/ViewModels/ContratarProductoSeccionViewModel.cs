using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// A section of the products the customer can take out, with its title.
    /// </summary>
    public class ContratarProductoSeccionViewModel : ParcialBaseViewModel
    {
        public string Title { get; set; }
        public List<ContratarProductoItemViewModel> Productos { get; set; }
    }
}
