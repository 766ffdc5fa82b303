/*
 * Carries a grouped list of product view models and a boolean flag as plain public fields.
 */
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using System.Collections.Generic;

namespace TorteZa.Core.JaltatixManagers
{
    public class MisProductosProductosJaltatixListado
    {

        /// <summary>
        /// Defaults to null until a caller assigns it.
        /// </summary>
        public IList<ItemGroup<MisProductosListItemViewModel>> Productos;
        public bool ErrorCyvelin;


    }
}
