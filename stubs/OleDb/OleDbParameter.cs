// Stand-in for the Access database engine: Mono does not implement System.Data.OleDb (it throws
// "OleDb is not implemented"), so this class hands the work on to SQLite through Mono.Data.Sqlite.
namespace System.Data.OleDb
{
    /// <summary>
    /// As with OleDb, parameters bind to the ? placeholders by their order; the name is not used.
    /// </summary>
    public sealed class OleDbParameter
    {
        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; set; }

        public object Value { get; set; }
    }
}
