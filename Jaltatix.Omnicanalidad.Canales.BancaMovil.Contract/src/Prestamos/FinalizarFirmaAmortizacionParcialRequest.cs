/*
 * Finishes signing a partial amortization, reusing the FinalizarOperacionRequest members
 * unchanged.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    using System.Runtime.Serialization;

    [DataContract]
    public class FinalizarFirmaAmortizacionParcialRequest : FinalizarOperacionRequest
    {
    }
}
