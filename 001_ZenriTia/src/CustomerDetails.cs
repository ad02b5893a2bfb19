/*
 * Holds a customer's address, shop name, mobile number and email as settable strings.
 */
namespace ZenriTia 
{
    public class CustomerDetails
    {
        public string Address { get; set; }
        public string shop_name { get; set; }
        public string Mobile { get; set; }
        public string Email { get; set; }
    }

}
