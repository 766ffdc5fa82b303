/*
 * Carries the insurance data item to the screen that starts the questionnaire, on top of the base
 * arguments.
 */
namespace TorteZa.Core.ViewModels;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida;
using TorteZa.Core.Models.Jaltatix;

public class ContratacionSegurosVidaAppIniciarCuestionarioViewModelArgs : BaseViewModelArgs
{
    public DatosSeguroItemViewModel DatosSeguro { get; set; }
}
