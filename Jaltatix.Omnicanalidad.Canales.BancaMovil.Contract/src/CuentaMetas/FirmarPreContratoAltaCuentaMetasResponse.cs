
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas
{
    /// <summary>
    /// Response para realizar el alta de cuenta.
    /// 
    /// - Verifica los datos de entrada.
    /// - Llama a la operación del apapter para firmar un preContrato de alta.
    /// - Genera la respuesta a partir de la respuesta recibida.
    /// </summary>
    public class FirmarPreContratoAltaCuentaMetasResponse : BaseApiResponse
    {
    }
}
