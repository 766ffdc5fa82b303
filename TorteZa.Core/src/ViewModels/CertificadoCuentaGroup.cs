/*
 * Groups certificate item view models under an order number and a key, passing all three
 * constructor arguments unchanged to the ItemGroup base.
 */
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    public class CertificadoCuentaGroup : ItemGroup<CertificadoCuentaItemViewModel>
    {
        public CertificadoCuentaGroup(int orden, string key, System.Collections.Generic.IEnumerable<CertificadoCuentaItemViewModel> items) : base(orden, key, items)
        {
        }
    }
}
