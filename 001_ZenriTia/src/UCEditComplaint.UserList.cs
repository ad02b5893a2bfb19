/*
 * Gives the UCEditComplaint control one user list that all its instances share.
 */
using Bunifu.UI.WinForms;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using DataTable = System.Data.DataTable;

namespace ZenriTia
{
    public partial class UCEditComplaint : UserControl
    {
        /// <summary>
        /// Starts empty; each entry pairs a user ID with a user name.
        /// </summary>
        public static List<(string UserId, string UserName)> userList = new List<(string, string)>();
    }
}
