/*
 * Defines the dental centre search. It holds requests to find centres by location and filters, to
 * list specialties and to fetch one centre's specialists, together with the matching responses.
 * The detail request is keyed by the same IdDomicilio that each centre carries, and it returns
 * that centre with its specialists grouped by specialty.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental
{
    public class CentroDental
    {
        /// <summary>
        /// Integer id, kept apart from the text code in IdCentro.
        /// </summary>
        public int IdReal { get; set; }
        public string IdCentro { get; set; } = default!; //Es un codigo textual.
        public string Nif { get; set; } = default!;
        public string NombreMedico { get; set; } = default!;
        public string ApellidosMedico { get; set; } = default!;
        public string Denominacion { get; set; } = default!;
        public int IdDomicilio { get; set; }
        public Domicilio Domicilio { get; set; } = default!;
        public string Telefono { get; set; } = default!;
        public bool Publicitado { get; set; }
        public IEnumerable<string> Agendas { get; set; } = default!;
        public int Nivel { get; set; }
    }
    /// <summary>
    /// Same shape as Especialidad; the specialty list response uses this type, while the specialist
    /// grouping uses Especialidad.
    /// </summary>
    public class EspecialidadDental
    {
        public int Id { get; set; }
        public string Descripcion { get; set; } = default!;
    }

    public class EspecialistasDentales
    {
        public Especialidad EspecialidadDental { get; set; } = default!;
        public IEnumerable<Especialista> ListaEspecialistasDentales { get; set; } = default!;
    }

    public class GetCentrosDentalesRequest
    {
        /// <summary>
        /// Coordinates travel as strings, and the optional filters for distance, specialties, town,
        /// postcode and name are nullable strings left null when not used.
        /// </summary>
        public string CoordenadaX { get; set; }
        public string CoordenadaY { get; set; }
        public string? Distancia { get; set; }
        public string? Especialidades { get; set; }
        public bool DomPublicitado { get; set; }
        public string IdProvincia { get; set; }
        public string? Poblacion { get; set; }
        public string? CodigoPostal { get; set; }
        public string? Denominacion { get; set; }
        public bool EsUrgencias { get; set; }
    }
    public class GetEspecialidadesDentalesRequest
    {
        public bool Publicitado { get; set; }
        public bool EsUrgencia { get; set; }
    }
    public class GetEspecialistasDentalesDetalleRequest
    {
        public int IdDomicilio { get; set; }
        public bool Publicitado { get; set; }
        public bool EsUrgencia { get; set; }
    }

    public class GetCentrosDentalesResponse
    {
        public IEnumerable<CentroDental> CentrosDentales { get; set; } = default!;
    }
    public class GetEspecialidadesDentalesResponse
    {
        public IEnumerable<EspecialidadDental> EspecialidadesDentales { get; set; } = default!;
    }
    public class GetEspecialistasDentalesDetalleResponse
    {
        public CentroDental CentroDental { get; set; } = default!;
        /// <summary>
        /// One entry per specialty, each with its list of specialists.
        /// </summary>
        public IEnumerable<EspecialistasDentales> Contenido { get; set; } = default!;
    }
}
