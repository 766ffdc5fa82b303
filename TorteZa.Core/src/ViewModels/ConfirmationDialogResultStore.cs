/*
 * Keeps the most recent confirmation dialog result in a single static, settable property that is
 * shared app-wide and starts as null.
 */
using MvvmCross.Commands; 
using MvvmCross.Localization; 
using MvvmCross.Navigation;


using MvvmCross.ViewModels;
using MvvmCross.IoC;
using MvvmCross;
using System.Diagnostics.CodeAnalysis;

namespace TorteZa.Core.ViewModels
{
    public static class ConfirmationDialogResultStore
    {
        public static ConfirmationDialogViewModelReturnArgs UltimoResultadoDialogConfirmacion { get; set; } = null;

    }   

}
