namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr
{
    /// <summary>
    /// Se ha creado un dto ya que si se usa el generado por odata los enum no pueden ser nulables 
    /// y se necesita que lo sean en este caso
    /// </summary>
    public class MarcaOposicionDto
    {
        /// <summary>
        /// One opposition mark for each channel or kind of processing.
        /// </summary>
        public GdprMarcaOposicionEnum? EnvioEmail { get; set; }
        public GdprMarcaOposicionEnum? EnvioSms { get; set; }
        public GdprMarcaOposicionEnum? EnvioNotificaciones { get; set; }
        public GdprMarcaOposicionEnum? TratamientoAutomatico { get; set; }
        public GdprMarcaOposicionEnum? Perfilado { get; set; }
    }
}
