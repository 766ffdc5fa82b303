/*
 * Comment record whose created and modified dates stay plain, unparsed strings.
 */
namespace TorteZa.Core.Models
{
    public class Comment
    {
        public int id { get; set; }
        public string comment { get; set; }
        public string createdDate { get; set; }
        public string modifiedDate { get; set; }
    }
}
