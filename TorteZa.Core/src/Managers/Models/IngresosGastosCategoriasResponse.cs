using System;
using System.Collections.Generic;
using System.Linq;
using TorteZa.Core.Models;

namespace TorteZa.Core.Managers.Models
{
    /// <summary>
    /// Keeps the income, expense and excluded category lists, together with a single excluded
    /// category. Each one has a flag that is true when it holds only zero Neto values.
    /// </summary>
    public class IngresosGastosCategoriasResponse : FinanzasResponse
    {
        #region Campos privados
        
        /// <summary>
        /// These fields are set through their properties so the matching NoData flag stays
        /// consistent. Writing a field directly skips that check.
        /// </summary>
        private IEnumerable<CategoriaFinanzas> _categoriasIngresos;
        private IEnumerable<CategoriaFinanzas> _categoriasGastos;
        private IEnumerable<CategoriaFinanzas> _categoriasExcluidas;
        private CategoriaFinanzas _categoriaExcluida;
        
        #endregion
        
        #region Propiedades publicas

        public IEnumerable<CategoriaFinanzas> CategoriasIngresos
        {
            get
            {
                return _categoriasIngresos;
            }
            set
            {
                // The sequence is enumerated here once to compute the flag, so a lazy query is
                // evaluated at assignment and later changes to its source do not update
                // CategoriasIngresosNoData. The value must not be null, because All is called on
                // it.
                _categoriasIngresos = value;
                
                // Comprobar si todos los datos de _categoriasIngresos tienen todos sus datos a 0
                _categoriasIngresosNoData = _categoriasIngresos.All(cf => cf.Serie.Agrupaciones.All(a => a.Neto == 0));
            }
        }
        /// <summary>
        /// Starts true so the summary reads as having no data until a sequence is assigned through
        /// the setter. All on an empty sequence also yields true, so an empty list counts as no
        /// data, and so does a list whose groups are all zero.
        /// </summary>
        private bool _categoriasIngresosNoData = true;
        public bool CategoriasIngresosNoData
        {
            get { return _categoriasIngresosNoData; }
        }
        
        public IEnumerable<CategoriaFinanzas> CategoriasGastos
        {
            get
            {
                return _categoriasGastos;
            }
            set
            {
                // As with income, the flag is fixed when the setter runs. Reassigning the property
                // is the only way to refresh it.
                _categoriasGastos = value;
                
                // Comprobar si todos los datos de _categoriasGastos tienen todos sus datos a 0
                _categoriasGastosNoData = _categoriasGastos.All(cf => cf.Serie.Agrupaciones.All(a => a.Neto == 0));
            }
        }
        private bool _categoriasGastosNoData = true;
        public bool CategoriasGastosNoData
        {
            get { return _categoriasGastosNoData; }
        }
        
        public IEnumerable<CategoriaFinanzas> CategoriasExcluidas
        {
            get
            {
                return _categoriasExcluidas;
            }
            set
            {
                // The flag is recomputed from the sequence as it stands now. A non-null sequence
                // is required.
                _categoriasExcluidas = value;
                
                // Comprobar si todos los datos de _categoriasExcluidas tienen todos sus datos a 0
                _categoriasExcluidasNoData = _categoriasExcluidas.All(cf => cf.Serie.Agrupaciones.All(a => a.Neto == 0));
            }
        }
        private bool _categoriasExcluidasNoData = true;
        public bool CategoriasExcluidasNoData
        {
            get { return _categoriasExcluidasNoData; }
        }
        
        public CategoriaFinanzas CategoriaExcluida
        {
            get
            {
                return _categoriaExcluida;
            }
            set
            {
                _categoriaExcluida = value;
                
                // Comprobar si todos los datos de _categoriaExcluida tienen todos sus datos a 0
                _categoriaExcluidaNoData = _categoriaExcluida == null || _categoriaExcluida.Serie.Agrupaciones.All(a => a.Neto == 0);
            }
        }

        /// <summary>
        /// Defaults to true, matching the case where no category has been assigned.
        /// </summary>
        private bool _categoriaExcluidaNoData = true;
        public bool CategoriaExcluidaNoData
        {
            get { return _categoriaExcluidaNoData; }
        }
        
        #endregion
        
        #region Metodos publicos
        
        /// <summary>
        /// Crea un objeto IngresosGastosCategoriasResponse con todos sus datos vacios
        /// </summary>
        public override void CreateEmpty()
        {
            // Each list is assigned through its property rather than its field, so every NoData
            // flag is recomputed and ends up true for the empty lists.
            CategoriasGastos = new List<CategoriaFinanzas>();
            CategoriasIngresos = new List<CategoriaFinanzas>();
            CategoriasExcluidas = new List<CategoriaFinanzas>();
                
            // Also goes through the setter, so CategoriaExcluidaNoData reflects whatever series
            // CategoriaFinanzas.CreateEmpty gives back.
            CategoriaExcluida = CategoriaFinanzas.CreateEmpty();
        }

