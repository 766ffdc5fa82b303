/*
 * Carries the contract item, the operation identifier and the case identifier, the same three
 * fields that the signing step's arguments hold.
 */
namespace TorteZa.Core.ViewModels;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida;
using TorteZa.Core.Models.Jaltatix;
using System;

public class ContratacionSegurosVidaAppResumenViewModelArgs : BaseViewModelArgs
{
    public ContratacionSegurosVidaAppItemViewModel ContratacionSeguros { get; set; }
    public Guid IdOperacion { get; set; }
    public string CaseId { get; set; }
}
