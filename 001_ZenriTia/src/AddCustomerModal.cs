namespace ZenriTia
{
    /// <summary>
    /// Named by UCAddGodownIn's "using static"; it holds nothing.
    /// </summary>
    public static class AddCustomerModal
    {
    }
}
