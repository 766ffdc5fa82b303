/*
 * Builds a fixed in-memory data set for a demo implementation of the PFM service contract, all
 * inside the constructor. It holds a category catalogue, lists of PFM products grouped by kind,
 * and position records for one account and one card. Nothing is fetched; every value is a literal
 * except the time-based ones. A single UTC timestamp, read right after the catalogue is built,
 * feeds both the random generator's seed and the creation and update dates of the positions. All
 * state is kept in fields, and the position list is filled with ??=, so it alone is left untouched
 * when it already holds a value.
 */
namespace TorteZa.Core.Services.Jaltatix;

using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Security.Cryptography;
using HtmlAgilityPack;
using global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm;
using TorteZa.Core.Models;
using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json;
using Refit;

public partial class PfmServiceDemo : BaseServiceDemo, IPfmService
{
    /// <summary>
    /// Takes no input and does no I/O. It assigns the category catalogue first, then reads the
    /// clock once and fills the random generator and the product fields. Using one clock reading
    /// for both the seed and the position dates ties them to the same instant.
    /// </summary>
    public PfmServiceDemo()
    {
        // The catalogue is one flat list that holds two shapes at once. Each root entry
        // (IdCategoriaPadre null) carries its children nested in Subcategorias, and right after it
        // each of those children is repeated as its own top-level entry. A search over the
        // top-level list by Id therefore finds roots and leaves alike, while walking a root's
        // Subcategorias gives the tree. The nested child and its top-level twin are separate
        // objects built by separate initializers, so a change to a name, order, parent or type
        // must be made in both places to keep them equal.
        _categoria = new List<PfmCategoria>
        {
            new PfmCategoria
            {
                // Orden is one running sequence across the whole catalogue, not a per-level index.
                // This root is 2 and its eight children take 3 to 10. The next root, 801, jumps to
                // 12, and each later root likewise leaves one number unused before it. As written,
                // the top-level list is already in ascending Orden, so sorting by Orden gives each
                // root followed directly by its children: 1 (2), 2 (3), 123 (4) … 268 (10), 801
                // (12), 802 (13). A new child needs a free number between its parent and the next
                // root, which may mean renumbering everything after it.
                Id = 1,
                Nombre = "Ingresos Personales",
                Orden = 2,
                IdCategoriaPadre = null, TipoCategoria = "Income", Subcategorias =
                    new List<PfmCategoria>
                    {
                        new PfmCategoria
                        {
                            // Nested children do not set Subcategorias, while their top-level
                            // copies further down set it to null explicitly. The two copies
                            // therefore agree on it only if PfmCategoria's default for that
                            // property is null. IdCategoriaPadre holds the parent's Id (1 here)
                            // and is the only link from a child back to its root; nothing in the
                            // data points from the top-level copy to the nested one.
                            Id = 2, Nombre = "Nómina", Orden = 3, IdCategoriaPadre = 1, TipoCategoria = "Income"
                        },
                        new PfmCategoria
                        {
                            Id = 123, Nombre = "Pensión", Orden = 4, IdCategoriaPadre = 1, TipoCategoria = "Income"
                        },
                        new PfmCategoria
                        {
                            Id = 122, Nombre = "Prestación por Desempleo", Orden = 5, IdCategoriaPadre = 1,
                            TipoCategoria = "Income"
                        },
                        new PfmCategoria
                        {
                            Id = 863, Nombre = "Ingresos por Alquileres", Orden = 6, IdCategoriaPadre = 1,
                            TipoCategoria = "Income"
                        },
                        new PfmCategoria
                        {
                            Id = 4, Nombre = "Ingresos Financieros", Orden = 7, IdCategoriaPadre = 1,
                            TipoCategoria = "Income"
                        },
                        new PfmCategoria
                        {
                            Id = 5, Nombre = "Devolución de Impuestos", Orden = 8, IdCategoriaPadre = 1,
                            TipoCategoria = "Income"
                        },
                        new PfmCategoria
                        {
                            Id = 6, Nombre = "Becas, Subvenciones, Ayudas", Orden = 9, IdCategoriaPadre = 1,
                            TipoCategoria = "Income"
                        },
                        new PfmCategoria
                        {
                            Id = 268, Nombre = "Ingresos sin Clasificar", Orden = 10, IdCategoriaPadre = 1,
                            TipoCategoria = "Income"
                        }
                    }
            },
            new PfmCategoria
            {
                Id = 2, Nombre = "Nómina", Orden = 3, IdCategoriaPadre = 1, TipoCategoria = "Income",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 123, Nombre = "Pensión", Orden = 4, IdCategoriaPadre = 1, TipoCategoria = "Income",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 122, Nombre = "Prestación por Desempleo", Orden = 5, IdCategoriaPadre = 1,
                TipoCategoria = "Income", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 863, Nombre = "Ingresos por Alquileres", Orden = 6, IdCategoriaPadre = 1,
                TipoCategoria = "Income", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 4, Nombre = "Ingresos Financieros", Orden = 7, IdCategoriaPadre = 1, TipoCategoria = "Income",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 5, Nombre = "Devolución de Impuestos", Orden = 8, IdCategoriaPadre = 1,
                TipoCategoria = "Income", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 6, Nombre = "Becas, Subvenciones, Ayudas", Orden = 9, IdCategoriaPadre = 1,
                TipoCategoria = "Income", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 268, Nombre = "Ingresos sin Clasificar", Orden = 10, IdCategoriaPadre = 1,
                TipoCategoria = "Income", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 801, Nombre = "Ingresos por Actividad Profesional", Orden = 12, IdCategoriaPadre = null,
                TipoCategoria = "Income", Subcategorias =
                    new List<PfmCategoria>
                    {
                        new PfmCategoria
                        {
                            // Child 802 has exactly the same Nombre as its parent 801, so a view
                            // that shows only names cannot tell the root from this child; Id and
                            // IdCategoriaPadre are what separate them. TipoCategoria "Income" is
                            // written out on every child to match the root. Nothing here derives
                            // it from the parent, so a child added to any group must set the same
                            // type itself.
                            Id = 802, Nombre = "Ingresos por Actividad Profesional", Orden = 13,
                            IdCategoriaPadre = 801, TipoCategoria = "Income"
                        },
                        new PfmCategoria
                        {
                            Id = 803, Nombre = "Subvenciones a la Actividad Profesional", Orden = 14,
                            IdCategoriaPadre = 801,
                            TipoCategoria = "Income"
                        }
                    }
            },
            new PfmCategoria
            {
                Id = 802, Nombre = "Ingresos por Actividad Profesional", Orden = 13, IdCategoriaPadre = 801,
                TipoCategoria = "Income", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 803, Nombre = "Subvenciones a la Actividad Profesional", Orden = 14, IdCategoriaPadre = 801,
                TipoCategoria = "Income", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 13, Nombre = "Hogar", Orden = 16, IdCategoriaPadre = null, TipoCategoria = "Expenses",
                Subcategorias =
                    new List<PfmCategoria>
                    {
                        new PfmCategoria
                        {
                            // Hogar is the largest group, with 17 children holding Orden 17 to 33
                            // in list order. Their Ids are not in order (16, 327, 18, 813, 17, 28
                            // …), so any ordering has to use Orden, never Id. Every child names 13
                            // as parent and "Expenses" as type, matching the root.
                            Id = 16, Nombre = "Energía", Orden = 17, IdCategoriaPadre = 13, TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 327, Nombre = "Agua, Saneamiento", Orden = 18, IdCategoriaPadre = 13,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 18, Nombre = "Teléfono, TV, Internet", Orden = 19, IdCategoriaPadre = 13,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 813, Nombre = "Comunidad de Propietarios", Orden = 20, IdCategoriaPadre = 13,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 17, Nombre = "Seguro Hogar", Orden = 21, IdCategoriaPadre = 13,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 28, Nombre = "Impuestos sobre Bienes Inmuebles", Orden = 22, IdCategoriaPadre = 13,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 27, Nombre = "Pagos Vivienda, Hipoteca", Orden = 23, IdCategoriaPadre = 13,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 21, Nombre = "Alquiler", Orden = 24, IdCategoriaPadre = 13, TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 804, Nombre = "Residencia , Colegios Mayores", Orden = 25, IdCategoriaPadre = 13,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 29, Nombre = "Reparaciones, Reformas Hogar", Orden = 26, IdCategoriaPadre = 13,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 23, Nombre = "Menaje, Mobiliario, Electrodomésticos", Orden = 27, IdCategoriaPadre = 13,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 20, Nombre = "Limpieza", Orden = 28, IdCategoriaPadre = 13,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 805, Nombre = "Servicio Doméstico, Cuidadores", Orden = 29, IdCategoriaPadre = 13,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 26, Nombre = "Seguridad", Orden = 30, IdCategoriaPadre = 13,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 810, Nombre = "Bricolaje, Jardinería", Orden = 31, IdCategoriaPadre = 13,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 105, Nombre = "Mascotas", Orden = 32, IdCategoriaPadre = 13, TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 811, Nombre = "Otras Residencias", Orden = 33, IdCategoriaPadre = 13,
                            TipoCategoria = "Expenses"
                        }
                    }
            },
            new PfmCategoria
            {
                Id = 16, Nombre = "Energía", Orden = 17, IdCategoriaPadre = 13, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 327, Nombre = "Agua, Saneamiento", Orden = 18, IdCategoriaPadre = 13, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 18, Nombre = "Teléfono, TV, Internet", Orden = 19, IdCategoriaPadre = 13, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 813, Nombre = "Comunidad de Propietarios", Orden = 20, IdCategoriaPadre = 13,
                TipoCategoria = "Expenses", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 17, Nombre = "Seguro Hogar", Orden = 21, IdCategoriaPadre = 13, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 28, Nombre = "Impuestos sobre Bienes Inmuebles", Orden = 22, IdCategoriaPadre = 13,
                TipoCategoria = "Expenses", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 27, Nombre = "Pagos Vivienda, Hipoteca", Orden = 23, IdCategoriaPadre = 13,
                TipoCategoria = "Expenses", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 21, Nombre = "Alquiler", Orden = 24, IdCategoriaPadre = 13, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 804, Nombre = "Residencia , Colegios Mayores", Orden = 25, IdCategoriaPadre = 13,
                TipoCategoria = "Expenses", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 29, Nombre = "Reparaciones, Reformas Hogar", Orden = 26, IdCategoriaPadre = 13,
                TipoCategoria = "Expenses", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 23, Nombre = "Menaje, Mobiliario, Electrodomésticos", Orden = 27, IdCategoriaPadre = 13,
                TipoCategoria = "Expenses", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 20, Nombre = "Limpieza", Orden = 28, IdCategoriaPadre = 13, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 805, Nombre = "Servicio Doméstico, Cuidadores", Orden = 29, IdCategoriaPadre = 13,
                TipoCategoria = "Expenses", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 26, Nombre = "Seguridad", Orden = 30, IdCategoriaPadre = 13, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 810, Nombre = "Bricolaje, Jardinería", Orden = 31, IdCategoriaPadre = 13,
                TipoCategoria = "Expenses", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 105, Nombre = "Mascotas", Orden = 32, IdCategoriaPadre = 13, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 811, Nombre = "Otras Residencias", Orden = 33, IdCategoriaPadre = 13, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 40, Nombre = "Niños", Orden = 35, IdCategoriaPadre = null, TipoCategoria = "Expenses",
                Subcategorias = new List<PfmCategoria>
                {
                    new PfmCategoria
                    {
                        // From here on, many entries use a compact one-line initializer, but the
                        // values follow the same scheme as the multi-line ones. The ten children
                        // take Orden 36 to 45 and all point to parent 40. Ropa de Niños has Id 42
                        // and Orden 40, the same number as this root's Id. Id and Orden are
                        // unrelated sequences and must not be compared or swapped.
                        Id = 41, Nombre = "Colegios, Guarderías, Centros Educativos", Orden = 36, IdCategoriaPadre = 40,
                        TipoCategoria = "Expenses"
                    },
                    new PfmCategoria
                        { Id = 941, Nombre = "Transporte Escolar", Orden = 37, IdCategoriaPadre = 40, TipoCategoria = "Expenses" },
                    new PfmCategoria
                        { Id = 942, Nombre = "Comedor Escolar", Orden = 38, IdCategoriaPadre = 40, TipoCategoria = "Expenses" },
                    new PfmCategoria
                        { Id = 46, Nombre = "Actividades Extraescolares", Orden = 39, IdCategoriaPadre = 40, TipoCategoria = "Expenses" },
                    new PfmCategoria
                        { Id = 42, Nombre = "Ropa de Niños", Orden = 40, IdCategoriaPadre = 40, TipoCategoria = "Expenses" },
                    new PfmCategoria
                        { Id = 129, Nombre = "Salud Infantil", Orden = 41, IdCategoriaPadre = 40, TipoCategoria = "Expenses" },
                    new PfmCategoria
                        { Id = 43, Nombre = "Juguetes, Regalos para Niños", Orden = 42, IdCategoriaPadre = 40, TipoCategoria = "Expenses" },
                    new PfmCategoria
                        { Id = 118, Nombre = "Pensión Alimenticia", Orden = 43, IdCategoriaPadre = 40, TipoCategoria = "Expenses" },
                    new PfmCategoria
                        { Id = 44, Nombre = "Paga", Orden = 44, IdCategoriaPadre = 40, TipoCategoria = "Expenses" },
                    new PfmCategoria
                        { Id = 292, Nombre = "Canguro", Orden = 45, IdCategoriaPadre = 40, TipoCategoria = "Expenses" }
                }
            },
            new PfmCategoria
            {
                Id = 41, Nombre = "Colegios, Guarderías, Centros Educativos", Orden = 36, IdCategoriaPadre = 40,
                TipoCategoria = "Expenses", Subcategorias = null
            },
            new PfmCategoria
                { Id = 941, Nombre = "Transporte Escolar", Orden = 37, IdCategoriaPadre = 40, TipoCategoria = "Expenses", Subcategorias = null },
            new PfmCategoria
                { Id = 942, Nombre = "Comedor Escolar", Orden = 38, IdCategoriaPadre = 40, TipoCategoria = "Expenses", Subcategorias = null },
            new PfmCategoria
                { Id = 46, Nombre = "Actividades Extraescolares", Orden = 39, IdCategoriaPadre = 40, TipoCategoria = "Expenses", Subcategorias = null },
            new PfmCategoria
                { Id = 42, Nombre = "Ropa de Niños", Orden = 40, IdCategoriaPadre = 40, TipoCategoria = "Expenses", Subcategorias = null },
            new PfmCategoria
                { Id = 129, Nombre = "Salud Infantil", Orden = 41, IdCategoriaPadre = 40, TipoCategoria = "Expenses", Subcategorias = null },
            new PfmCategoria
                { Id = 43, Nombre = "Juguetes, Regalos para Niños", Orden = 42, IdCategoriaPadre = 40, TipoCategoria = "Expenses", Subcategorias = null },
            new PfmCategoria
                { Id = 118, Nombre = "Pensión Alimenticia", Orden = 43, IdCategoriaPadre = 40, TipoCategoria = "Expenses", Subcategorias = null },
            new PfmCategoria
                { Id = 44, Nombre = "Paga", Orden = 44, IdCategoriaPadre = 40, TipoCategoria = "Expenses", Subcategorias = null },
            new PfmCategoria
                { Id = 292, Nombre = "Canguro", Orden = 45, IdCategoriaPadre = 40, TipoCategoria = "Expenses", Subcategorias = null },
            new PfmCategoria
            {
                Id = 116, Nombre = "Alimentación", Orden = 47, IdCategoriaPadre = null, TipoCategoria = "Expenses",
                Subcategorias =
                    new List<PfmCategoria>
                    {
                        new PfmCategoria
                        {
                            // Three child Ids here (14, 84, 83) are smaller than the root's 116
                            // while 290 is larger, so Id size gives no hint of hierarchy; only
                            // IdCategoriaPadre does. The four children take Orden 48 to 51,
                            // between this root at 47 and the next root, Transporte, at 53.
                            Id = 14, Nombre = "Supermercados, Tiendas alimentación", Orden = 48, IdCategoriaPadre = 116,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 84, Nombre = "Restaurantes", Orden = 49, IdCategoriaPadre = 116,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 83, Nombre = "Comida rápida, Dulces, Helados", Orden = 50, IdCategoriaPadre = 116,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 290, Nombre = "Tiendas especializadas", Orden = 51, IdCategoriaPadre = 116,
                            TipoCategoria = "Expenses"
                        }
                    }
            },
            new PfmCategoria
            {
                Id = 14, Nombre = "Supermercados, Tiendas alimentación", Orden = 48, IdCategoriaPadre = 116,
                TipoCategoria = "Expenses", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 84, Nombre = "Restaurantes", Orden = 49, IdCategoriaPadre = 116, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 83, Nombre = "Comida rápida, Dulces, Helados", Orden = 50, IdCategoriaPadre = 116,
                TipoCategoria = "Expenses", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 290, Nombre = "Tiendas especializadas", Orden = 51, IdCategoriaPadre = 116,
                TipoCategoria = "Expenses", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 32, Nombre = "Transporte", Orden = 53, IdCategoriaPadre = null, TipoCategoria = "Expenses",
                Subcategorias =
                    new List<PfmCategoria>
                    {
                        new PfmCategoria
                        {
                            // Nine children, Orden 54 to 62, all with parent 32. The last, Taxi,
                            // uses the compact one-line form. Transporte Vacacional (Id 97) is not
                            // in this group; it sits under Vacaciones y Viajes (Id 96), so a
                            // look-up by name for transport entries meets two different roots.
                            Id = 36, Nombre = "Combustible", Orden = 54, IdCategoriaPadre = 32, TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 38, Nombre = "Financiación Vehículo", Orden = 55, IdCategoriaPadre = 32,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 37, Nombre = "Mantenimiento, Reparaciones Vehículo", Orden = 56, IdCategoriaPadre = 32,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 35, Nombre = "Parking, Garaje", Orden = 57, IdCategoriaPadre = 32,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 115, Nombre = "Peajes", Orden = 58, IdCategoriaPadre = 32, TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 33, Nombre = "Seguro Auto", Orden = 59, IdCategoriaPadre = 32, TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 31, Nombre = "Impuesto Circulación", Orden = 60, IdCategoriaPadre = 32,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 34, Nombre = "Transporte Público", Orden = 61, IdCategoriaPadre = 32,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                            { Id = 39, Nombre = "Taxi", Orden = 62, IdCategoriaPadre = 32, TipoCategoria = "Expenses" }
                    }
            },
            new PfmCategoria
            {
                Id = 36, Nombre = "Combustible", Orden = 54, IdCategoriaPadre = 32, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 38, Nombre = "Financiación Vehículo", Orden = 55, IdCategoriaPadre = 32, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 37, Nombre = "Mantenimiento, Reparaciones Vehículo", Orden = 56, IdCategoriaPadre = 32,
                TipoCategoria = "Expenses", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 35, Nombre = "Parking, Garaje", Orden = 57, IdCategoriaPadre = 32, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 115, Nombre = "Peajes", Orden = 58, IdCategoriaPadre = 32, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 33, Nombre = "Seguro Auto", Orden = 59, IdCategoriaPadre = 32, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 31, Nombre = "Impuesto Circulación", Orden = 60, IdCategoriaPadre = 32, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 34, Nombre = "Transporte Público", Orden = 61, IdCategoriaPadre = 32, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
                { Id = 39, Nombre = "Taxi", Orden = 62, IdCategoriaPadre = 32, TipoCategoria = "Expenses", Subcategorias = null },
            new PfmCategoria
            {
                Id = 48, Nombre = "Salud y Belleza", Orden = 64, IdCategoriaPadre = null, TipoCategoria = "Expenses",
                Subcategorias =
                    new List<PfmCategoria>
                    {
                        new PfmCategoria
                        {
                            // Five children take Orden 65 to 69 under parent 48. Salud Infantil
                            // (Id 129) is placed under Niños, not here, so a walk of this root's
                            // Subcategorias does not reach it even though the names are related.
                            Id = 50, Nombre = "Seguro de Salud", Orden = 65, IdCategoriaPadre = 48,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 51, Nombre = "Médicos Especialistas", Orden = 66, IdCategoriaPadre = 48,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 49, Nombre = "Farmacias, Ópticas, Ortopedias", Orden = 67, IdCategoriaPadre = 48,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 67, Nombre = "Peluquerías, Artículos de Cosmética", Orden = 68, IdCategoriaPadre = 48,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                            { Id = 72, Nombre = "Masajes, Balnearios, Spa", Orden = 69, IdCategoriaPadre = 48, TipoCategoria = "Expenses" }
                    }
            },
            new PfmCategoria
            {
                Id = 50, Nombre = "Seguro de Salud", Orden = 65, IdCategoriaPadre = 48, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 51, Nombre = "Médicos Especialistas", Orden = 66, IdCategoriaPadre = 48, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 49, Nombre = "Farmacias, Ópticas, Ortopedias", Orden = 67, IdCategoriaPadre = 48,
                TipoCategoria = "Expenses", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 67, Nombre = "Peluquerías, Artículos de Cosmética", Orden = 68, IdCategoriaPadre = 48,
                TipoCategoria = "Expenses", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 72, Nombre = "Masajes, Balnearios, Spa", Orden = 69, IdCategoriaPadre = 48,
                TipoCategoria = "Expenses", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 64, Nombre = "Compras ", Orden = 71, IdCategoriaPadre = null, TipoCategoria = "Expenses",
                Subcategorias =
                    new List<PfmCategoria>
                    {
                        new PfmCategoria
                        {
                            // Six children take Orden 72 to 77 under parent 64. Regalos (Id 91)
                            // here and Juguetes, Regalos para Niños (Id 43) under Niños are
                            // separate categories with separate Ids, so entries sharing a word in
                            // their names still belong to different roots.
                            Id = 65, Nombre = "Ropa, Calzado, Complementos", Orden = 72, IdCategoriaPadre = 64,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 113, Nombre = "Electrónica", Orden = 73, IdCategoriaPadre = 64,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 91, Nombre = "Regalos", Orden = 74, IdCategoriaPadre = 64, TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 114, Nombre = "Joyería, Relojes", Orden = 75, IdCategoriaPadre = 64,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 82, Nombre = "Tabaco, Alcohol", Orden = 76, IdCategoriaPadre = 64,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 69, Nombre = "Tintorerías, Arreglos Ropa y Calzado", Orden = 77, IdCategoriaPadre = 64,
                            TipoCategoria = "Expenses"
                        }
                    }
            },
            new PfmCategoria
            {
                Id = 65, Nombre = "Ropa, Calzado, Complementos", Orden = 72, IdCategoriaPadre = 64,
                TipoCategoria = "Expenses", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 113, Nombre = "Electrónica", Orden = 73, IdCategoriaPadre = 64, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 91, Nombre = "Regalos", Orden = 74, IdCategoriaPadre = 64, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 114, Nombre = "Joyería, Relojes", Orden = 75, IdCategoriaPadre = 64, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 82, Nombre = "Tabaco, Alcohol", Orden = 76, IdCategoriaPadre = 64, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 69, Nombre = "Tintorerías, Arreglos Ropa y Calzado", Orden = 77, IdCategoriaPadre = 64,
                TipoCategoria = "Expenses", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 70, Nombre = "Cultura, Deporte y Ocio", Orden = 79, IdCategoriaPadre = null,
                TipoCategoria = "Expenses", Subcategorias =
                    new List<PfmCategoria>
                    {
                        new PfmCategoria
                        {
                            // One child here, and its top-level copy, is created with the
                            // target-typed new() instead of new PfmCategoria. Because the list is
                            // a List<PfmCategoria>, both forms build the same type with the same
                            // properties. The ten children take Orden 80 to 89, the longest run of
                            // consecutive numbers after Hogar and the professional-expenses group.
                            Id = 88, Nombre = "Cursos, Formación", Orden = 80, IdCategoriaPadre = 70,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 89, Nombre = "Libros, Revistas, Música, Juegos", Orden = 81, IdCategoriaPadre = 70,
                            TipoCategoria = "Expenses"
                        },
                        new()
                        {
                            Id = 291, Nombre = "Contenidos On-line", Orden = 82, IdCategoriaPadre = 70,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 76, Nombre = "Asociaciones Culturales, Deportivas", Orden = 83, IdCategoriaPadre = 70,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 199, Nombre = "Deportes, Aficiones", Orden = 84, IdCategoriaPadre = 70,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 52, Nombre = "Gimnasios", Orden = 85, IdCategoriaPadre = 70,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 79, Nombre = "Bares, Cafeterías", Orden = 86, IdCategoriaPadre = 70,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 75, Nombre = "Cines, Espectáculos, Eventos Deportivos", Orden = 87,
                            IdCategoriaPadre = 70, TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 258, Nombre = "Loterías, Apuestas", Orden = 88, IdCategoriaPadre = 70,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 109, Nombre = "Donaciones, ONG", Orden = 89, IdCategoriaPadre = 70,
                            TipoCategoria = "Expenses"
                        }
                    }
            },
            new PfmCategoria
            {
                Id = 88, Nombre = "Cursos, Formación", Orden = 80, IdCategoriaPadre = 70, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 89, Nombre = "Libros, Revistas, Música, Juegos", Orden = 81, IdCategoriaPadre = 70,
                TipoCategoria = "Expenses", Subcategorias = null
            },
            new()
                { Id = 291, Nombre = "Contenidos On-line", Orden = 82, IdCategoriaPadre = 70, TipoCategoria = "Expenses", Subcategorias = null },
            new PfmCategoria
            {
                Id = 76, Nombre = "Asociaciones Culturales, Deportivas", Orden = 83, IdCategoriaPadre = 70,
                TipoCategoria = "Expenses", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 199, Nombre = "Deportes, Aficiones", Orden = 84, IdCategoriaPadre = 70, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 52, Nombre = "Gimnasios", Orden = 85, IdCategoriaPadre = 70, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 79, Nombre = "Bares, Cafeterías", Orden = 86, IdCategoriaPadre = 70, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 75, Nombre = "Cines, Espectáculos, Eventos Deportivos", Orden = 87, IdCategoriaPadre = 70,
                TipoCategoria = "Expenses", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 258, Nombre = "Loterías, Apuestas", Orden = 88, IdCategoriaPadre = 70, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 109, Nombre = "Donaciones, ONG", Orden = 89, IdCategoriaPadre = 70, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 96, Nombre = "Vacaciones y Viajes", Orden = 91, IdCategoriaPadre = null, TipoCategoria = "Expenses",
                Subcategorias =
                    new List<PfmCategoria>
                    {
                        new PfmCategoria
                        {
                            // Three children take Orden 92 to 94 under parent 96. This is the
                            // smallest group with a type of "Expenses" apart from Gastos sin
                            // Clasificar, which has only the single child Efectivo (Id 216).
                            Id = 830, Nombre = "Agencias de viaje", Orden = 92, IdCategoriaPadre = 96,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 98, Nombre = "Hoteles, Alojamientos", Orden = 93, IdCategoriaPadre = 96,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 97, Nombre = "Transporte Vacacional", Orden = 94, IdCategoriaPadre = 96,
                            TipoCategoria = "Expenses"
                        }
                    }
            },
            new PfmCategoria
            {
                Id = 830, Nombre = "Agencias de viaje", Orden = 92, IdCategoriaPadre = 96, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 98, Nombre = "Hoteles, Alojamientos", Orden = 93, IdCategoriaPadre = 96, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 97, Nombre = "Transporte Vacacional", Orden = 94, IdCategoriaPadre = 96, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 54, Nombre = "Servicios Financieros y otras Tasas", Orden = 96, IdCategoriaPadre = null,
                TipoCategoria = "Expenses", Subcategorias =
                    new List<PfmCategoria>
                    {
                        new PfmCategoria
                        {
                            // This root has Orden 96, the same number as the Id of the previous
                            // root, Vacaciones y Viajes. This is another case where an Id and an
                            // Orden coincide without meaning anything. Its five children take
                            // Orden 97 to 101 under parent 54.
                            Id = 59, Nombre = "Servicios Financieros", Orden = 97, IdCategoriaPadre = 54,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 124, Nombre = "Otros Préstamos", Orden = 98, IdCategoriaPadre = 54,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 307, Nombre = "Otros Seguros", Orden = 99, IdCategoriaPadre = 54,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 55, Nombre = "Multas", Orden = 100, IdCategoriaPadre = 54, TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 283, Nombre = "Otros Impuestos, Tasas", Orden = 101, IdCategoriaPadre = 54,
                            TipoCategoria = "Expenses"
                        }
                    }
            },
            new PfmCategoria
            {
                Id = 59, Nombre = "Servicios Financieros", Orden = 97, IdCategoriaPadre = 54, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 124, Nombre = "Otros Préstamos", Orden = 98, IdCategoriaPadre = 54, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 307, Nombre = "Otros Seguros", Orden = 99, IdCategoriaPadre = 54, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 55, Nombre = "Multas", Orden = 100, IdCategoriaPadre = 54, TipoCategoria = "Expenses",
                Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 283, Nombre = "Otros Impuestos, Tasas", Orden = 101, IdCategoriaPadre = 54,
                TipoCategoria = "Expenses", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 839, Nombre = "Gastos de Actividad Profesional", Orden = 103, IdCategoriaPadre = null,
                TipoCategoria = "Expenses", Subcategorias =
                    new List<PfmCategoria>
                    {
                        new PfmCategoria
                        {
                            // Eleven children take Orden 104 to 114 under parent 839. Their Ids
                            // are out of sequence relative to list order (845 before 849, 844
                            // after 850, 853 before 851), so list position follows Orden and not
                            // Id. This root plays the expense-side role to root 801, which holds
                            // the professional income entries.
                            Id = 840, Nombre = "Gastos de Personal Actividad Profesional", Orden = 104,
                            IdCategoriaPadre = 839, TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 841, Nombre = "Pagos de Seguridad Social Actividad Profesional", Orden = 105,
                            IdCategoriaPadre = 839, TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 842, Nombre = "Local, Despacho Profesional", Orden = 106, IdCategoriaPadre = 839,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 845, Nombre = "Financiación Actividad Profesional", Orden = 107, IdCategoriaPadre = 839,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 849, Nombre = "Seguros Actividad Profesional", Orden = 108, IdCategoriaPadre = 839,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 850, Nombre = "Impuestos Actividad Profesional", Orden = 109, IdCategoriaPadre = 839,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 844, Nombre = "Instalación, Maquinarias", Orden = 110, IdCategoriaPadre = 839,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 846, Nombre = "Suministros, Pago a Proveedores", Orden = 111, IdCategoriaPadre = 839,
                            TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 853, Nombre = "Logística, Transporte Actividad Profesional", Orden = 112,
                            IdCategoriaPadre = 839, TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                        {
                            Id = 851, Nombre = "Administración, Servicios Financieros Actividad Profesional",
                            Orden = 113, IdCategoriaPadre = 839, TipoCategoria = "Expenses"
                        },
                        new PfmCategoria
                            { Id = 852, Nombre = "Marketing", Orden = 114, IdCategoriaPadre = 839, TipoCategoria = "Expenses" }
                    }
            },
            new PfmCategoria
            {
                Id = 840, Nombre = "Gastos de Personal Actividad Profesional", Orden = 104, IdCategoriaPadre = 839,
                TipoCategoria = "Expenses", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 841, Nombre = "Pagos de Seguridad Social Actividad Profesional", Orden = 105, IdCategoriaPadre = 839,
                TipoCategoria = "Expenses", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 842, Nombre = "Local, Despacho Profesional", Orden = 106, IdCategoriaPadre = 839,
                TipoCategoria = "Expenses", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 845, Nombre = "Financiación Actividad Profesional", Orden = 107, IdCategoriaPadre = 839,
                TipoCategoria = "Expenses", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 849, Nombre = "Seguros Actividad Profesional", Orden = 108, IdCategoriaPadre = 839,
                TipoCategoria = "Expenses", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 850, Nombre = "Impuestos Actividad Profesional", Orden = 109, IdCategoriaPadre = 839,
                TipoCategoria = "Expenses", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 844, Nombre = "Instalación, Maquinarias", Orden = 110, IdCategoriaPadre = 839,
                TipoCategoria = "Expenses", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 846, Nombre = "Suministros, Pago a Proveedores", Orden = 111, IdCategoriaPadre = 839,
                TipoCategoria = "Expenses", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 853, Nombre = "Logística, Transporte Actividad Profesional", Orden = 112, IdCategoriaPadre = 839,
                TipoCategoria = "Expenses", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 851, Nombre = "Administración, Servicios Financieros Actividad Profesional", Orden = 113,
                IdCategoriaPadre = 839, TipoCategoria = "Expenses", Subcategorias = null
            },
            new PfmCategoria
                { Id = 852, Nombre = "Marketing", Orden = 114, IdCategoriaPadre = 839, TipoCategoria = "Expenses", Subcategorias = null },
            new PfmCategoria
            {
                Id = 112, Nombre = "Gastos sin Clasificar", Orden = 116, IdCategoriaPadre = null,
                TipoCategoria = "Expenses", Subcategorias = new List<PfmCategoria>
                {
                    new PfmCategoria
                        { Id = 216, Nombre = "Efectivo", Orden = 117, IdCategoriaPadre = 112, TipoCategoria = "Expenses" }
                }
            },
            new PfmCategoria
                { Id = 216, Nombre = "Efectivo", Orden = 117, IdCategoriaPadre = 112, TipoCategoria = "Expenses", Subcategorias = null },
            new PfmCategoria
            {
                Id = 101, Nombre = "Inversiones y Ahorros", Orden = 119, IdCategoriaPadre = null,
                TipoCategoria = "Savings", Subcategorias =
                    new List<PfmCategoria>
                    {
                        new PfmCategoria
                            { Id = 102, Nombre = "Planes de Ahorro", Orden = 120, IdCategoriaPadre = 101, TipoCategoria = "Savings" },
                        new PfmCategoria
                            { Id = 132, Nombre = "Ahorro Jubilación", Orden = 121, IdCategoriaPadre = 101, TipoCategoria = "Savings" },
                        new PfmCategoria
                        {
                            Id = 134, Nombre = "Fondos de Inversión, Valores", Orden = 122, IdCategoriaPadre = 101,
                            TipoCategoria = "Savings"
                        },
                        new PfmCategoria
                        {
                            Id = 135, Nombre = "Abonos, Amortizaciones de Financiación", Orden = 123,
                            IdCategoriaPadre = 101,
                            TipoCategoria = "Savings"
                        },
                        new PfmCategoria
                        {
                            Id = 136, Nombre = "Ingresos, Gastos Extraordinarios", Orden = 124, IdCategoriaPadre = 101,
                            TipoCategoria = "Savings"
                        }
                    }
            },
            new PfmCategoria
                { Id = 102, Nombre = "Planes de Ahorro", Orden = 120, IdCategoriaPadre = 101, TipoCategoria = "Savings", Subcategorias = null },
            new PfmCategoria
                { Id = 132, Nombre = "Ahorro Jubilación", Orden = 121, IdCategoriaPadre = 101, TipoCategoria = "Savings", Subcategorias = null },
            new PfmCategoria
            {
                Id = 134, Nombre = "Fondos de Inversión, Valores", Orden = 122, IdCategoriaPadre = 101,
                TipoCategoria = "Savings", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 135, Nombre = "Abonos, Amortizaciones de Financiación", Orden = 123, IdCategoriaPadre = 101,
                TipoCategoria = "Savings", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 136, Nombre = "Ingresos, Gastos Extraordinarios", Orden = 124, IdCategoriaPadre = 101,
                TipoCategoria = "Savings", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 210, Nombre = "Excluido de presupuesto", Orden = 126, IdCategoriaPadre = null,
                TipoCategoria = "Excluded", Subcategorias = new List<PfmCategoria>
                {
                    new PfmCategoria
                    {
                        // The last root uses TipoCategoria "Excluded", the fourth type value in
                        // the catalogue after "Income", "Expenses" and "Savings". Its three
                        // children, Orden 127 to 129, carry the same type. Child Id 12 is the
                        // smallest Id in the group yet comes last, again showing that Orden, not
                        // Id, fixes position. Orden 129 is the highest value in the catalogue.
                        Id = 211, Nombre = "Cargos Tarjetas de Crédito", Orden = 127, IdCategoriaPadre = 210,
                        TipoCategoria = "Excluded"
                    },
                    new PfmCategoria
                    {
                        Id = 212, Nombre = "Transferencias entre Cuentas Propias", Orden = 128, IdCategoriaPadre = 210,
                        TipoCategoria = "Excluded"
                    },
                    new PfmCategoria
                        { Id = 12, Nombre = "Ingresos, Cargos por Cuenta Ajena", Orden = 129, IdCategoriaPadre = 210, TipoCategoria = "Excluded" }
                }
            },
            new PfmCategoria
            {
                Id = 211, Nombre = "Cargos Tarjetas de Crédito", Orden = 127, IdCategoriaPadre = 210,
                TipoCategoria = "Excluded", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 212, Nombre = "Transferencias entre Cuentas Propias", Orden = 128, IdCategoriaPadre = 210,
                TipoCategoria = "Excluded", Subcategorias = null
            },
            new PfmCategoria
            {
                Id = 12, Nombre = "Ingresos, Cargos por Cuenta Ajena", Orden = 129, IdCategoriaPadre = 210,
                TipoCategoria = "Excluded", Subcategorias = null
            }
        };

        // A single UtcNow reading is taken and reused, so the seed and every position date come
        // from the same instant. Reading the clock separately for each would let them differ by
        // the time between the calls. The dates are UTC, so code comparing them with local times
        // has to convert first.
        var nowTransaction = DateTime.UtcNow;
        // Ticks is a long. In the default unchecked context, the explicit cast to int keeps only
        // its low 32 bits, so the seed can be negative and cycles every 2^32 ticks, about 429.5
        // seconds. Random built from the same int seed yields the same sequence, so two instances
        // created within the same tick produce identical random values.
        _random = new Random((int)nowTransaction.Ticks);
        // Each product list holds PfmProducto entries identified by a numeric IdProductoPFM, with
        // a second identifier string in IdProductoInterno. This account is the only populated
        // product with Deshabilitado set to true; the card, fund, loan and pension entries all set
        // it to false.
        _cuentas = new List<PfmProducto>
        {
            new()
            {
                // This IdProductoInterno is the same string as NumProducto and Nombre of the first
                // position entry below. Its IdProductoPFM (182261) differs from that position's Id
                // (182259), so the two lists share the number string, not the numeric id.
                IdProductoPFM = 182261,
                IdProductoInterno = "6821903300095",
                Deshabilitado = true
            }
        };
        // One card, enabled. Like the account, it has a matching position entry below, which the
        // fund, loan and pension products lack.
        _tarjetas = new List<PfmProducto>
        {
            new()
            {
                // This IdProductoInterno equals NumProducto of the second position entry (Id
                // 182260). IdProductoPFM 182267 is not that Id, so only the string ties the card
                // to its position.
                IdProductoPFM = 182267,
                IdProductoInterno = "4921630792332803",
                Deshabilitado = false
            }
        };
        // One fund product. No position entry is created for the fund, loan or pension, so only
        // the account and the card have a balance in this data set.
        _fondos = new List<PfmProducto>
        {
            new()
            {
                // The fund, loan and pension IdProductoPFM values step by 3 (223709, 223712,
                // 223715), but nothing here computes one from another. They are independent
                // literals and can be changed one at a time.
                IdProductoPFM = 223709,
                IdProductoInterno = "F123410001111",
                Deshabilitado = false
            }
        };
        // This list holds exactly one PfmProducto built with an empty initializer, so its Count is
        // 1 and every property keeps its type default. Code that checks for a non-empty list, or
        // iterates it, will meet that entry rather than finding the list empty.
        _valores = new List<PfmProducto>
        {
            new()
        };
        // One loan product, enabled, with no position entry.
        _prestamos = new List<PfmProducto>
        {
            new()
            {
                // The IdProductoInterno strings for fund, loan and pension start with letters,
                // while the account and card strings are digits only. Only the latter two can be
                // parsed as integers.
                IdProductoPFM = 223712,
                IdProductoInterno = "L123420002111",
                Deshabilitado = false
            }
        };
        // One pension product, enabled, with no position entry.
        _pensiones = new List<PfmProducto>
        {
            new()
            {
                // At 14 characters, this is the longest of the letter-prefixed IdProductoInterno
                // strings; the fund and loan ones have 13. Nothing here relies on their length.
                IdProductoPFM = 223715,
                IdProductoInterno = "PP222220003332",
                Deshabilitado = false
            }
        };

        // Every other field is overwritten on each construction, but this one is assigned only
        // when it is still null. A value placed there by anything that runs before the constructor
        // body is kept, and this list is then never built. When it is built, it holds just two
        // positions: the account (Categoria "CUENTAS") and the card (Categoria "TARJETAS").
        _productosPosicion ??= new List<ProductoPosicion>
        {
            new()
            {
                // Balance and Limite are doubles. The account has 3095.72 with Limite 0, and the
                // card has -5469.7 with Limite 1000, so the sign of Balance separates the two. On
                // each entry, UltimaActualizacion and FechaCreacion come from the same expression,
                // so they are always equal. For an instance built at UTC time T, the account reads
                // T minus 2 days and the card T minus 3 days. Both entries share RealmUserId,
                // UserId, BancoId and OrderId 0, and carry the text "EUR" in CuentaId and "€" in
                // Moneda.
                Id = 182259,
                CuentaId = "EUR",
                NumProducto = "6821903300095",
                RealmNombreIdentificador = "Talvotix",
                TipoProductoId = 3,
                Nombre = "6821903300095",
                Balance = 3095.72,
                Limite = 0,
                BancoId = "Talvotix",
                RealmUserId = 19121,
                OrderId = 0,
                UltimaActualizacion = nowTransaction.AddDays(-2),
                UserId = 10019122,
                Email = "demo.user@pfm.example",
                FechaCreacion = nowTransaction.AddDays(-2),
                Categoria = "CUENTAS",
                EsActiva = true,
                Moneda = "€"
            },
            new()
            {
                Id = 182260,
                CuentaId = "EUR",
                NumProducto = "4921630792332803",
                RealmNombreIdentificador = "Talvotix",
                TipoProductoId = 4,
                Nombre = "4921630792332803",
                Balance = -5469.7,
                Limite = 1000,
                BancoId = "Talvotix",
                RealmUserId = 19121,
                OrderId = 0,
                UltimaActualizacion = nowTransaction.AddDays(-3),
                UserId = 10019122,
                Email = "demo.user@pfm.example",
                FechaCreacion = nowTransaction.AddDays(-3),
                Categoria = "TARJETAS",
                EsActiva = true,
                Moneda = "€"
            }
        };
    }
}
