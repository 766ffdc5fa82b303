/*
 * Input arguments for AnularTarjetaViewModel, adding a card number to the base wizard arguments.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Argumentos necesarios para inicializar el <see cref="AnularTarjetaViewModel"/>
    /// </summary>
    public class AnularTarjetaViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Set by the caller after using the parameterless constructor; it stays null if not
        /// assigned.
        /// </summary>
        public string NumeroTarjeta { get; set; }
        public AnularTarjetaViewModelArgs()
        {
        }
    }
}
