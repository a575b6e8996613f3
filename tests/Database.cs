/*
 * Sets up the shared test database and hands out Entity Framework contexts and repositories on it.
 * On first use, the static constructor finds the folder holding scripts/db.sh and runs that script
 * with bash to create hopscotch_test afresh. This happens once per run. Connection strings come
 * from the configuration file.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using Path = System.IO.Path;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Repositories;

namespace ZendaLio.Web.Hopscotch.Tests
{
    /// <summary>
    /// The test database hopscotch_test, created afresh from src/App_Data/Hopscotch.sql once per run.
    /// </summary>
    public static class Database
    {
        public static readonly string Root = FindRoot();

        /// <summary>
        /// Static field initializers, including Root, run before this body, so Root is already set
        /// here.
        /// </summary>
        static Database()
        {
            Run("bash", Path.Combine(Root, "scripts", "db.sh") + " hopscotch_test fresh");
        }

        public static readonly string ConnectionString = ConfigurationManager.ConnectionStrings["HopscotchDb"].ConnectionString;

        public static readonly string EntityConnectionString = ConfigurationManager.ConnectionStrings["Hopscotch_Entities"].ConnectionString;

        public static Hopscotch_Entities NewContext()
        {
            return new Hopscotch_Entities(EntityConnectionString);
        }

        public static HopscotchRepository NewRepository()
        {
            return new HopscotchRepository(NewContext());
        }

        public static void Run(string program, string arguments)
        {
            var start = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardError = true };
            using (var process = Process.Start(start))
            {
                // Standard error is read to its end before WaitForExit, so a full pipe buffer
                // cannot block the child while the test waits on it.
                string errors = process.StandardError.ReadToEnd();
                process.WaitForExit();
                // A non-zero exit code throws, with the command and its error output in the
                // message.
                if (process.ExitCode != 0) throw new InvalidOperationException(program + " " + arguments + ": " + errors);
            }
        }

        private static string FindRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "scripts", "db.sh"))) dir = dir.Parent;
            return dir.FullName;
        }
    }
}
