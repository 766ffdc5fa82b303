/*
 * A List subclass holding the group's items plus an order and a key; ItemsCount just returns
 * Count.
 */
using System.Collections;
using System.Collections.Generic;

namespace TorteZa.Core.Models
{
    public class ItemGroup<T> : List<T>, IItemGroup
    {
        public int Orden { get; set; }
        public string Key { get; set; }

        public int ItemsCount
        {
            get { return Count; }
        }

        /// <summary>
        /// The base constructor copies the items into the list, so later changes to the source
        /// sequence do not show here; null items throws ArgumentNullException.
        /// </summary>
        public ItemGroup(int orden, string key, IEnumerable<T> items) : base(items)
        {
            this.Orden = orden;
            this.Key = key;
        }
    }
}
