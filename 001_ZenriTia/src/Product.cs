namespace ZenriTia
{
    /// <summary>
    /// A product offered in the delivery and godown order rows; DocId is the value the combo boxes bind.
    /// </summary>
    public class Product
    {
        public string DocId { get; set; }
        public string Name { get; set; }
    }
}
