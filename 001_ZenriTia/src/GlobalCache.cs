using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ZenriTia
{
    public class GlobalCache
    {
        // 1. Single Data Containers
        public static Dictionary<int, Dictionary<string, object>> Users { get; set; } = new();
        public static Dictionary<int, Dictionary<string, object>> Products { get; set; } = new();
        public static Dictionary<int, Dictionary<string, object>> ProductColors { get; set; } = new();
        /// <summary>
        /// Suppliers and Customers are keyed by string ids, unlike the int keys above.
        /// </summary>
        public static Dictionary<string, Dictionary<string, object>> Suppliers { get; set; } = new();
        public static Dictionary<string, Dictionary<string, object>> Customers { get; set; } = new();
        // --- NEW HELPER TO FETCH USERS DYNAMICALLY ---
        public static List<(int Id, string FullName)> GetUsers(string userGroup, bool isActiveReqd)
        {
            // 1. Check if group exists in Globals
            if (!Globals.UserTypeGroups.TryGetValue(userGroup, out var allowedKeys))
            {
                // An unknown group name gives an empty list, not an exception.
                return new List<(int, string)>(); // Return empty if group not found
            }

            // 2. Resolve allowed user type strings from Globals.UserTypes
            var allowedUserTypes = allowedKeys
                .Where(k => Globals.UserTypes.ContainsKey(k))
                .Select(k => Globals.UserTypes[k])
                .ToHashSet();

            // 3. Filter Users from GlobalCache
            return Users
                .Where(kv =>
                {
                    // A user needs a user_type that maps into the group and a status key to be
                    // listed; a missing status drops the user for both active and inactive
                    // requests.
                    if (kv.Value.TryGetValue("user_type", out var rawType) &&
                        allowedUserTypes.Contains(rawType?.ToString()) &&
                        kv.Value.TryGetValue("status", out var rawStatus))
                    {
                        return IsStatusMatch(rawStatus, isActiveReqd);
                    }
                    return false;
                })
                .Select(kv =>
                {
                    var id = kv.Key;
                    var data = kv.Value;
                    // A missing or null name part becomes empty, and Trim drops the extra space,
                    // so only "Ravi" gives "Ravi", not "Ravi ".
                    string firstName = data.TryGetValue("first_name", out var fn) ? fn?.ToString() : "";
                    string lastName = data.TryGetValue("last_name", out var ln) ? ln?.ToString() : "";
                    string fullName = $"{firstName} {lastName}".Trim();

                    return (id, fullName);
                })
                .ToList();
        }

        // Helper for bool/int status comparison
        private static bool IsStatusMatch(object status, bool isActive)
        {
            // A stored bool is compared directly; any other type goes through ToString, where only
            // "1" counts as active and only "0" as inactive, so values like "true" or 2 never
            // match either way.
            if (status is bool b) return b == isActive;
            // If checking for active (isActive=true), compare "1"
            if (!isActive) return status?.ToString() == "0";
            else return status?.ToString() == "1";
        }
        // --- REFACTORED WRAPPERS ---

        public static List<(int Id, string FullName)> GetActiveSalesManUser()
        {
            return GetUsers("Sales_Man", true);
        }

        public static List<(int Id, string FullName)> GetActiveAddByUser()
        {
            return GetUsers("Add_Complaint", true);
        }

        public static List<(int Id, string FullName)> GetReturnAddByUser()
        {
            return GetUsers("Add_Return", true);
        }

        public static List<(int Id, string FullName)> GetActiveTechnician()
        {
            return GetUsers("Technicians", true);
        }

        public static List<(int Id, string FullName)> GetInactiveTechnician()
        {
            return GetUsers("Technicians", false);
        }

        public static List<(int Id, string FullName)> GetCurrentUser(string userGroup, bool isActive)
        {
            // Returns an empty list when the current user id is not numeric, so callers never have
            // to parse it themselves.
            if (!int.TryParse(Globals.CurrentUser.UserId, out int currentUserId))
                return new List<(int, string)>();

            var result = GetUsers(userGroup, isActive)
                .FirstOrDefault(u => u.Id == currentUserId);

            // A tuple compares equal to default only when Id is 0 and FullName is null; GetUsers
            // builds names with Trim, so a real match is never default here.
            return result != default
                ? new List<(int, string)> { result }
                : new List<(int, string)>();
        }

        public static string GetCurrentUserFullName(string userId)
        {
            if (!int.TryParse(userId, out var uid))
                return string.Empty;

            if (Users.TryGetValue(uid, out var user))
            {
                var first = user.ContainsKey("first_name") ? user["first_name"]?.ToString() : "";
                var last = user.ContainsKey("last_name") ? user["last_name"]?.ToString() : "";
                return $"{first} {last}".Trim();
            }

            return string.Empty;
        }

        public static List<Dictionary<string, object>> GetActiveChatUsers()
        {
            // Uses the same active rule as IsStatusMatch with isActive true: bool true or the text
            // "1".
            return Users
                .Where(kv => kv.Value is Dictionary<string, object> dict &&
                             dict.TryGetValue("status", out var st) &&
                             // Match the GetUsers logic: handle bool true or string "1"
                             ((st is bool b && b) || st?.ToString() == "1"))
                .Select(kv =>
                {
                    // Clone the values to avoid modifying the actual cache
                    var newDict = new Dictionary<string, object>(kv.Value);

                    // Add the ID as an extra property
                    newDict["id"] = kv.Key;

                    // Each entry is a new dictionary with an added "id" key, so adding or removing
                    // keys on it leaves Users untouched; the values inside are shared with the
                    // cache.
                    return newDict;
                })
                .ToList();
        }

        public static string[] GetUserMobileFromCache(int userID)
        {
            if (Users.TryGetValue(userID, out var userDict))
            {
                // Check if the key exists in the dictionary
                if (userDict.TryGetValue("mobile", out object mobileRaw))
                {
                    // 1. Check if it's a collection of objects and NOT a string
                    if (mobileRaw is IEnumerable<object> enumerable && !(mobileRaw is string))
                    {
                        // Null and blank entries are dropped, so a stored list of [null, "", "98"]
                        // gives ["98"].
                        return enumerable
                                         .Select(x => x?.ToString()) // Null-check for individual items
                                         .Where(x => !string.IsNullOrWhiteSpace(x)) // Filter out empty/null strings
                                         .ToArray();
                    }
                    // 2. Fallback: If it's a single value (legacy data)
                    else if (mobileRaw != null)
                    {
                        // Any non-null scalar, such as a number, is turned into one string.
                        return new string[] { mobileRaw.ToString() }; // Return as single-item array
                    }
                }
            }

            // Return empty array if user not found or mobile is null
            return Array.Empty<string>();
        }

        public static string[] GetUserDeviceIdFromCache(int userID)
        {
            if (Users.TryGetValue(userID, out var userDict))
            {
                // Check if the key exists in the dictionary
                if (userDict.TryGetValue("device_id", out object mobileRaw))
                {
                    // 1. Check if it's a collection of objects and NOT a string
                    if (mobileRaw is IEnumerable<object> enumerable && !(mobileRaw is string))
                    {
                        return enumerable
                                         .Select(x => x?.ToString()) // Null-check for individual items
                                         .Where(x => !string.IsNullOrWhiteSpace(x)) // Filter out empty/null strings
                                         .ToArray();
                    }
                    // 2. Fallback: If it's a single string (legacy data)
                    else if (mobileRaw != null)
                    {
                        return new string[] { mobileRaw.ToString() }; // Return as single-item array
                    }
                }
            }

            // Return empty array if user not found or device id is null
            return Array.Empty<string>();
        }

        public static string[] GetDeviceIdsByUserType(string userType)
        {
            if (string.IsNullOrEmpty(userType)) return Array.Empty<string>();

            // The user type is matched by exact, case-sensitive string comparison.
            return Users
                .Where(kv => kv.Value.TryGetValue("user_type", out object ut) && ut?.ToString() == userType)
                .SelectMany(kv =>
                {
                    if (kv.Value.TryGetValue("device_id", out object rawMobile))
                    {
                        // Handle a collection of objects
                        if (rawMobile is IEnumerable<object> enumerable && !(rawMobile is string))
                        {
                            return enumerable
                                             .Select(x => x?.ToString())
                                             .Where(x => !string.IsNullOrWhiteSpace(x));
                        }
                        // Handle Single String
                        if (rawMobile != null)
                        {
                            return new[] { rawMobile.ToString() };
                        }
                    }
                    return Enumerable.Empty<string>();
                })
                .Distinct() // Removes duplicate device ids
                .ToArray();
        }

        public static List<string> GetActivePcUsers(string userType)
        {
            // Both flags follow the IsStatusMatch rule: bool true or the text "1".
            return Users
                .Where(kv =>
                    kv.Value.TryGetValue("user_type", out var ut) && ut?.ToString() == userType &&
                    kv.Value.TryGetValue("status", out var st) && IsStatusMatch(st, true) &&
                    kv.Value.TryGetValue("pc_use_status", out var pc) && IsStatusMatch(pc, true))
                .Select(kv => kv.Key.ToString())
                .ToList();
        }

        public static List<string> GetSingleActivePcUser(string userId)
        {
            var result = new List<string>();

            // Convert.ToInt32 throws on a non-numeric id and returns 0 for null, unlike
            // GetCurrentUserFullName, which uses TryParse.
            if (Users.TryGetValue(Convert.ToInt32(userId), out var user) &&
                user.TryGetValue("status", out var st) && IsStatusMatch(st, true) &&
                user.TryGetValue("pc_use_status", out var pc) && IsStatusMatch(pc, true))
            {
                // The id is returned as given, so " 5" would be added with its space even though
                // the lookup used 5.
                result.Add(userId);
            }

            return result;
        }

        public static List<(string Id, string Name, string Email, string Contact, string ShopNo, string PinCode, string Address)> GetSaleCustomers()
        {
            var result = new List<(string, string, string, string, string, string, string)>();

            foreach (var kv in Customers)
            {
                string id = kv.Key;
                var data = kv.Value;

                // Both a missing key and a null value give "Unknown"; an empty string is kept as
                // it is.
                string name = data.TryGetValue("customer_name", out var cn) ? cn?.ToString() ?? "Unknown" : "Unknown";
                string email = data.TryGetValue("email", out var em) ? em?.ToString() ?? "Unknown" : "Unknown";
                string mobile = data.TryGetValue("mobile", out var mo) ? mo?.ToString() ?? "Unknown" : "Unknown";
                string shopNo = data.TryGetValue("shop_no", out var sn) ? sn?.ToString() ?? "Unknown" : "Unknown";
                string pinCode = data.TryGetValue("pin_code", out var pc) ? pc?.ToString() ?? "Unknown" : "Unknown";
                string address = data.TryGetValue("address", out var ad) ? ad?.ToString() ?? "Unknown" : "Unknown";

                result.Add((id, name, email, mobile, shopNo, pinCode, address));
            }

            return result;
        }

        /// <summary>
        /// Fills Customers and Suppliers with the active shopkeepers (tbl_parties), keyed by
        /// party_id and under the names GetSaleCustomers reads.
        /// </summary>
        public static async Task LoadPartiesAsync()
        {
            var parties = await new MySqlService().FetchActiveParties();
            Customers = parties.ToDictionary(kv => kv.Key.ToString(), kv => new Dictionary<string, object>
            {
                { "customer_name", kv.Value["name"] },
                { "email", kv.Value["email"] },
                { "mobile", kv.Value["mobile"] },
                { "shop_no", kv.Value["market_name"] },
                { "pin_code", kv.Value["pincode"] },
                { "address", kv.Value["address"] }
            });
            Suppliers = Customers;
        }

        /// <summary>
        /// Items with DocId and Name, the properties the godown screens read by reflection.
        /// </summary>
        public static object[] GetSuppliers()
        {
            return Suppliers
                .Select(kv => (object)new { DocId = kv.Key, Name = kv.Value.TryGetValue("customer_name", out var name) ? name?.ToString() : null })
                .ToArray();
        }

        public static List<Product> GetActiveProducts()
        {
            return Products
                .Select(kv => new Product { DocId = kv.Key.ToString(), Name = kv.Value.TryGetValue("name", out var name) ? name?.ToString() : null })
                .ToList();
        }

        public static List<(int Id, string Name)> GetActiveProductColors()
        {
            return ProductColors
                .Select(kv =>
                {
                    kv.Value.TryGetValue("name", out var name);
                    // Colours with no name, a null one or an empty one are left out by the
                    // filter below; no status field is checked.
                    return (kv.Key, name?.ToString());
                })
                .Where(x => !string.IsNullOrEmpty(x.Item2))
                .ToList();
        }

    }
}
