/*
 * Carries a set of medical centers and an emergencies flag as navigation arguments for a results
 * list.
 */
using System.Collections.Generic;
using TorteZa.Core.JaltatixManagers;
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;
using TorteZa.Core.ViewModels.Seguros;

namespace TorteZa.Core.ViewModels
{
    public class CuadroMedicoListaResultadoViewModelArgs
    {
        #region Properties
        /// <summary>
        /// Held as given, with no copy or check made here.
        /// </summary>
        public IEnumerable<CentroMedico> CentroMedicos { get; set; }
        public bool EsUrgencias { get; set; }
        #endregion
    }
}
