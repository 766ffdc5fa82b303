using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Utils;

namespace TorteZa.Core.JaltatixManagers
{

    /// <summary>
    /// Manager encargado de "utilidades"
    /// </summary>
    public interface IUtilsManager
    {
        Task<IList<MonedaDto>> ObtenerMonedas();
        /// <summary>
        /// Builds a picker dictionary from the currencies; defValue is given by the caller.
        /// </summary>
        Dictionary<string, string> GetListadoMonedas(IList<MonedaDto> monedas, string defValue);

        /// <summary>
        /// obtiene el símbolo de una moneda (p.e. Dólar: $)
        /// </summary>
        /// <param name="codigoISO"></param>
        /// <returns></returns>
        Task<string> GetSimboloMoneda(string codigoISO);
    }
}
