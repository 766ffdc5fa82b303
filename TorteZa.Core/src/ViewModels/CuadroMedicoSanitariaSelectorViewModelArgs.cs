/*
 * Navigation argument type that carries a single CuadroMedico value on top of BaseViewModelArgs.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;

using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels;

public class CuadroMedicoSanitariaSelectorViewModelArgs : BaseViewModelArgs
{
    public CuadroMedico CuadroMedico { get; set; }
}
