namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario
{
    /// <summary>
    /// Configuración PFM
    /// </summary>
    public class PerfilConfiguracionPfm
    {
        //Propiedades de finanzas, gastos ingresos > categorias
        public PerfilConfiguracionPfmFinanzas Finanzas { get; set; }

        //Propiedades de feed, excluido, visible de la cuenta
        public PerfilConfiguracionPfmFeed Feed { get; set; }
    }
}
