/*
 * Carries the new agenda card, the receipt bytes and the receipt's display name into a
 * confirmation step.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;

namespace TorteZa.Core.ViewModels
{
    public class AgendaTarjetasNuevaTarjetaConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public AgendaTarjetasItemViewModel AgendaTarjeta { get; set; }
        public byte[] Justificante { get; set; }
        public string NombreJustificante { get; set; }
    }
}
