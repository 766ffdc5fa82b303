/*
 * Address details of a map point: street, city, postal code and a list of phone numbers.
 */
using System.Collections.Generic;

namespace TorteZa.Core.Models
{
   public class MapaDetalle
   {
      #region Public Properties

      public string Direccion { get; set; }

      public string Ciudad { get; set; }

      public string CodigoPostal { get; set; }

      public List<string> Telefonos { get; set; }

      #endregion
   }
}
