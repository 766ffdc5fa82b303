/*
 * Carries the centres, an address string, a selected map marker and a flag for showing the address
 * box into a dental map results view model.
 */
using System.Collections.Generic;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental;

namespace TorteZa.Core.ViewModels
{
    public class CuadroDentalMapaResultadoViewModelArgs : BaseViewModelArgs
    {
        public IEnumerable<CentroDental> CentroMedicos { get; set; }

        public string Direccion { get; set; }

        public MapaMarker PosicionSelecciona { get; set; }

        public bool IsCuadroDireccionVisible { get; set; }
    }
}
