/*
 * Carries the purchase item, an operation identifier and a case id into the confirmation step.
 */
using System;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionSegurosVidaAppConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public ContratacionSegurosVidaAppItemViewModel ContratacionSeguros { get; set; }
        
        public Guid IdOperacion { get; set; }
        
        public string CaseId { get; set; }
    }
}
