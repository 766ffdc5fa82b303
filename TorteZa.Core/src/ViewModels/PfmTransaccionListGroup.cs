/*
 * Groups transaction rows under a sort order and a key, passing all three straight to ItemGroup
 * with no logic of its own.
 */
using TorteZa.Core.Models;
using System.Collections.Generic;
namespace TorteZa.Core.ViewModels
{
    public class PfmTransaccionListGroup : ItemGroup<PfmTransaccionListItem>
    {
        public PfmTransaccionListGroup(
            int orden,
            string key,
            IEnumerable<PfmTransaccionListItem> items)
            : base(orden, key, items)
        {
        }
    }
}
