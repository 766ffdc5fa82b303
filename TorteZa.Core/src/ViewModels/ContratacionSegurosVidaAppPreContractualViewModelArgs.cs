/*
 * Carries the insurance data whose CaseId selects the contract document, and which the next
 * signing step receives.
 */
namespace TorteZa.Core.ViewModels;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida;
using TorteZa.Core.Models.Jaltatix;

public class ContratacionSegurosVidaAppPreContractualViewModelArgs: BaseViewModelArgs
{
    public DatosSeguroItemViewModel DatosSeguro { get; set; }
}
