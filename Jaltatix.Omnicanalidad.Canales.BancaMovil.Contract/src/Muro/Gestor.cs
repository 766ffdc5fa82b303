namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    /// <summary>
    /// A manager assigned to the customer, with the role they hold.
    /// </summary>
    public class Gestor
    {
        public string Nombre { get; set; }
        public string Nif { get; set; }
        public string Email { get; set; }
        public string Telefono { get; set; }
        public bool Remoto { get; set; }
        public string Rol { get; set; }
    }
}
