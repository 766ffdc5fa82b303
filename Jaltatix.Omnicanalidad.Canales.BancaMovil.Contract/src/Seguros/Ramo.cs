namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros
{
    /// <summary>
    /// Numbers are line-of-business codes; Otros is -1 and the gaps are intended.
    /// </summary>
    public enum Ramo
    {
        // "Ramos" de los productos para recibir la lista de beneficiarios correspondientes.
        Otros = -1,
        Autos = 14,
        Hogar = 30,
        Decesos = 34,
        Salud = 35,
        VIDA,
        M,
        RH,
        SD,
        V,
        Auto = Autos,
        MultirriesgoHogar = Hogar,
        SaludODental = Salud
    }
}
