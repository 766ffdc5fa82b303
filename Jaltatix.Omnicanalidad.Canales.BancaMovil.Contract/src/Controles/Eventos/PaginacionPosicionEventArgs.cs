/*
 * Event data holding the selected page position, which is fixed at construction because the setter
 * is private.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Controles.Eventos
{
    public class PaginacionPosicionEventArgs : EventArgs
    {
        public int PosicionPaginaSeleccionada { get; private set; }

        /// <summary>
        /// Stores the position as passed, with no range check.
        /// </summary>
        public PaginacionPosicionEventArgs(int posicionPaginaSeleccionada) : base()
        {
            PosicionPaginaSeleccionada = posicionPaginaSeleccionada;
        }
    }
}
