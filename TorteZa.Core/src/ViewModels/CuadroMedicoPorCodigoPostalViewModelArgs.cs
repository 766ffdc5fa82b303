/*
 * Navigation arguments for the postal-code medical centre search, adding only an urgent-care flag
 * to the shared base argument fields.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class CuadroMedicoPorCodigoPostalViewModelArgs : BaseViewModelArgs
    {
        public bool EsUrgencias { get; set; }
    }
}
