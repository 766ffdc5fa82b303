/*
 * Groups contracts under a key and an order number, passing all three straight to the ItemGroup
 * base.
 */
using System.Collections.Generic;
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels;

public class SeleccionContratoGroup : ItemGroup<Contrato>
{
    public SeleccionContratoGroup(
        int orden,
        string key,
        IEnumerable<Contrato> items)
        : base(orden, key, items)
    {
    }
}
