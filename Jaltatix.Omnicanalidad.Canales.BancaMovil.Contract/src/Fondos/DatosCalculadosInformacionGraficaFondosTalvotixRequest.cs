namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class DatosCalculadosInformacionGraficaFondosTalvotixRequest
    {
        public string IdCuentaFondo { get; set; }
        public List<string> Isins { get; set; }
    }
}
