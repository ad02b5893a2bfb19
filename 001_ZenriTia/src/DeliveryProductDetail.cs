/*
 * Holds one delivered product's name, price and quantity, all kept as strings.
 */
namespace ZenriTia
{
    public class DeliveryProductDetail
    {
        public string Name { get; set; }

        public string Price { get; set; }

        public string Quantity { get; set; }
    }
}
