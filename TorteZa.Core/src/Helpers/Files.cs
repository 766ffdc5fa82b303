/*
 * Gathers file names as public string constants, all ending in .txt, grouped by app area under
 * short heading comments. Most names are fixed. Those containing {0} are composite format
 * templates that give one name per key once formatted, for example with string.Format. The class
 * holds no state and no methods, so callers do any formatting, reading and writing themselves. The
 * value is the only link between code that writes a file and code that reads it back under the
 * same constant. Changing a value therefore points every user at a different file, and data kept
 * under the old name is no longer reached through the constant.
 */
namespace TorteZa.Core.Helpers
{
    /// <summary>
    /// The class is static and made only of const fields, so it is never instantiated and each name
    /// is read as Files.NAME.
    /// </summary>
    public static class Files
    {
        //FICHEROS
        public const string FILE_CONFIG = "configuracionapp.txt";
        /// <summary>
        /// Its value differs from FILE_CONFIG's, so it names a separate file from the configuration
        /// file.
        /// </summary>
        public const string FILE_CONFIG_ULTIMA_VERSION_TERMINOS = "config_ultima_version_terminos.txt";
        /// <summary>
        /// The cache name and the saved name below are different values, so the two are kept as two
        /// distinct files.
        /// </summary>
        public const string FILE_SPLASH_CACHE = "splash_cache.txt";
        public const string FILE_SPLASH_GUARDADA = "splash_guardada.txt";
        public const string FILE_GENERAL = "general.txt";
        public const string FILE_BUZON = "buzon.txt";
        public const string FILE_HOME_RESUMEN = "home_resumen.txt";
        public const string FILE_MIS_PRODUCTOS = "mis_productos.txt";
        public const string FILE_PRODUCTOS = "productos.txt";
        public const string FILE_USER = "user_recordado.txt";
        public const string FILE_MI_AGENDA = "mi_agenda.txt";
        public const string FILE_VERSIONOFICINA = "version_oficina.txt";
        public const string FILE_NEW_TUTORIALS = "new_tutorials.txt";
        public const string FILE_TUTORIALS_READ = "tutorials_read.txt";
        /// <summary>
        /// This is a template with one {0} slot. string.Format(FILE_PRODUCTO_DETALLES, 42) gives
        /// "detalles_42.txt", one file per argument. Used without formatting, it names the literal
        /// file "detalles_{0}.txt".
        /// </summary>
        public const string FILE_PRODUCTO_DETALLES = "detalles_{0}.txt";
        /// <summary>
        /// It follows the same pattern under the mis_productos_ prefix. An argument "ahorro" gives
        /// "mis_productos_ahorro.txt", which is a different file from FILE_MIS_PRODUCTOS.
        /// </summary>
        public const string FILE_PRODUCTOS_TIPO = "mis_productos_{0}.txt";
        public const string FILE_PRODUCTO_MOVIMIENTOS = "movimientos_{0}.txt";
        public const string FILE_CUENTAS_MODIFICABLES = "cuentasmodificables.txt";

        /// <summary>
        /// There is no underscore after movimientos here, so for the same key this stays apart from
        /// FILE_PRODUCTO_MOVIMIENTOS. Key 5 gives "movimientostarjeta_5.txt" versus
        /// "movimientos_5.txt".
        /// </summary>
        public const string FILE_TARJETA_MOVIMIENTOS = "movimientostarjeta_{0}.txt";
        public const string FILE_INFOUSER = "infousuario.txt";
        public const string FILE_MONEDAS_CUENTAS = "monedas_cuentas.txt";

        public const string FILE_RECURSOS_BLOG = "recursos_blog.txt";

        public const string FILE_PFM_PRODUCTOS = "pfm_productos.txt";

        public const string FILE_FONDOSPORTIPO = "fondosportipo.txt";
        public const string FILE_MISFONDOSSUSCRIPCION = "mis_fondossuscripcion.txt";
        public const string FILE_MISFONDOSREEMBOLSO = "mis_fondosreembolso.txt";
        public const string FILE_MISFONDOSTRASPASO = "mis_fondostraspaso.txt";

        public const string FILE_ULTIMA_LOCALIZACION = "ultima_localizacion.txt";

        public const string FILE_ONBOARDING_DTO_MAESTROS = "onboarding_dto_maestros.txt";
        public const string FILE_ONBOARDING = "onboarding.txt";

        public const string FILE_LOGOS_BANCOS = "pfm_logos_bancos.txt";
        /// <summary>
        /// The formatted argument becomes part of the file name, so it must contain only characters
        /// the file system accepts in names. Key "x" gives "cache_imagendsc_key_x.txt".
        /// </summary>
        public const string FILE_IMAGENESCONFIGURACION = "cache_imagendsc_key_{0}.txt";

