/*
 * Manages per-record edit locks stored in the tbl_edit_locks table through MySqlService. It
 * mirrors the locks this user holds in the shared list Globals._activeEditLocks. Acquiring first
 * checks for any existing lock row on the entity, then inserts a row and records it locally.
 * Releasing looks up the current user's active lock row, deletes it, and removes the local entry
 * only when the delete reports success. Globals.CurrentUser must be set, because its UserId is
 * read directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace ZenriTia
{
    public class MySqlEditLockManager
    {
        private readonly MySqlService sqlService;
        public MySqlEditLockManager()
        {
            sqlService = new MySqlService();
        }

        /// <summary>
        /// A lock held by anyone, including this user, blocks acquisition: a message is shown and
        /// the method returns false. The method returns true only when the insert yields an id and
        /// no matching local entry already exists. The check and the insert are separate database
        /// calls.
        /// </summary>
        public async Task<bool> AcquireEditLockAsync(string entityId, string entityType)
        {
            if (await IsRecordLocked(entityId, entityType))
            {
                GlobalMsgs.ShowMessageBox("RecordLock", GeneralFunctions.CapitalizeFirstLetter(entityType));
                return false;
            }

            string lockid = await GetEditLock(entityId, entityType);
            LockInfo? info = Globals._activeEditLocks.Find(x =>
                x.EntityId == entityId &&
                x.Module == entityType &&
                x.UserId == Globals.CurrentUser.UserId);

            if (info == null && !string.IsNullOrEmpty(lockid))
            {
                Globals._activeEditLocks.Add(new LockInfo
                {
                    LockId = lockid,
                    EntityId = entityId,
                    Module = entityType,
                    UserId = Globals.CurrentUser.UserId
                });
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only locks present in the local list are released. If the delete fails, the local entry
        /// is kept so the release can be tried again.
        /// </summary>
        public async Task<bool> ReleaseLockAsync(string entityId, string entityType)
        {
            LockInfo? info = Globals._activeEditLocks.Find(x =>
                x.EntityId == entityId &&
                x.Module == entityType &&
                x.UserId == Globals.CurrentUser.UserId);

            if (info != null)
            {
                bool success = await ReleaseEditLock(entityId, entityType);
                if (success)
                {
                    Globals._activeEditLocks.Remove(info);
                    return true;
                }
            }

            return false;
        }

        public async Task ReleaseAllLocksAsync()
        {
            // Iterates over a copy of the shared list so it is not enumerated while the awaited
            // calls run. A failed release is reported and the loop moves on, and the local list is
            // cleared regardless of failures.
            foreach (var info in new List<LockInfo>(Globals._activeEditLocks))
            {
                try
                {
                    await ReleaseEditLock(info.EntityId, info.Module);
                }
                catch (Exception ex)
                {
                    AppErrorHandler.HandleError(
                        $"Failed to release lock on {info.EntityId}",
                        "Release Lock Failed",
                        $"{nameof(MySqlEditLockManager)}_{nameof(this.ReleaseAllLocksAsync)}",
                        ex, false
                    );
                }
            }

            Globals._activeEditLocks.Clear();
        }

        /// <summary>
        /// Matches a lock row from any user and does not filter on lock_status, unlike
        /// CheckUserEditLock.
        /// </summary>
        public async Task<bool> IsRecordLocked(string entityId, string lockModule)
        {
            string? whereClause = "entity_id = @entity_id AND lock_module = @lock_module";
            Dictionary<string, object> dictParam = new()
            {
                { "entity_id", entityId },
                { "lock_module", lockModule }
            };

            var lockRecords = await sqlService.FetchRecordDetailsAsync("tbl_edit_locks", "*", whereClause, dictParam);

            return lockRecords != null && lockRecords.Count > 0;
        }

        /// <summary>
        /// Fills entity_id and lock_module into a DataModel built from the edit-lock schema, and
        /// inserts the resulting data. The returned insert_id becomes the lock id that is tracked
        /// locally.
        /// </summary>
        public async Task<string> GetEditLock(string entityId, string lockModule)
        {
            var modelmgr = new DataModel(TableSchemas.GetEditLockSchema());
            modelmgr.Set("entity_id", entityId);
            modelmgr.Set("lock_module", lockModule);

            Dictionary<string, object> parameters = modelmgr.GetData("add");

            var result = await sqlService.ManageEditLocks("add", parameters, null, null, null);
            Globals.ConsoleLogger?.LogMessage("Entity lock is acquired.");
            return result["insert_id"].ToString();
        }

        /// <summary>
        /// Considers only active rows (lock_status = 1) that belong to the given user. It returns
        /// lock_uid from the first row that has that column, or null if no row does.
        /// </summary>
        public async Task<string?> CheckUserEditLock(string entityId, string lockModule, string userId)
        {
            string whereClause = "entity_id = @entity_id AND lock_module = @lock_module AND user_id = @user_id AND lock_status = 1";

            Dictionary<string, object> whereParams = new Dictionary<string, object>
            {
                { "entity_id", entityId },
                { "lock_module", lockModule },
                { "user_id", userId }
            };
            var records = await sqlService.FetchRecordDetailsAsync("tbl_edit_locks", "*", whereClause, whereParams);

            if (records == null || records.Count == 0)
                return null;

            foreach (var row in records)
            {
                if (row.ContainsKey("lock_uid"))
                    return row["lock_uid"]?.ToString();  // convert safely to string
            }

            return null;
        }

        /// <summary>
        /// Deletes only the current user's active lock, found through its lock_uid. It returns
        /// false when no such lock exists or when the response lacks a boolean "success" entry.
        /// </summary>
        public async Task<bool> ReleaseEditLock(string entityId, string lockModule)
        {
            string userId = Globals.CurrentUser.UserId;

            string? lockId = await CheckUserEditLock(entityId, lockModule, userId);

            if (!string.IsNullOrEmpty(lockId))
            {
                // Perform delete operation via ManageEditLocks for the user's own lock
                Dictionary<string, object> result = await sqlService.ManageEditLocks(
                    operation: "del",
                    data: null,
                    lockUid: lockId,  // lockId identifies the lock to delete
                    entityId: entityId,
                    lockModule: lockModule
                );

                // Check if deletion succeeded
                if (result != null && result.TryGetValue("success", out var successObj) && successObj is bool)
                {
                    bool success = (bool)successObj;
                    Globals.ConsoleLogger?.LogMessage("Entity lock is released.");
                    return success;
                }
                return false; // deletion failed or invalid response
            }
            else
            {
                Globals.ConsoleLogger?.LogMessage("Entity is not locked.");

                return false;
            }
        }


    }
}
