using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZenriTia
{
    /// <summary>
    /// The logged-in account (Globals.CurrentUser), built from its tbl_users row.
    /// </summary>
    public class AppUser
    {
        public string UserId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string UserType { get; set; }
        /// <summary>
        /// tbl_users.user_modules: module key to 1 (granted) or 0.
        /// </summary>
        public Dictionary<string, int> UserModules { get; set; }

        public AppUser(Dictionary<string, object> user)
        {
            UserId = user["user_id"]?.ToString();
            FirstName = user["first_name"]?.ToString();
            LastName = user["last_name"]?.ToString();
            UserType = user["user_type"]?.ToString();
            // A NULL user_modules grants no module, as in the Users list.
            UserModules = JsonConvert.DeserializeObject<Dictionary<string, int>>(user["user_modules"]?.ToString() ?? "{}")
                ?? new Dictionary<string, int>();
        }

        public bool HasModule(string moduleKey)
        {
            return UserModules.TryGetValue(moduleKey, out int granted) && granted == 1;
        }
    }
}