        public const string FILE_IMPORTE_PLAZOS_PRESTAMOS = "prestamos_importe_plazos.txt";
        public const string FILE_PRESTAMOS_SCORING = "prestamos_scoring.txt";
        /// <summary>
        /// This is one file per formatted key, for example key 9 gives
        /// "prestamos_situacionprestamo_9.txt".
        /// </summary>
        public const string FILE_PRESTAMOS_SITUACIONPRESTAMO = "prestamos_situacionprestamo_{0}.txt";
        public const string FILE_PRESTAMOS_SCORING_MOVIMIENTOS = "prestamos_scoring_movimientos.txt";

        public const string FILE_ULTIMOS_ACCESOS = "ult_accesos_usuario.txt";
        public const string FILE_DATOS_DOMICILIO = "datos_domicilio.txt";
        public const string FILE_DATOS_CONTACTO_EXTENDIDOS = "datos_contacto_ext.txt";
        public const string FILE_DATOS_EMAILS_CONTACTO = "datos_emails_contacto.txt";
        public const string FILE_DATOS_USUARIO = "datos_alf_usuario.txt";

        //Notificaciones
        public const string FILE_NOTIFICACIONES_DISPOSITIVOHABILITADO = "notificaciones_habilitadas_dispositivo_v4.txt";
        public const string FILE_NOTIFICACIONES_COMPROBARMARKETING = "notificaciones_comprobar_gdpr.txt";
        public const string FILE_NOTIFICACIONES_MARKETING_CACHE = "notificaciones_mkt_cache.txt";

        //Beltelin Ayudas
        public const string FILE_BELTELIN_BIENVENIDA = "beltelin_bienvenida_tutorial_leido.txt";
        public const string FILE_BELTELIN_AYUDAS = "beltelin_tutoriales_seccion_leidos.txt";

        /// <summary>
        /// LISTADOV2 and LISTADO hold different values, so each names its own file. Data written
        /// under one name is not found under the other.
        /// </summary>
        public const string FILE_GESTORES_LISTADOV2 = "mi_gestor_listado_gestoresv2.txt";
        public const string FILE_GESTORES_LISTADO = "mi_gestor_listado_gestores.txt";
        public const string FILE_GESTORES_MENSAJES_PENDIENTES = "mi_gestor_mensajes_pendientes.txt";
        public const string FILE_GESTORES_PROXIMA_CITA = "mi_gestor_proxima_cita.txt";

        public const string FILE_NOTIFICACIONES_INAPP = "notificaciones_inapp.txt";

        //CONTRATACION PRODUCTOS
        public const string FILE_CONTRATACION_PRODUCTOS = "contraction_productos_disponibles_v2.txt";
        public const string FILE_PRODUCTOS_PARA_TI = "contraction_productos_para_ti.txt";

        //NO BANCARIOS
        public const string FILE_PLASTICO_TARJETA_OLD_FORMAT = "tarjeta_plastico_{0}.txt";
        /// <summary>
        /// It differs from FILE_PLASTICO_TARJETA_OLD_FORMAT only by the v2 in the prefix. For key 3
        /// they give "tarjeta_plasticov2_3.txt" and "tarjeta_plastico_3.txt", two separate files.
        /// </summary>
        public const string FILE_PLASTICO_TARJETA_FORMAT = "tarjeta_plasticov2_{0}.txt";

        //SEGUROS
        public const string FILE_SEGURO_SALUD_TELEFONOS = "seguros_salud_telefonos.txt";

        //GDPR
        public const string FILE_GDPR_FINALIDADES = "finalidades_gdpr.txt";

        //CONTRATACION CORREOSCASH
        public const string FILE_PARAMETROS_CORREOSCASH_INGRESO = "correoscash_parametros_ingreso.txt";
        public const string FILE_PARAMETROS_CORREOSCASH_ENVIO = "correoscash_parametros_envio.txt";

        //PLANES DE PENSIONES
        public const string FILE_PLANES_PENSIONES_EXTERNOS = "planes_pensiones_externos.txt";
        public const string FILE_PLANES_PENSIONES_PPA = "planes_pensiones_ppa.txt";

        //TRANSFERENCIAS
        public const string FILE_TRANSFERENCIA_PAISES = "transferencia_paises.txt";
        public const string FILE_TRANSFERENCIA_PERIODICA_CONCEPTOS = "transferencia_periodicas_conceptos.txt";

