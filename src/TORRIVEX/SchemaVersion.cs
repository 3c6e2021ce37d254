namespace TORRIVEX
{
    /// <summary>
    /// Versions of what the app keeps between runs (its saved navigation). Raise the latest one
    /// whenever that changes shape, so state saved by an older app is not resumed.
    /// </summary>
    public static class SchemaVersion
    {
        public const int Initial = 1;

        public static int GetLatestSchema()
        {
            return Initial;
        }
    }
}
