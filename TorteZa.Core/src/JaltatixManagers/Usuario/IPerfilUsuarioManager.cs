using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario;
using TorteZa.Core.Models;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Usuario
{
    /// <summary>
    /// Manager para gestionar el perfil del usuario
    /// </summary>
    public interface IPerfilUsuarioManager
    {
        /// <summary>
        /// Obtiene el perfil del usuario
        /// </summary> 
        Task ObtenerPerfil();

        /// <summary>
        /// Actualiza el perfil de usuario
        /// </summary> 
        Task ActualizarPerfil(ActualizarPerfilRequest request);

        /// <summary>
        /// Permite guardar el perfil del usuario
        /// </summary> 
        Task GuardarPerfilConfiguracion();

        /// <summary>
        /// Permite eliminar la gráfica favorita del usuario
        /// </summary> 
        Task DeleteGraficaFavorita(TorteZa.Core.Models.TipoInformePfm tipoInforme);

        /// <summary>
        /// Permite establecer una gráfica como favorita para el usuario
        /// </summary> 
        Task SetGraficaFavorita(TorteZa.Core.Models.TipoInformePfm tipoInforme);

        /// <summary>
        /// Permite guardar los datos del onbarding de finanzas
        /// </summary> 
        Task GuardarOnboardingFinanzas(PeriodicidadFinanzas periodicidadFinanzas, bool condicionesAcceptadas = false)
        ;

        /// <summary>
        /// Mapea un TipoPeriodicidad de acuerdo al TipoPeriodicidad que obtenemos del perfil
        /// </summary>
        TorteZa.Core.Models.TipoPeriodicidad MapTipoPeriodicidadPfm(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoPeriodicidadPfm tipoPeriodicidad);

        /// <summary>
        /// Mapea un TipoInforme de la llamada a Actualizar/ObtenerPerfil al TipoInformePfm que se necesita como parámetro para getUltimoInformePeriodoPfm
        /// </summary>
        TorteZa.Core.Models.TipoInformePfm MapTipoInformePfm(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.TipoInformePfm tipoInforme);
    }
}
