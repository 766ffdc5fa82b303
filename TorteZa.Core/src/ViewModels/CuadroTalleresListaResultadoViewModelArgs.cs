/*
 * A plain property bag pairing a sequence of Taller items with a TipoTaller value; neither
 * property is validated or defaulted.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto;
using System.Collections.Generic;
using static TorteZa.Core.JaltatixManagers.CuadroTalleresManager;

namespace TorteZa.Core.ViewModels
{
    public class CuadroTalleresListaResultadoViewModelArgs
    {
        public IEnumerable<Taller> Talleres { get; set; }

        public TipoTaller TipoTaller { get; set; }   

    }
}
