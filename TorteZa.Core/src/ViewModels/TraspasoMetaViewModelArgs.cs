/*
 * Carries the goal list, the chosen origin goal and the goals account IBAN into a goal transfer
 * screen.
 */
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using Convert = System.Convert;

namespace TorteZa.Core.ViewModels;

public class TraspasoMetaViewModelArgs : BaseViewModelArgs
{
    public IList<MetaItemViewModel> Metas { get; set; }
    public MetaItemViewModel MetaOrigen { get; set; }
    public string IbanCuentaMeta { get; set; }
}
