namespace ZenriTia
{
    /// <summary>
    /// An edit lock held by this app: the lock_uid of its tbl_edit_locks row, the locked record,
    /// its module and the user holding it.
    /// </summary>
    public class LockInfo
    {
        public string LockId { get; set; }
        public string EntityId { get; set; }
        public string Module { get; set; }
        public string UserId { get; set; }
    }
}
