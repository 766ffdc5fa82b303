/*
 * Pairs access and refresh tokens with the root list of PFMCategoria trees.
 */
using System.Collections.Generic;

namespace TorteZa.Core.Models
{
    public class PFMInfo
    {
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        public List<PFMCategoria> Categorias { get; set; }
    }
}
