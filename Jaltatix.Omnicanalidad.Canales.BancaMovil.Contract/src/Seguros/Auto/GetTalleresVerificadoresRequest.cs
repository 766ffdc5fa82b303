/*
 * Request for verifier workshops near a point; the coordinates travel as strings.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto
{
    public class GetTalleresVerificadoresRequest
    {
        public string PuntoX { get; set; } = default!;
        public string PuntoY { get; set; } = default!;
    }
}
