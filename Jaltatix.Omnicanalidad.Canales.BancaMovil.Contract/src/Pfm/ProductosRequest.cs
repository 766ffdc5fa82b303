namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    /// <summary>
    /// Query for the linked products of one realm, optionally including disabled ones.
    /// </summary>
    public class ProductosRequest
    {
        /// <summary>
        /// Si es False se omiten las cuentas/tarjetas desactivadas del buzón
        /// </summary>
        public bool IncludeDisabled { get; set; }

        /// <summary>
        /// Realm al que pertenecen los productos a consultar.
        /// </summary>
        public string RealmIdentifier { get; set; }
    }
}
