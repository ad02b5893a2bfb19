namespace ZenriTia
{
    /// <summary>
    /// One order row (product name and quantity) of a delivery or godown movement.
    /// </summary>
    public class ProductDetail
    {
        public string name { get; set; }
        public string quantity { get; set; }
    }
}
