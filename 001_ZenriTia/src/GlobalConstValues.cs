namespace ZenriTia
{
    /// <summary>
    /// Named by UCMasterEditComplaint's "using static"; it holds no values yet.
    /// </summary>
    public static class GlobalConstValues
    {
    }
}
