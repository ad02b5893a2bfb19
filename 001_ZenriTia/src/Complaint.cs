using System;

namespace ZenriTia
{
    /// <summary>
    /// A tbl_complaints row with its product, as GeneralFunctions.MapToComplaint fills it.
    /// </summary>
    public class Complaint
    {
        public int Id { get; set; }
        public string CaseId { get; set; }
        public int CustomerId { get; set; }
        public string CustomerName { get; set; }
        public string CustomerMobile { get; set; }
        public string CustomerAddress { get; set; }
        public string PinCode { get; set; }
        public string ShopName { get; set; }
        public string ShopPhone { get; set; }
        public string ComplaintBy { get; set; }
        public string CustomerLocation { get; set; }
        public string IssueDetails { get; set; }
        public int ProductId { get; set; }
        public string Product { get; set; }
        public string ProductColor { get; set; }
        public DateTime? PurchaseDate { get; set; }
        public string PreferredTime { get; set; }
        public bool WarrantyStatus { get; set; }
        public string ComplaintSource { get; set; }
        public string ComplaintImages { get; set; }
        public string CustomerUploadedImg { get; set; }
        public string TechnicianImages { get; set; }
        public DateTime? AssignDate { get; set; }
        public string AssignTo { get; set; }
        public int? AssignTechId { get; set; }
        public string AssignNotes { get; set; }
        public DateTime? ResolveDate { get; set; }
        public string ResolveBy { get; set; }
        public int? ResolveTechId { get; set; }
        public string ResolveNotes { get; set; }
        public DateTime? CloseDate { get; set; }
        public string CloseBy { get; set; }
        public int? CloseById { get; set; }
        public string CloseNotes { get; set; }
        public string AddedBy { get; set; }
        public int? AddedById { get; set; }
        public bool SendCustomerSms { get; set; }
        public sbyte Status { get; set; }
        public string ServiceCharge { get; set; }
        public string SpareParts { get; set; }
        public DateTime DateAt { get; set; }
        public DateTime UpdateAt { get; set; }
    }
}
