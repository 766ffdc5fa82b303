/*
 * Maps a finance transaction model to a read-only list row, computing its amount text once at
 * creation.
 */
using TorteZa.Core.Models;
using System;
namespace TorteZa.Core.ViewModels
{
    public class PfmTransaccionListItem
    {
        public int Id { get; private set; }
        public DateTime Fecha { get; private set; }
        public string Descripcion { get; private set; }
        public double Cantidad { get; private set; }
        public string CantidadAsString { get; private set; }
        public bool FechaVisible { get; set; }

        /// <summary>
        /// The amount uses two decimals and group separators from the current culture plus a euro
        /// sign, so 1234.5 becomes 1,234.50€ under an English culture; FechaVisible is left false
        /// for the caller to set.
        /// </summary>
        public static PfmTransaccionListItem CreateFromModel(PFMTransaccion transaccion) => new ()
            {
                Id = transaccion.Id,
                Fecha = transaccion.Fecha,
                Descripcion = transaccion.Descripcion,
                Cantidad = transaccion.Cantidad,
                CantidadAsString = $"{transaccion.Cantidad:N2}€"
            };
    }
}
