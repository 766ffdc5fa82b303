/*
 * Reports two independent failure flags, one for the precontract and one for insurance.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class GenerarDocumentacionPrecontractualResponse
    {
        public bool ErrorGeneracionPrecontrato { get; set; }
        public bool ErrorGeneracionSeguro { get; set; }
    }
}
