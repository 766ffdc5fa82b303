/*
 * Arguments for a life insurance signing page: the contracting item, an operation Guid and a case
 * id.
 */
using MvvmCross.Commands;
using MvvmCross.Core;
using System;

namespace TorteZa.Core.ViewModels;

public class ContratacionSegurosVidaAppFirmarViewModelArgs : BaseViewModelArgs
{
    public ContratacionSegurosVidaAppItemViewModel ContratacionSeguros { get; set; }
    public Guid IdOperacion { get; set; }
    public string CaseId { get; set; }
}
