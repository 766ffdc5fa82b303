/*
 * Pairs any object with an integer order, both set by the only constructor.
 */
namespace TorteZa.Core.Models
{
    public class OrderedItem<T>
    {
        public OrderedItem(int order, T @object)
        {
            this.Order = order;
            this.Object = @object;
        }

        public int Order { get; set; }
        public T Object { get; set; }
    }
}
