/*
 * Holds one godown product's name, price and quantity, all as unvalidated strings.
 */
namespace ZenriTia
{
    public class GodownProductDetail
    {
        public string Name { get; set; }
        public string Price { get; set; }
        public string Quantity { get; set; }

        public GodownProductDetail()
        {

        }
    }
}
