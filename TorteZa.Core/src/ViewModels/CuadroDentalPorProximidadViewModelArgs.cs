/*
 * Declares an argument class that adds no members to BaseViewModelArgs.
 */
using TorteZa.Core.JaltatixManagers;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

public class CuadroDentalPorProximidadViewModelArgs : BaseViewModelArgs
{

}
