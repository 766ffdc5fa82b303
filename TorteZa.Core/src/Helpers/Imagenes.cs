/*
 * Groups string keys for images into one nested static class per app area, so a caller writes a
 * path such as Imagenes.Seguros.SEGUROHOGARWELCOME instead of a literal. Every member is a const
 * string, and the classes hold no state or methods. How a key is turned into an image happens
 * outside these classes. Most values are lowercase words run together, but a few mix case, so an
 * exact comparison must use the value as written. Two members may share one value, as
 * Onboarding.AYUDA and AVISO_BACKGROUND do.
 */
using MvvmCross;
using MvvmCross.ViewModels;

namespace TorteZa.Core.Helpers
{
    /// <summary>
    /// This is only a container for the nested classes. It is static and has no members of its own,
    /// so it is never instantiated.
    /// </summary>
    public static class Imagenes
    {
        /// <summary>
        /// Resumen de las imagenes usadas tanto en welcomes como en cabeceras de las vistas
        /// </summary>
        public static class Onboarding
        {
            public const string AYUDA = "onboardingayuda";
            /// <summary>
            /// It holds the same value as AYUDA, so both stand for one key. The two are still
            /// separate constants, and editing one leaves the other unchanged.
            /// </summary>
            public const string AVISO_BACKGROUND = "onboardingayuda";
            public const string WELCOME = "onboardingwelcome";
            public const string CUENTA_VAMOS = "onboardingcuentavamos";
            public const string TUS_DATOS = "onboardingtusdatos";
            public const string SOBRE_TI = "onboardingsobreti";
            public const string VERIFICACION = "onboardingverificacion";
            public const string VIDEO = "onboardingvideo";
            public const string CONTRATO_FIRMA = "onboardingcontratoyfirma";
            public const string TUS_CLAVES = "onboardingtusclaves";
            public const string CONFIRMACION = "onboardingconfirmacion";
            public const string CONTINUAMOS = "onboardingcontinuamos";
            public const string ADMINISTRADOR_COMUNIDADES = "onboardingadministradorcomunidad";
            public const string HIPOTECAS = "onboardinghipotecas";
            /// <summary>
            /// Unlike its siblings, this value has no "onboarding" prefix. It is grouped here, but
            /// the key stands on its own.
            /// </summary>
            public const string ALTATALVOTIXDIRECTOWELCOME = "altatalvotixdirectowelcome";
            public const string CONFIRMACION_ALTAPARCIAL = "onboardingconfirmacionaltaparcial";
        }
        public static class Home
        {
            /// <summary>
            /// This value mixes case, unlike most keys here. An exact comparison with
            /// "homeresumenwelcome" would not match it.
            /// </summary>
            public const string HOMEWELCOME = "homeResumenwelcome";
        }
        /// <summary>
        /// Each value is "productoshome" followed by the section name, one key per product section.
        /// </summary>
        public static class ProductosHome
        {
            public const string COMO_PODEMOS_AYUDARTE = "productoshomecomopodemosayudarte";
            public const string CUENTAS_TARJETAS = "productoshomecuentasytarjetas";
            public const string FINANCIACION = "productoshomefinanciacion";
            public const string AHORRO_INVERSION = "productoshomeahorroinversion";
            public const string SEGUROS = "productoshomeseguros";
            public const string PRODUCTOS_NO_BANCARIOS = "productoshomenobancarios";
            public const string BLOG = "productoshomeblog";
        }
        public static class GDPR
        {
            public const string WELCOME = "gdprwelcome";
        }
        public static class Contratos
        {
            /// <summary>
            /// This value contains the uppercase "MiFID" and must be matched with that case.
            /// </summary>
            public const string MIFIDWELCOME = "contratosusuariosMiFIDwelcome";
        }
        public static class CambioModalidadTarjeta
        {
            public const string WELCOME = "cambiomodalidadtarjetawelcome";
        }
        public static class CuentaConTuCasa
        {
            public const string WELCOME = "cuentacontucasawelcome";
        }
        public static class UrgenciasMedicas
        {
            public const string URGENCIASMEDICASWELCOME = "urgenciasmedicaswelcome";
        }
        public static class GiveMeFive
        {
            public const string CABECERA_GENERAL = "givemefivecabecerageneral";
        }
        public static class AltaCuentas
        {
            public const string CUENTAJOVEN = "contratacioncuentajoven";
            public const string CUENTACORRIENTE = "contratacioncuentacorriente";
        }
        public static class CuadroMedico
        {
            public const string CUADROMEDICOWELCOME = "cuadromedicowelcome";
            public const string CUADROMEDICOASISTENCIASANITARIA = "cuadromedicoasistenciasanitaria";
            public const string CUADROMEDICOASISTENCIADENTAL = "cuadromedicoasistenciadental";
            public const string CUADROMEDICOCENTROS = "cuadromedicocentros";
            public const string CUADROMEDICOURGENCIAS = "cuadromedicourgencias";
        }
        public static class Seguros
        {
            public const string CONTRATARSEGUROWELCOME = "contratarsegurowelcome";
            public const string SEGURODENTALWELCOME = "segurodentalwelcome";
            public const string SEGURODENTALTARJETA = "segurodentaltarjeta";
            public const string SEGUROHOGARWELCOME = "segurohogarwelcome";
            public const string SEGURODECESOSWELCOME = "segurodecesoswelcome";
            public const string SEGUROSALUDWELCOME = "segurosaludwelcome";
            public const string SEGUROSALUDOTROSEGURO = "segurosaludotroseguro";
            public const string SEGUROAUTOWELCOME = "seguroautowelcome";
            public const string SEGUROVIDAWELCOME = "segurovidawelcome";
        }
        public static class Prestamos
        {
            /// <summary>
            /// Its value is mixed case and differs from PrestamoCoche.WELCOME, so the two welcome
            /// keys are never the same.
            /// </summary>
            public const string PRESTAMOWELCOME = "contratarPrestamowelcome";
        }
        public static class PrestamoCoche
        {
            public const string WELCOME = "contratacionprestamocochewelcome";
        }
        public static class CorreosCash
        {
            public const string WELCOME = "correoscashwelcome";
            public const string ACERCADE = "correoscashacercade";
            /// <summary>
            /// The two MASINFO values begin with "correoscas" rather than the "correoscash" prefix
            /// of WELCOME and ACERCADE. A key built from that prefix would not match them.
            /// </summary>
            public const string MASINFOSACARDINERODOMICILIO = "correoscasmasinfosacardinerodomicilio";
            public const string MASINFOINGRESARDINERO = "correoscasmasinfoingresardinero";
        }
        public static class Verificacion3DS
        {
            public const string HEADER = "verificacion3dswelcome";
        }
        public static class Permisos
        {
            /// <summary>
            /// This value is mixed case, so it must be matched exactly as written.
            /// </summary>
            public const string ACEPTARGESTIONPERMISOS = "aceptarGestionPermisos";
        }
        public static class Talleres
        {
            public const string TALLERESWELCOME = "tallereswelcome";
        }
        public static class ControlDispositivos
        {
            public const string CONTINUAR_AGREGANDO = "controldedispositivoscontinuaragregar";
            public const string AYUDA = "controldedispositivosayuda";
            public const string NO_TENGO_DISPOSITIVO_SEGURO = "controldedispositivosnotengodispositivoseguro";
            /// <summary>
            /// This class is nested one level deeper, so its keys are reached as
            /// Imagenes.ControlDispositivos.AltaPrimerDispositivo.WELCOME. The three values share
            /// one prefix and differ only by suffix.
            /// </summary>
            public static class AltaPrimerDispositivo
            {
                public const string WELCOME = "controldedispositivosaltaprimerdispositivowelcome";
                public const string WELCOME_VERIFICA = "controldedispositivosaltaprimerdispositivowelcomeverifica";
                public const string WELCOME_HASTA = "controldedispositivosaltaprimerdispositivowelcomehasta";
            }
        }
        public static class Transferencias
        {
            /// <summary>
            /// Member names such as ACERCADE (CorreosCash, Transferencias, Notificaciones) and
            /// WELCOME repeat across classes. They stay distinct because each is qualified by its
            /// nested class, and their values differ too.
            /// </summary>
            public const string ACERCADE = "acercadetransferencias";
        }
        public static class Metas
        {
            public const string AHORRO_PERIODICO_META_WELCOME = "ahorroperiodicometawelcome";
            public const string AHORRO_PORCENTAJE_INGRESOS_META_WELCOME = "ahorroporcentajeingresosmetawelcome";
            public const string AHORRO_REDONDEO_META_WELCOME = "ahorroredondeometawelcome";
        }
        public static class CalculadoraMovimientos
        {
            public const string CALCULADORA = "calculadoramovimientoswelcome";
        }
        public static class MisFinanzas
        {
            public const string WELCOME = "pfmwelcome";
        }
        public static class Notificaciones
        {
            public const string ACERCADE = "acercanotificacionesmisfinanzas";
        }
    }
}
