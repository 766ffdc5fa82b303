/*
 * Groups Enlace items under an order and a key through ItemGroup, and adds a visibility flag, a
 * message and an edit command that a view can bind to.
 */
using TorteZa.Core.Models;
using MvvmCross.Commands;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    public class OperativasGroup : ItemGroup<Enlace>
    {
        public OperativasGroup(int orden, string key, IEnumerable<Enlace> items)
              : base(orden, key, items)
        {

        }

        public bool EditarOperacionesVisible { get; set; }
        public string Mensaje { get; set; }

        public IMvxAsyncCommand EditarOperacionesDestacadasCommand { get; set; }
    }
}
