using System.Collections.Generic;

namespace ZenriTia
{
    /// <summary>
    /// What UCGodown.GetGodownDetailsAsync returns: res is the godown row, without its empty
    /// columns.
    /// </summary>
    public class GodownDetailsResponse
    {
        public object res { get; set; }
    }

    /// <summary>
    /// The signed-in user as the godown details screen names it.
    /// </summary>
    public static class GlobalSpace
    {
        public static string UserSellerId => Globals.CurrentUser?.UserId;
    }

    public static class GlobalServerSpace
    {
        /// <summary>
        /// The shopkeeper row that UCGodown.FetchAndDisplayGodownDetailsCustomerAsync found last,
        /// or null.
        /// </summary>
        public static object customerRes;
    }

    public class GlobalFunction
    {
        /// <summary>
        /// A row as text values; anything else gives null.
        /// </summary>
        public Dictionary<string, string> ParseDocument(object document)
        {
            return document is Dictionary<string, object> row ? GeneralFunctions.ConvertToStringDict(row) : null;
        }
    }

    public static class CustomMessageBox
    {
        public static void Show(string message)
        {
            GlobalMsgs.ShowMessageBox("GeneralError", message);
        }
    }
}