        //TARJETAS
        public const string FILE_TARJETA_INFO_GENERAL = "tarjeta_info_general_{0}.txt";

        //CUENTAS
        public const string FILE_CUENTAS = "cuentas.txt";

        //TARJETAS
        public const string FILE_TARJETAS = "tarjetas.txt";
        /// <summary>
        /// This is a template formatted per key, for example key 1 gives
        /// "tarjeta_econampliados_1.txt".
        /// </summary>
        public const string FILE_TARJETAS_DATOSECONOMICOSAMPLIADOS = "tarjeta_econampliados_{0}.txt";

        //MIS PRODUCTOS
        public const string FILE_POSICIONGLOBAL_AHORRO = "mis_productos_posicionglobal_ahorro.txt";
        /// <summary>
        /// These fixed names start with the same "mis_productos_" prefix as FILE_PRODUCTOS_TIPO.
        /// Passing "posicionglobal_financiacion" to that template produces this same name.
        /// </summary>
        public const string FILE_POSICIONGLOBAL_FINANCIACION = "mis_productos_posicionglobal_financiacion.txt";
        public const string FILE_POSICIONGLOBAL_INVERSION = "mis_productos_posicionglobal_inversion.txt";
        public const string FILE_POSICIONGLOBAL_SEGUROS = "mis_productos_posicionglobal_seguros.txt";
        public const string FILE_MIS_PRODUCTOS_SIMPLIFICADOS = "mis_productos_simplificados.txt";

        //SEGUROS
        //SEGURO DE VIDA
        public const string FILE_SEGUROVIDAPERSONALDIGITAL_DATOSMAESTROS = "segurovidapersonaldigital_datosmaestros.txt";

        //SEGURO HOGAR
        public const string FILE_DATOS_MAESTROS_HOGAR = "segurohogar_datosmaestros.txt";

        // SEGURO DECESOS
        public const string FILE_DATOS_MAESTROS_DECESOS = "segurodecesos_datosmaestros.txt";

        //SEGURO AUTO
        public const string FILE_DATOS_MAESTROS_AUTO = "seguroauto_datosmaestros.txt";
        public const string FILE_PAISES_AUTO = "seguroauto_paises.txt";
        public const string FILE_CARNETS_AUTO = "seguroauto_carnets.txt";
        public const string FILE_MARCAS_AUTO = "seguroauto_marcas.txt";

        //CONTACTOS MOVIL
        public const string FILE_CONTACTOS_AGENDA_MOVIL = "contactos_agenda_movil.txt";
        public const string FILE_OPERADORAS_TELEFONICAS_RECARGA_MOVIL = "operadoras_telefonicas_recarga_movil.txt";

        //CATALOGO
        public const string FILE_REGLAS_CATALOGO_OPERATIVAS = "reglas_catalogo_operativas.txt";
        /// <summary>
        /// The _defecto suffix makes this value distinct from FILE_REGLAS_CATALOGO_OPERATIVAS, so
        /// the default rules have their own file.
        /// </summary>
        public const string FILE_REGLAS_CATALOGO_OPERATIVAS_DEFAULT = "reglas_catalogo_operativas_defecto.txt";
        public const string FILE_OPERATIVAS_DESTACADAS = "operativas_destacadas.txt";
        public const string FILE_ROL_FAMILIA = "rol_familias.txt";
        public const string FILE_CONTRATO_IBD = "user_tiene_contrato_ibd.txt";
        public const string FILE_CUENTAS_FILTRO_LISTA_CONCEPTOS = "cuentas_filtro_lista_conceptos.txt";

        //URLS EXTERNAS
        public const string FILE_URLS_TALVOTIX = "cache_urls_talvotix_key_{0}.txt";

        //VIDEOS ASIDEFACIL
        public const string FILE_VIDEOS_ASIDEFACIL = "videos_asidefacil.txt";

        //MOVIMIENTOS USUARIO
        public const string FILE_ULTIMOS_MOVIMIENTOS = "ultimos_movimientos_usuario.txt";

        //CONTACTOS
        public const string FILE_CONTACTOS_FRECUENTES = "contactos_frecuentes.txt";
        public const string FILE_CONTACTOS_TELEFONO = "contactos_telefono.txt";
        public const string FILE_CONTACTOS_ONGS = "contactos_listado_ongs.txt";

        //TERMINOS
        public const string FILE_TERMINOS_PARTICULARES = "terminos_particulares.txt";
        public const string FILE_TERMINOS_GDPR = "terminos_gdpr.txt";

        //ADOBE ANALYTICS
        public const string FILE_ID_VISITANTE_ASOCIADO = "id_visitante_asociado.txt";
    }
}
