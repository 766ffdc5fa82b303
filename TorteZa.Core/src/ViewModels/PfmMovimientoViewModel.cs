/*
 * Wraps a movement for display and builds its amount view model once, in the constructor, from the
 * movement's amount and currency.
 */
using TorteZa.Core.Models;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class PfmMovimientoViewModel
    {
        public PfmMovimientoViewModel(Movimiento movimiento)
        {
            Movimiento = movimiento;
            // Cantidad is not rebuilt if Movimiento is replaced later.
            Cantidad = new AmountViewModel(Movimiento.Importe, Movimiento.Moneda);
        }

        public Movimiento Movimiento { get; set; }
        public AmountViewModel Cantidad { get; set; }

    }
}
