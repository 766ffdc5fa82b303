/*
 * Empty request type; a scoring call carries no input fields here.
 */
using Newtonsoft.Json;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class ObtenerScoringRequest
    {
    }
}
