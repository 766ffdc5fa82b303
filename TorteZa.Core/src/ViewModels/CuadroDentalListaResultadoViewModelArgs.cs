/*
 * Argument object that carries a sequence of CentroDental entries and has no logic of its own.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    public class CuadroDentalListaResultadoViewModelArgs
    {
        public IEnumerable<CentroDental> CentroMedicos { get; set; }
    }
}
