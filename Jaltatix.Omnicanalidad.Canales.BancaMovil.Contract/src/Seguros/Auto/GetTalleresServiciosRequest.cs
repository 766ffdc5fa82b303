/*
 * Identifies one workshop by Documento and Id in order to ask for its services.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto
{
    public class GetTalleresServiciosRequest
    {
        public string Documento { get; set; } = default!;
        public int Id { get; set; } = default!;
    }
}
