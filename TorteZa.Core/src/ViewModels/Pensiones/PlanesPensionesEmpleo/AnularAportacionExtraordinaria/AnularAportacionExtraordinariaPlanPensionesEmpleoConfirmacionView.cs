/*
 * Declares an empty class with no fields, properties or methods.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels.Pensiones.PlanesPensionesEmpleo.AnularAportacionExtraordinaria
{
    public class AnularAportacionExtraordinariaPlanPensionesEmpleoConfirmacionView
    {
    }
}
