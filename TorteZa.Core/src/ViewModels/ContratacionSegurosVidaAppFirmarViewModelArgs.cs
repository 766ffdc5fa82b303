/*
 * Carries the contract item, the operation Guid and the case id into the signing step; IdOperacion
 * feeds both the start and the finish requests.
 */
namespace TorteZa.Core.ViewModels;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida;
using TorteZa.Core.Models.Jaltatix;
using System;

public class ContratacionSegurosVidaAppFirmarViewModelArgs: BaseViewModelArgs
{
    public ContratacionSegurosVidaAppItemViewModel ContratacionSeguros { get; set; }
    public Guid IdOperacion { get; set; }
    public string CaseId { get; set; }
}
