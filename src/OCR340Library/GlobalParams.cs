/*
 * Holds two process-wide paths that LogFile combines into its log folder.
 */
namespace OCR340Library
{
    public static class GlobalParams
    {
        public static class GlobalMemory
        {
            public static string AppStartFile;
            public static string AppData;
        }
    }
}
