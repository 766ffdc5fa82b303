namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class FinalizarAltaCuentaFondoResponse : BaseFirmaFondos
    {
        public DatosExtrasAltaCuentaFondoDto DatosExtras { get; set; }
    }
}
