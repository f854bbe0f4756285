/*
 * Keeps one process-wide CSV log of link statistics. Initialize opens the file and writes a header
 * built by reflection, naming each property of the stats and data-source types twice with _local
 * and _remote suffixes. AddReport then appends one row per call, WriteOut flushes buffered rows,
 * and Close disposes the CSV writer. All members share the same static writer, so Initialize must
 * run before the others have any effect.
 */
using Gdl90.SkyLink;
using System;
using System.IO;
using CsvHelper;
using System.Reflection;
using static Gdl90.SkyLink.AdvancedStatusMessage;

namespace SkyLinkApp
{
    class CsvLog
    {
        public static string FilePath { get; private set; }
        private static StreamWriter writer;
        private static CsvHelper.CsvWriter csvStream;
        /// <summary>
        /// Cached at Initialize so each row walks the properties in the same array order used for
        /// the header.
        /// </summary>
        private static PropertyInfo[] linkStatsProperties;
        private static PropertyInfo[] dataSourceProperties;

        public static bool Initialize(string path)
        {
            FilePath = path;
            writer = new StreamWriter(FilePath);
            csvStream = new CsvHelper.CsvWriter(writer);
            linkStatsProperties = typeof(SKYLINK_STATS).GetProperties();

            csvStream.WriteField("Timestamp");
            foreach (PropertyInfo propInfo in linkStatsProperties)
            {
                // A property named X yields header columns X_local then X_remote.
                csvStream.WriteField(propInfo.Name + "_local");
                csvStream.WriteField(propInfo.Name + "_remote");
            }

            dataSourceProperties = typeof(SkylinkStatsDataSource).GetProperties();
            foreach (PropertyInfo propInfo in dataSourceProperties)
            {
                csvStream.WriteField(propInfo.Name + "_local");
                csvStream.WriteField(propInfo.Name + "_remote");
            }

            csvStream.NextRecord();
            // Flushed at once so the header reaches the file even if no report follows.
            csvStream.FlushAsync().Wait();
            return true;
        }

        public static void AddReport(DateTime timestamp, SKYLINK_STATS localStats, SKYLINK_STATS remoteStats,
            SkylinkStatsDataSource localDataSource, SkylinkStatsDataSource remoteDataSource)
        {
            // Reports made before Initialize are dropped without notice.
            if (csvStream == null) return;

            try
            {
                csvStream.WriteField(timestamp.ToString());
                foreach (PropertyInfo propInfo in linkStatsProperties)
                {
                    // Local and remote values alternate per property to line up with the header
                    // pairs.
                    csvStream.WriteField(propInfo.GetValue(localStats, null).ToString());
                    csvStream.WriteField(propInfo.GetValue(remoteStats, null).ToString());
                }

                // When either data source is null, these columns are left out and the row ends
                // after the stats values.
                if (localDataSource != null && remoteDataSource != null)
                {
                    csvStream.WriteField(localDataSource.timestamp.ToString());
                    csvStream.WriteField(remoteDataSource.timestamp.ToString());
                    // BitConverter.ToString renders the device id bytes as hyphen-separated hex
                    // pairs.
                    csvStream.WriteField(BitConverter.ToString(localDataSource.deviceId));
                    csvStream.WriteField(BitConverter.ToString(remoteDataSource.deviceId));
                }

                csvStream.NextRecord();
            }
            catch (Exception e)
            {
                // Write failures are printed to the console instead of being thrown to the caller.
                Console.WriteLine("Exception while writing to log file: {0}", e.ToString());
            }
        }

        public static void WriteOut()
        {
            // Rows stay buffered until this flush; before Initialize the null check makes it do
            // nothing.
            csvStream?.FlushAsync().Wait();
        }

        public static void Close()
        {
            csvStream?.Dispose();
        }
    }
}
