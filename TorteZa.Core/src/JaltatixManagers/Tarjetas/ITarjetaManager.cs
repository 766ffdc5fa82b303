/*
 * Declares the card contract: awaitable calls that fetch cards and their economic data, and
 * mapping of TarjetaManagerModel lists into TarjetasItemViewModel lists.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Tarjetas
{
    public interface ITarjetaManager
    {
        /// <summary>
        /// An optional parameter's default is compiled in at the call site from the declared type,
        /// so callers using this interface get false even if an implementation declares a different
        /// default.
        /// </summary>
        Task<IEnumerable<TarjetaManagerModel>> GetMisTarjetas(bool ampliarInformacion = false);

        Task<GetDatosEconomicosResponse> GetDatosEconomicos(GetDatosEconomicosRequest request);

        Task<GetDatosEconomicosAmpliadosResponse> GetDatosEconomicosAmpliados(string pan);

        Task<GetInformacionImpresionTarjetaResponse> GetPlasticoTarjeta(string numeroTarjeta);

        Task<List<ViewModels.TarjetasItemViewModel>> MappingTarjetas(List<TarjetaManagerModel> tarjetaManagerModels);

        Task<List<ViewModels.TarjetasItemViewModel>> MappingTarjetasCreditoYPrepago(List<TarjetaManagerModel> tarjetaManagerModels);

        Task<GetRestriccionesCambiarLimitesTarjetaResponse> ObtenerRestriccionesCambiarLimitesTarjeta(string tarjeta);

        /// <summary>
        /// This and the next member are the only synchronous members, returning bool directly
        /// instead of a Task.
        /// </summary>
        bool DebeMostrarTarjetaPendienteDeActivar(string numeroTarjeta);

        bool DebeMostrarTarjetaConsultarPin(string numeroTarjeta);
    }
}
