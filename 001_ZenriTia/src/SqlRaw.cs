namespace ZenriTia
{
    /// <summary>
    /// A select column given as raw SQL (an expression with its alias), written into the query
    /// unquoted, unlike a plain column name.
    /// </summary>
    public class SqlRaw
    {
        public string Value { get; }

        public SqlRaw(string value)
        {
            Value = value;
        }
    }
}
