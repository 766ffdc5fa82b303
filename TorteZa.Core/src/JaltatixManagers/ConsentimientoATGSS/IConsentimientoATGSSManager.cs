/*
 * Declares one parameterless asynchronous call returning the ATGSS consent response. With no
 * access modifier, the interface is internal to its assembly.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.ConsentimientoTGSS;
using MvvmCross;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.ConsentimientoATGSS
{
    interface IConsentimientoATGSSManager
    {
        Task<ObtenerConsentimientoATGSSResponse> ObtenerConsentimientoATGSS();
    }
}
