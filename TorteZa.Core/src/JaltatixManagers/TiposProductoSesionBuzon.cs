/*
 * Holds string constants for product types grouped by family, plus a sign-in result enum and a
 * buzón kind enum. Every constant value is its nested class name, an underscore and the constant
 * name. This keeps the OTROS constants in four families distinct as strings, for example
 * Financiacion_OTROS versus Seguros_OTROS.
 */
namespace TorteZa.Core.JaltatixManagers
{
    public static class PosicionGlobalTipoProducto
    {
        public static class Ahorro
        {
            /// <summary>
            /// Keep the family prefix matching the enclosing class when adding constants, as every
            /// existing value does.
            /// </summary>
            public const string DEPOSITOS = "Ahorro_DEPOSITOS";
        }

        public static class ComercioExterior
        {
            public const string COBROS_PAGOS_NACIONALES_INTERNACIONALES = "ComercioExterior_COBROS_PAGOS_NACIONALES_INTERNACIONALES";
            public const string CREDITOS_DOCUMENTARIOS = "ComercioExterior_CREDITOS_DOCUMENTARIOS";
            public const string SEGUROS_CAMBIO = "ComercioExterior_SEGUROS_CAMBIO";
            public const string OTROS = "ComercioExterior_OTROS";
        }

        public static class Cuentas
        {
            public const string CUENTAS = "Cuentas_CUENTAS";
        }

        public static class Financiacion
        {
            public const string CONFIRMING = "Financiacion_CONFIRMING";
            public const string FACTORING = "Financiacion_FACTORING";
            public const string PRESTAMOS = "Financiacion_PRESTAMOS";

            public const string AVALES = "Financiacion_AVALES";
            public const string LEASING = "Financiacion_LEASING";
            public const string RENTING = "Financiacion_RENTING";
            public const string LINEAS_DESCUENTO = "Financiacion_LINEAS_DESCUENTO";
            public const string MULTIPRODUCTOS = "Financiacion_MULTIPRODUCTOS";
            public const string RECIBO_ESTABLE = "Financiacion_RECIBO_ESTABLE";
            public const string OTROS = "Financiacion_OTROS";
        }
        public static class Inversion
        {
            public const string FONDOS = "Inversion_FONDOS";
            public const string PLANES_AHORRO = "Inversion_PLANES_AHORRO";
            public const string PLANES_EMPLEO = "Inversion_PLANES_EMPLEO";
            public const string PLANES_PENSION = "Inversion_PLANES_PENSION";
            public const string VALORES = "Inversion_VALORES";
            public const string OTROS = "Inversion_OTROS";
            public const string ACUERDO_GESTION_CARTERA = "Inversion_ACUERDO_GESTION_CARTERA";
        }

        public static class Seguros
        {
            public const string PLANES_PREVISION = "Seguros_PLANES_PREVISION";
            public const string SEGUROS_AHORRO_INVERSION = "Seguros_SEGUROS_AHORRO_INVERSION";
            public const string SEGUROS_AHORRO_SISTEMATICO = "Seguros_SEGUROS_AHORRO_SISTEMATICO";
            public const string SEGUROS_CYVELIN = "Seguros_SEGUROS_CYVELIN";
            public const string SEGUROS_FONDOS_MULTIFONDOS = "Seguros_SEGUROS_FONDOS_MULTIFONDOS";
            public const string SEGUROS_PLANES_EMPLEO = "Seguros_SEGUROS_PLANES_EMPLEO";
            public const string SEGUROS_PLANES_PENSIONES = "Seguros_SEGUROS_PLANES_PENSIONES";
            public const string SEGUROS_RIESGO = "Seguros_SEGUROS_RIESGO";
            public const string OTROS = "Seguros_OTROS";
        }

        public static class Tarjetas
        {
            public const string TARJETAS = "Tarjetas_TARJETAS";
        }
    }

    /// <summary>
    /// Values are implicit: Error is 0, Exito 1, Atras 2 and RedireccionNecesaria 3. As a result,
    /// default(RespuestaInciarSesionIdentidad) and an unset field read as Error.
    /// </summary>
    public enum RespuestaInciarSesionIdentidad
    {
        /// <summary>
        /// Algo ha ido mal al validar las credenciales
        /// </summary>
        Error,

        /// <summary>
        ///   Se hace login correctamente
        /// </summary>
        Exito,

        Atras,
        RedireccionNecesaria,
        /// <summary>
        /// Alias with the same underlying value 0 as Error. Comparisons cannot tell the two apart,
        /// a switch cannot list both as case labels, and Enum.ToString on the value may return
        /// either name.
        /// </summary>
        ErrorAccederIdentidad = Error

    }

    /// <summary>
    /// Destacados is 0 and Correspondencia is 1, so an unassigned TipoBuzon reads as Destacados.
    /// </summary>
    public enum TipoBuzon
    {
        Destacados,
        Correspondencia
    }
}
