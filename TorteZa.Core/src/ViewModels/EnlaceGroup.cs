/*
 * Groups Enlace links under a key with a sort order, passing all three unchanged to
 * ItemGroup<Enlace>.
 */
using TorteZa.Core.Models; 
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{

    public class EnlaceGroup : ItemGroup<Enlace>
    {
        public EnlaceGroup(int orden, string key, IEnumerable<Enlace> items) : base(orden, key, items)
        {

        }
    }
}
