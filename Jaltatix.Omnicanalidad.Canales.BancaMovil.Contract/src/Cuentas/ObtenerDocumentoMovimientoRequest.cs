using Newtonsoft.Json;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Comanda para obtener los movimientos de fondos de un TIN, TI o fondo concreto
    /// 
    /// 
    /// 
    /// - Valida los datos de entrada.
    /// - Obtiene los movimientos del TIN, TI o fondo
    /// - Genera el documento PDF a partir de una plantilla
    /// </summary>
    public class ObtenerDocumentoMovimientoRequest
    {
        /// <summary>
        /// Reference code of the movement whose PDF document is generated.
        /// </summary>
        public string CodigoReferencia { get; set; }
    }
}
