/*
 * Gives the tests a running site on an empty database: the constructor deletes the database file,
 * launches the start script found above the test binaries, then polls the applet page until it
 * shows a select element. Sqlite queries that database through sqlite3, and Dispose ends the
 * launched process tree.
 */
namespace Welririx.Billing.Tests
{
    using System.Diagnostics;

    /// <summary>
    /// Runs ./start on a new database for the tests, and stops it with its whole process tree at the end.
    /// </summary>
    public class SiteFixture : IDisposable
    {
        public const string AppletUrl = "http://127.0.0.1:8080/Applet.axd?Applet=Welririx.Billing.PendingStatesAgencySetupApplet";

        public static readonly string Root = FindRoot(AppContext.BaseDirectory);

        public static readonly string Database = Path.Combine(Root, "src/App_Data/Welririx.db");

        private readonly Process m_process;

        public SiteFixture()
        {
            if (File.Exists(Database))
            {
                File.Delete(Database);
            }

            m_process = Process.Start(Path.Combine(Root, "start"))!;
            // Polls every two seconds and gives up after five minutes, or sooner if the script
            // exits.
            for (DateTime dtUntil = DateTime.Now.AddMinutes(5); ; Thread.Sleep(2000))
            {
                try
                {
                    // While the site is still starting, failed requests surface from Result as
                    // AggregateException and are ignored.
                    if (new HttpClient().GetStringAsync(AppletUrl).Result.Contains("<select"))
                    {
                        return;
                    }
                }
                catch (AggregateException)
                {
                }

                if (DateTime.Now > dtUntil || m_process.HasExited)
                {
                    // A constructor that throws leaves no object for a later Dispose, so it kills
                    // the process itself.
                    Dispose();
                    throw new TimeoutException("./start did not serve the applet.");
                }
            }
        }

        /// <summary>
        /// Runs p_sSql on the site's database with sqlite3 and gives what it prints.
        /// </summary>
        public static string Sqlite(string p_sSql)
        {
            using Process objProcess = Process.Start(new ProcessStartInfo("sqlite3", new[] { Database, p_sSql }) { RedirectStandardOutput = true })!;
            // Reads all output before waiting, so a large result can't fill the pipe and stall the
            // exit.
            string sOutput = objProcess.StandardOutput.ReadToEnd().Trim();
            objProcess.WaitForExit();
            return sOutput;
        }

        public void Dispose()
        {
            m_process.Kill(true);
        }

        private static string FindRoot(string p_sFolder)
        {
            // Trimming the trailing slash makes GetDirectoryName give the parent, e.g. /a/b/
            // becomes /a.
            return File.Exists(Path.Combine(p_sFolder, "start")) ? p_sFolder : FindRoot(Path.GetDirectoryName(p_sFolder.TrimEnd('/'))!);
        }
    }
}
