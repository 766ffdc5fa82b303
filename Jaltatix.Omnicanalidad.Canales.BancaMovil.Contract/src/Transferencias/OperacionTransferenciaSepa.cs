/*
 * Sepa transfer operation; adds nothing to OperacionBaseDto.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class OperacionTransferenciaSepa : OperacionBaseDto
    {
	}
}