        /// <summary>
        /// Obtiene un respuesta con todas sus propiedades pero solo los datos de la fecha seleccionada
        /// </summary>
        /// <param name="fechaSeleccionada">La fecha en la que tienen que estar los datos</param>
        public IngresosGastosCategoriasResponse Select(DateTime fechaSeleccionada)
        {
            // Crear una nueva respuesta
            IngresosGastosCategoriasResponse selected = new()
            {
                // An error response stays one, so the report built from the copy shows the error
                HasErrors = HasErrors,
                ErrorString = ErrorString,
                // Cojo los CategoriasIngresos de esta lista
                CategoriasIngresos = CategoriasIngresos.Select(c => new CategoriaFinanzas
                {
                    IdCategoria = c.IdCategoria,
                    Serie = new OldSerie
                    {
                        // Coger solo los datos de la fecha seleccionada
                        Agrupaciones = c.Serie.Agrupaciones.Where(a => a.Fecha.Date == fechaSeleccionada.Date),
                        // Guardar el neto de la fecha seleccionada en el campo de media
                        Media = c.Serie.Agrupaciones.Where(a => a.Fecha.Date == fechaSeleccionada.Date).FirstOrDefault()?.Neto ?? 0,
                        // Guardar el neto de la fecha seleccionada en el campo de neto también :P
                        Neto = c.Serie.Agrupaciones.Where(a => a.Fecha.Date == fechaSeleccionada.Date).FirstOrDefault()?.Neto ?? 0,
                        // Como se lee mucho, dejar las transacciones vacias
                        Transacciones = new List<PFMTransaccion>()
                    }
                }),
                // Cojo los CategoriasGastos de esta lista
                CategoriasGastos = CategoriasGastos.Select(c => new CategoriaFinanzas
                {
                    IdCategoria = c.IdCategoria,
                    Serie = new OldSerie
                    {
                        // Coger solo los datos de la fecha seleccionada
                        Agrupaciones = c.Serie.Agrupaciones.Where(a => a.Fecha.Date == fechaSeleccionada.Date),
                        // Guardar el neto de la fecha seleccionada en el campo de media
                        Media = c.Serie.Agrupaciones.Where(a => a.Fecha.Date == fechaSeleccionada.Date).FirstOrDefault()?.Neto ?? 0,
                        // Guardar el neto de la fecha seleccionada en el campo de neto también :P
                        Neto = c.Serie.Agrupaciones.Where(a => a.Fecha.Date == fechaSeleccionada.Date).FirstOrDefault()?.Neto ?? 0,
                        // Como se lee mucho, dejar las transacciones vacias
                        Transacciones = new List<PFMTransaccion>()
                    }
                }),
                CategoriasExcluidas = CategoriasExcluidas.Select(c => new CategoriaFinanzas
                {
                    IdCategoria = c.IdCategoria,
                    Serie = new OldSerie
                    {
                        // Coger solo los datos de la fecha seleccionada
                        Agrupaciones = c.Serie.Agrupaciones.Where(a => a.Fecha.Date == fechaSeleccionada.Date),
                        // Guardar el neto de la fecha seleccionada en el campo de media
                        Media = c.Serie.Agrupaciones.Where(a => a.Fecha.Date == fechaSeleccionada.Date).FirstOrDefault()?.Neto ?? 0,
                        // Guardar el neto de la fecha seleccionada en el campo de neto también :P
                        Neto = c.Serie.Agrupaciones.Where(a => a.Fecha.Date == fechaSeleccionada.Date).FirstOrDefault()?.Neto ?? 0,
                        // Como se lee mucho, dejar las transacciones vacias
                        Transacciones = new List<PFMTransaccion>()
                    }
                }),
            };
            
            // No modificar los datos de este objeto, si que se que no hago uso de el pero no vaya a ser por algo
            selected.CategoriaExcluida = CategoriaExcluida == null ? null : new CategoriaFinanzas
            {
                IdCategoria = CategoriaExcluida.IdCategoria,
                Serie = new OldSerie
                {
                    // Coger solo los datos de la fecha seleccionada
                    Agrupaciones = CategoriaExcluida.Serie?.Agrupaciones?.Where(a => a.Fecha.Date == fechaSeleccionada.Date),
                    // Guardar el neto de la fecha seleccionada en el campo de media
                    Media = CategoriaExcluida.Serie?.Agrupaciones?.Where(a => a.Fecha.Date == fechaSeleccionada.Date).FirstOrDefault()?.Neto ?? 0,
                    // Guardar el neto de la fecha seleccionada en el campo de neto también :P
                    Neto = CategoriaExcluida.Serie?.Agrupaciones?.Where(a => a.Fecha.Date == fechaSeleccionada.Date).FirstOrDefault()?.Neto ?? 0,
                    // Como se lee mucho, dejar las transacciones vacias
                    Transacciones = new List<PFMTransaccion>()
                }
            };
            
            // Each category's Agrupaciones in the copy is a deferred Where over the original
            // series, so it is filtered again on each enumeration. Comparing only Fecha.Date means
            // a grouping at 2024-03-05 18:30 matches a selected 2024-03-05 00:00. Media and Neto
            // both hold that first matching grouping's Neto, and Transacciones is always empty.
            return selected;
        }
        
        #endregion
    }
}
