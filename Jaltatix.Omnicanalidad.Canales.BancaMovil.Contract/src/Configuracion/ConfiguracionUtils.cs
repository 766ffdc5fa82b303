/*
 * Builds, entirely in code, a fallback ConfiguracionResponse for the mobile banking app:
 * ConfiguracionResponse.GetConfiguracionPorDefecto forwards here, and GetConfiguracionPorDefecto
 * calls the two private builders to fill PantallasEnlaces and Funcionalidades and sets
 * RequiereActualizarApp to NoNecesario. Each call constructs new lists and objects, so a caller
 * may alter the result without affecting later calls. FiltrosMapa, DatosMaestros and
 * CampaniasGiveMeFive are not assigned and stay null, so code that reads a default configuration
 * must check them before enumerating. The class is internal and abstract with only static members,
 * so it cannot be instantiated directly and is exposed through the public ConfiguracionResponse
 * method.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion
{
    /// <summary>
    /// Utilidades para <see cref="ConfiguracionResponse"/>.
    /// </summary>
    internal abstract class ConfiguracionUtils
    {
        /// <summary>
        /// Configuración por defecto.
        /// </summary>
        /// <returns>Instancia de <see cref="ConfiguracionResponse"/>.</returns>
        public static ConfiguracionResponse GetConfiguracionPorDefecto()
            => new ConfiguracionResponse
            {
                RequiereActualizarApp = RequiereActualizarEnum.NoNecesario,
                PantallasEnlaces = GetPantallasEnlacesPorDefecto(),
                Funcionalidades = GetFuncionalidadesPorDefecto(),
            };

        /// <summary>
        /// Returns two screens, AccesosDirectos then Contactos, each a list of AgrupacionEnlaces
        /// that in turn holds Enlace items. Orden starts at 0 and rises by one in list order at
        /// both levels, groups within a screen and links within a group, so the lists are already
        /// sorted by Orden and the count restarts at 0 in every list. Inserting or removing an
        /// entry means renumbering its later siblings to keep that gap-free sequence. Sizes:
        /// AccesosDirectos has 4 groups with 2, 3, 8 and 6 links, 19 in all; Contactos has 3 groups
        /// with 3, 1 and 4 links, 8 in all.
        /// </summary>
        private static IEnumerable<PantallaAgrupacionEnlaces> GetPantallasEnlacesPorDefecto()
            => new List<PantallaAgrupacionEnlaces>
            {
                new PantallaAgrupacionEnlaces
                {
                    // The shortcuts screen holds four groups, " ", "Destacados", "Accesos de
                    // interés" and "Otros", at Orden 0 to 3. Across this method the action type
                    // decides what Valor holds: Aplicacion actions carry a short text with a colon
                    // and no web scheme, WebExterna and WebEmbebida carry web addresses, and
                    // Llamada carries a phone number. WebExterna appears exactly once, on the
                    // second link of this first group, and Llamada only on the Contactos screen,
                    // so every other web link here is WebEmbebida.
                    Pantalla = TipoPantallaAgrupacionEnlaces.AccesosDirectos,
                    AgrupacionesEnlaces = new List<AgrupacionEnlaces>
                    {
                        new AgrupacionEnlaces
                        {
                            // This group's Titulo is a single space, not null or empty, and the
                            // code uses the same single space for every Descripcion that has no
                            // text. As a result every Titulo and Descripcion built in this method
                            // is a non-empty string, so a consumer can read them without null
                            // checks, though a check for blank-after-trimming would still match
                            // these entries. Its two links are the help entry and ticket sales.
                            Orden = 0,
                            Titulo = " ",
                            Enlaces = new List<Enlace>
                            {
                                new Enlace
                                {
                                    // This "Ayuda y contacto" link, an Aplicacion action with
                                    // Texto "Teléfonos", is built twice with identical values:
                                    // here and as the first link of "Destacados". The two are
                                    // separate object instances written out separately, so editing
                                    // one copy, for example its icon or Valor, leaves the other
                                    // unchanged and the two groups would then disagree. Its Icono
                                    // "icon_contacto" lacks the "_inverse" suffix that most icons
                                    // in this method carry.
                                    Orden = 0,
                                    Titulo = "Ayuda y contacto",
                                    Descripcion = " ",
                                    Icono = "icon_contacto",
                                    Accion = new AccionEnlace
                                        {
                                            Tipo = TipoAccionEnum.Aplicacion,
                                            Texto = "Teléfonos",
                                            Valor = "Torteza:telefonos",
                                        },
                                },
                                new Enlace
                                {
                                    Orden = 1,
                                    Titulo = "Venta de entradas",
                                    Descripcion = "Selecciona, compra y disfruta de tu espectáculo.",
                                    Icono = "icon_entradas_inverse",
                                    Accion = new AccionEnlace
                                    {
                                        Tipo = TipoAccionEnum.WebExterna,
                                        Texto = "Entradas",
                                        Valor = "https://entradas.talvotix.example",
                                    },
                                },
                            },
                        },

                        new AgrupacionEnlaces
                        {
                            Orden = 1,
                            Titulo = "Destacados",
                            Enlaces = new List<Enlace>
                            {
                                new Enlace
                                {
                                    // Destacados holds three links at Orden 0 to 2: the repeated
                                    // help entry, an Aplicacion link for offices and cash
                                    // machines, and a WebEmbebida link. The two Aplicacion Valor
                                    // strings in this method share the text before the colon and
                                    // differ only after it, so a new Aplicacion link written the
                                    // same way keeps that shared part. Unlike the help entry, the
                                    // offices link uses an "_inverse" icon.
                                    Orden = 0,
                                    Titulo = "Ayuda y contacto",
                                    Descripcion = " ",
                                    Icono = "icon_contacto",
                                    Accion = new AccionEnlace
                                    {
                                        Tipo = TipoAccionEnum.Aplicacion,
                                        Texto = "Teléfonos",
                                        Valor = "Torteza:telefonos",
                                    },
                                },
                                new Enlace
                                {
                                    Orden = 1,
                                    Titulo = "Oficinas y cajeros",
                                    Descripcion = " ",
                                    Icono = "icon_marker_inverse",
                                    Accion = new AccionEnlace
                                        {
                                            Tipo = TipoAccionEnum.Aplicacion,
                                            Texto = "Oficinas y cajeros",
                                            Valor = "Torteza:oficinas",
                                        },
                                },
                                new Enlace
                                {
                                    Orden = 2,
                                    Titulo = "Talvotix pay",
                                    Descripcion = " ",
                                    Icono = "icon_talvotixpay_inverse",
                                    Accion = new AccionEnlace
                                        {
                                            Tipo = TipoAccionEnum.WebEmbebida,
                                            Texto = "Talvotixpay",
                                            Valor = "http://www.talvotix.example/particulares/app-talvotix-pay/",
                                        },
                                },
                            },
                        },

                        new AgrupacionEnlaces
                        {
                            Orden = 2,
                            Titulo = "Accesos de interés",
                            Enlaces = new List<Enlace>
                            {
                                new Enlace
                                {
                                    // Accesos de interés holds eight links at Orden 0 to 7, all
                                    // with WebEmbebida actions. This first one repeats the
                                    // Descripcion, Icono and Texto of the ticket-sales link in the
                                    // first group, but differs in Titulo ("Entradas" against
                                    // "Venta de entradas"), in action type (WebEmbebida against
                                    // WebExterna) and in the scheme of its Valor (http against
                                    // https). Because the two are independent literals, a change
                                    // to the ticket address has to be made in both places to keep
                                    // them in step.
                                    Orden = 0,
                                    Titulo = "Entradas",
                                    Descripcion = "Selecciona, compra y disfruta de tu espectáculo.",
                                    Icono = "icon_entradas_inverse",
                                    Accion = new AccionEnlace
                                        {
                                            Tipo = TipoAccionEnum.WebEmbebida,
                                            Texto = "Entradas",
                                            Valor = "http://entradas.talvotix.example",
                                        },
                                },
                                new Enlace
                                {
                                    Orden = 1,
                                    Titulo = "Inmuebles",
                                    Descripcion =
                                        "Tenemos la llave para comprar la casa que estaba buscando. Aproveche el gran momento del mercado inmobiliario.",
                                    Icono = "icon_inmuebles_inverse",
                                    Accion = new AccionEnlace
                                        {
                                            Tipo = TipoAccionEnum.WebEmbebida,
                                            Texto = "Inmuebles",
                                            Valor = "https://portalinmobiliario.talvotix.example/home/",
                                        },
                                },
                                new Enlace
                                {
                                    Orden = 2,
                                    Titulo = "Promociones",
                                    Descripcion = " ",
                                    Icono = "icon_promociones_inverse",
                                    Accion = new AccionEnlace
                                        {
                                            Tipo = TipoAccionEnum.WebEmbebida,
                                            Texto = "Promociones",
                                            Valor = "https://www.talvotix.example/promociones/",
                                        },
                                },
                                new Enlace
                                {
                                    Orden = 3,
                                    Titulo = "Productos Talvotix",
                                    Descripcion = "Consulta nuestro catálogo de productos",
                                    Icono = "icon_talvotix_inverse",
                                    Accion = new AccionEnlace
                                    {
                                        Tipo = TipoAccionEnum.WebEmbebida,
                                        Texto = "Productos Talvotix",
                                        Valor = "https://www.talvotix.example",
                                    },
                                },
                                new Enlace
                                {
                                    Orden = 4,
                                    Titulo = "Pagos de recibos, tributos y tasas",
                                    Descripcion = "Pague cómodamente por Internet",
                                    Icono = "icon_tributos_inverse",
                                    Accion = new AccionEnlace
                                        {
                                            Tipo = TipoAccionEnum.WebEmbebida,
                                            Texto = "Pagos de recibos, tributos y tasas",
                                            Valor = "http://www.talvotix.example/tributos",
                                        },
                                },
                                new Enlace
                                {
                                    Orden = 5,
                                    Titulo = "Motor",
                                    Descripcion = " ",
                                    Icono = "icon_motor_inverse",
                                    Accion = new AccionEnlace
                                        {
                                            Tipo = TipoAccionEnum.WebEmbebida,
                                            Texto = "Motor",
                                            Valor = "https://www.talvotixrenting.example",
                                        },
                                },
                                new Enlace
                                {
                                    Orden = 6,
                                    Titulo = "Iberfan",
                                    Descripcion = " ",
                                    Icono = "icon_iberfan_inverse",
                                    Accion = new AccionEnlace
                                        {
                                            Tipo = TipoAccionEnum.WebEmbebida,
                                            Texto = "Iberfan",
                                            Valor = "https://iberfan.talvotix.example",
                                        },
                                },
                                new Enlace
                                {
                                    Orden = 7,
                                    Titulo = "Obra Social Fundación Talvotix",
                                    Descripcion = " ",
                                    Icono = "icon_obrasocial",
                                    Accion = new AccionEnlace
                                    {
                                        Tipo = TipoAccionEnum.WebEmbebida,
                                        Texto = "Obra social",
                                        Valor = "https://www.fundaciontalvotix.example/",
                                    },
                                },
                            },
                        },

                        new AgrupacionEnlaces
                        {
                            Orden = 3,
                            Titulo = "Otros",
                            Enlaces = new List<Enlace>
                            {
                                new Enlace
                                {
                                    // Otros holds six WebEmbebida links at Orden 0 to 5: a legal
                                    // notice and corporate information first, then from Orden 2
                                    // four social network links. The corporate-information Valor
                                    // is the same address as the catalogue link at Orden 3 of
                                    // Accesos de interés, so those two links differ only in
                                    // Titulo, Descripcion, Icono and Texto.
                                    Orden = 0,
                                    Titulo = "Aviso legal",
                                    Descripcion = " ",
                                    Icono = "icon_avisolegal_inverse",
                                    Accion = new AccionEnlace
                                        {
                                            Tipo = TipoAccionEnum.WebEmbebida,
                                            Texto = "Aviso legal",
                                            Valor = "https://www.talvotix.example/particulares/condiciones-de-uso",
                                        },
                                },
                                new Enlace
                                {
                                    Orden = 1,
                                    Titulo = "Información corporativa",
                                    Descripcion = " ",
                                    Icono = "icon_info_inverse",
                                    Accion = new AccionEnlace
                                    {
                                        Tipo = TipoAccionEnum.WebEmbebida,
                                        Texto = "Información corporativa",
                                        Valor = "https://www.talvotix.example",
                                    },
                                },
                                new Enlace
                                {
                                    Orden = 2,
                                    Titulo = "Twitter",
                                    Descripcion = "Canal oficial de talvotix (@talvotix)",
                                    Icono = "icon_twitter_inverse",
                                    Accion = new AccionEnlace
                                    {
                                        Tipo = TipoAccionEnum.WebEmbebida,
                                        Texto = "Twitter",
                                        Valor = "https://twitter.com/talvotix",
                                    },
                                },
                                new Enlace
                                {
                                    Orden = 3,
                                    Titulo = "Linkedin",
                                    Descripcion = "Mantente al día de lo que pasa",
                                    Icono = "icon_linkedin_inverse",
                                    Accion = new AccionEnlace
                                    {
                                        Tipo = TipoAccionEnum.WebEmbebida,
                                        Texto = "Linkedin",
                                        Valor = "https://www.linkedin.com/company/talvotix",
                                    },
                                },
                                new Enlace
                                {
                                    Orden = 4,
                                    Titulo = "Facebook",
                                    Descripcion = "Canal oficial de talvotix",
                                    Icono = "icon_facebook_inverse",
                                    Accion = new AccionEnlace
                                    {
                                        Tipo = TipoAccionEnum.WebEmbebida,
                                        Texto = "Facebook",
                                        Valor = "https://es-es.facebook.com/Talvotix/",
                                    },
                                },
                                new Enlace
                                {
                                    Orden = 5,
                                    Titulo = "Instagram",
                                    Descripcion = "Canal oficial de talvotix",
                                    Icono = "icon_instagram_inverse",
                                    Accion = new AccionEnlace
                                    {
                                        Tipo = TipoAccionEnum.WebEmbebida,
                                        Texto = "Instagram",
                                        Valor = "https://www.instagram.com/talvotix/",
                                    },
                                },
                            },
                        },
                    },
                },
                new PantallaAgrupacionEnlaces
                {
                    Pantalla = TipoPantallaAgrupacionEnlaces.Contactos,
                    AgrupacionesEnlaces = new List<AgrupacionEnlaces>
                    {
                        new AgrupacionEnlaces
                        {
                            // Contactos is the second screen, with groups "Teléfonos", "Web" and
                            // "Redes sociales" at Orden 0 to 2; its Orden values restart at 0
                            // instead of continuing from the shortcuts screen, since Orden ranks
                            // siblings within one list. In the "Teléfonos" group the first link's
                            // Titulo repeats the group title, while the other two links use the
                            // same text for Titulo and Texto.
                            Orden = 0,
                            Titulo = "Teléfonos",
                            Enlaces = new List<Enlace>
                            {
                                new Enlace
                                {
                                    // The three phone links in this group are the only Llamada
                                    // actions in the method, and all three share the icon
                                    // "icon_telephone_inverse". In each, Valor holds the number
                                    // and Descripcion holds the same number preceded by a single
                                    // space, so changing a number means editing both fields. This
                                    // first link's Texto carries the service label that its
                                    // Titulo, copied from the group, does not.
                                    Orden = 0,
                                    Titulo = "Teléfonos",
                                    Descripcion = " +34 555 000 100",
                                    Icono = "icon_telephone_inverse",
                                    Accion = new AccionEnlace
                                        {
                                            Tipo = TipoAccionEnum.Llamada,
                                            Texto = "Atención a particulares",
                                            Valor = "+34 555 000 100",
                                        },
                                },
                                new Enlace
                                {
                                    Orden = 1,
                                    Titulo = "Atención a empresas",
                                    Descripcion = " +34 555 000 101",
                                    Icono = "icon_telephone_inverse",
                                    Accion = new AccionEnlace
                                        {
                                            Tipo = TipoAccionEnum.Llamada,
                                            Texto = "Atención a empresas",
                                            Valor = "+34 555 000 101",
                                        },
                                },
                                new Enlace
                                {
                                    Orden = 2,
                                    Titulo = "Incidencia con tarjeta o cajero",
                                    Descripcion = " +34 555 000 102",
                                    Icono = "icon_telephone_inverse",
                                    Accion = new AccionEnlace
                                        {
                                            Tipo = TipoAccionEnum.Llamada,
                                            Texto = "Incidencia con tarjeta o cajero",
                                            Valor = "+34 555 000 102",
                                        },
                                },
                            },
                        },

                        new AgrupacionEnlaces
                        {
                            Orden = 1,
                            Titulo = "Web",
                            Enlaces = new List<Enlace>
                            {
                                new Enlace
                                {
                                    // Web is the only group in the method with a single link, a
                                    // WebEmbebida action titled for queries and suggestions, whose
                                    // Titulo and Texto are the same string. Since Orden restarts
                                    // inside every group, this link is 0 even though it follows
                                    // three links in the previous group; a second link added here
                                    // would take Orden 1.
                                    Orden = 0,
                                    Titulo = "Consulta o sugerencia",
                                    Descripcion = "Queremos saber tu opinión",
                                    Icono = "icon_email_inverse",
                                    Accion = new AccionEnlace
                                        {
                                            Tipo = TipoAccionEnum.WebEmbebida,
                                            Texto = "Consulta o sugerencia",
                                            Valor = "https://www.talvotix.example/forms/informacion",
                                        },
                                },
                            },
                        },

                        new AgrupacionEnlaces
                        {
                            Orden = 2,
                            Titulo = "Redes sociales",
                            Enlaces = new List<Enlace>
                            {
                                new Enlace
                                {
                                    // Redes sociales repeats the four social network links of the
                                    // Otros group on the shortcuts screen: same titles,
                                    // descriptions, icons, action type, Texto and Valor, in the
                                    // same order. Only Orden differs, 0 to 3 here against 2 to 5
                                    // there, because each list counts from its own start. The
                                    // copies are separate literals, so an updated address or icon
                                    // must be changed in both groups or the two screens will point
                                    // to different places.
                                    Orden = 0,
                                    Titulo = "Twitter",
                                    Descripcion = "Canal oficial de talvotix (@talvotix)",
                                    Icono = "icon_twitter_inverse",
                                    Accion = new AccionEnlace
                                        {
                                            Tipo = TipoAccionEnum.WebEmbebida,
                                            Texto = "Twitter",
                                            Valor = "https://twitter.com/talvotix",
                                        },
                                },
                                new Enlace
                                {
                                    Orden = 1,
                                    Titulo = "Linkedin",
                                    Descripcion = "Mantente al día de lo que pasa",
                                    Icono = "icon_linkedin_inverse",
                                    Accion = new AccionEnlace
                                        {
                                            Tipo = TipoAccionEnum.WebEmbebida,
                                            Texto = "Linkedin",
                                            Valor = "https://www.linkedin.com/company/talvotix",
                                        },
                                },
                                new Enlace
                                {
                                    Orden = 2,
                                    Titulo = "Facebook",
                                    Descripcion = "Canal oficial de talvotix",
                                    Icono = "icon_facebook_inverse",
                                    Accion = new AccionEnlace
                                        {
                                            Tipo = TipoAccionEnum.WebEmbebida,
                                            Texto = "Facebook",
                                            Valor = "https://es-es.facebook.com/Talvotix/",
                                        },
                                },
                                new Enlace
                                {
                                    Orden = 3,
                                    Titulo = "Instagram",
                                    Descripcion = "Canal oficial de talvotix",
                                    Icono = "icon_instagram_inverse",
                                    Accion = new AccionEnlace
                                        {
                                            Tipo = TipoAccionEnum.WebEmbebida,
                                            Texto = "Instagram",
                                            Valor = "https://www.instagram.com/talvotix/",
                                        },
                                },
                            },
                        },
                    },
                },
            };

        /// <summary>
        /// Returns three Funcionalidad entries, one per listed FuncionalidadEnum value with no
        /// value repeated: PromocionesOnboarding disabled, HabilitarActiveDefenseWelremex and
        /// NotificacionesEnPruebas enabled. Any FuncionalidadEnum value not listed gets no entry at
        /// all, so a consumer that searches by TipoFuncionalidad finds nothing for it rather than
        /// an entry with Habilitada false, and must decide for itself how to treat a missing flag.
        /// Because no type repeats, such a search finds at most one entry.
        /// </summary>
        private static IEnumerable<Funcionalidad> GetFuncionalidadesPorDefecto()
            => new List<Funcionalidad>
            {
                new Funcionalidad
                {
                    // Listing PromocionesOnboarding with Habilitada false is not the same as
                    // leaving it out: the entry still appears in the default configuration with
                    // its flag explicitly off, so a lookup returns an entry rather than nothing.
                    // Funcionalidad has no Orden field, so entries are told apart only by
                    // TipoFuncionalidad.
                    TipoFuncionalidad = FuncionalidadEnum.PromocionesOnboarding,
                    Habilitada = false
                },
                new Funcionalidad
                {
                    TipoFuncionalidad = FuncionalidadEnum.HabilitarActiveDefenseWelremex,
                    Habilitada = true
                },
                new Funcionalidad
                {
                    TipoFuncionalidad = FuncionalidadEnum.NotificacionesEnPruebas,
                    Habilitada = true
                },
            };
    }
}
