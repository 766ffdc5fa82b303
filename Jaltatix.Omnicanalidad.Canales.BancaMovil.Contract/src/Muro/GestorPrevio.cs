/*
 * Links a holder's NiciTitular and a contract code to a manager id.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class GestorPrevio
    {
        public string NiciTitular { get; set; }
        public string CodigoContrato { get; set; }
        public string Idgestor { get; set; }
    }
}
