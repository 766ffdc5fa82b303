namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    /// <summary>
    /// Spending total of one merchant.
    /// </summary>
    public class PfmComercioFinanzas
    {
        public int? Id { get; set; }
        public string Nombre { get; set; }
        public double Cantidad { get; set; }
    }
}
