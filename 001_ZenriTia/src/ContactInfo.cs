/*
 * Holds one contact's name, mobile number and primary flag as plain data.
 */
namespace ZenriTia
{
    public class ContactInfo
    {
        public bool IsPrimary { get; set; }
        public string Name { get; set; }
        public string Mobile { get; set; }
    }
}
