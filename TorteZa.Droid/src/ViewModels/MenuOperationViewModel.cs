using System.Collections.Generic;
using MvvmCross.ViewModels;
using TorteZa.Core.Models;

namespace TorteZa.Droid.ViewModels
{
    /// <summary>
    /// What the operate menu shows: the operations of the screen that opened it, its title, the
    /// text of the link to all operations and whether there are unread messages.
    /// </summary>
    public class MenuOperationViewModel : MvxViewModel
    {
        public MenuOperationViewModel(List<Enlace> operations, string operar, string verMasOperativas, bool mensajesSinLeer)
        {
            Operations = operations ?? new List<Enlace>();
            Operar = operar;
            VerMasOperativas = verMasOperativas;
            MensajesSinLeer = mensajesSinLeer;
        }

        public List<Enlace> Operations { get; }

        public string Operar { get; }

        public string VerMasOperativas { get; }

        public bool MensajesSinLeer { get; }
    }
}
