namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class GetSituacionCuentaPlanesResponse
    {
        public PlanesCuentaDto SituacionCuenta { get; set; }
    }
}
