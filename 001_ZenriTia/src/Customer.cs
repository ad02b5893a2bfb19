using System;

namespace ZenriTia
{
    /// <summary>
    /// A tbl_customers row, as GeneralFunctions.MapToCustomer fills it.
    /// </summary>
    public class Customer
    {
        public int CustomerId { get; set; }
        public string Name { get; set; }
        public string Mobile { get; set; }
        public string HouseNo { get; set; }
        public string Area { get; set; }
        public string Landmark { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PinCode { get; set; }
        public string Type { get; set; }
        public DateTime DateAt { get; set; }
        public DateTime UpdateAt { get; set; }
    }
}
