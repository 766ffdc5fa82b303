/*
 * Plain settable argument bag extending BaseViewModelArgs: a MetaItemViewModel list, one separate
 * MetaItemViewModel, and a PermiteTraspasoEntreMetas flag.
 */
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    public class DashboardMetaViewModelArgs : BaseViewModelArgs
    {
        public IList<MetaItemViewModel> Metas { get; set; }
        public MetaItemViewModel Meta { get; set; }
        public bool PermiteTraspasoEntreMetas { get; set; }
    }
}
