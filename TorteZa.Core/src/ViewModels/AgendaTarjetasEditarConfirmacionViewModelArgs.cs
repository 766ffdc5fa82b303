/*
 * An argument bag for the card edit confirmation step. It holds the edited card item plus an
 * optional receipt, kept as raw bytes, and that receipt's file name.
 */
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Storage;
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    public class AgendaTarjetasEditarConfirmacionViewModelArgs : BaseViewModelArgs 
    {
        public AgendaTarjetasItemViewModel? AgendaTarjeta { get; set; }
        public byte[] ?Justificante { get; set; }
        public string? NombreJustificante { get; set; }
    }
}
