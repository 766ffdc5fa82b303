/*
 * Defines two row types for a plan comparison result: a titled group whose Data list holds name
 * and description pairs. All their properties are plain auto properties, so they raise no change
 * notification.
 */
using System.Collections.Generic;


namespace TorteZa.Core.ViewModels
{
    public class ComparadorBuscadorPlanesDetalleItem : ParcialBaseViewModel
    {
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
    }

    public class ComparadorPlanesResultadoListItemViewModel :  ParcialBaseViewModel
    {
        public string Title { get; set; }

        public IList<ComparadorBuscadorPlanesDetalleItem> Data { get; set; }
        
    }
}
