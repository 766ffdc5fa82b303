/*
 * Declares CuadroDentalPorCodigoPostalViewModelArgs, which adds no members to its
 * BaseViewModelArgs base.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels;

public class CuadroDentalPorCodigoPostalViewModelArgs : BaseViewModelArgs
{
}
