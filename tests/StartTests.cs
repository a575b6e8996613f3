/*
 * Runs the start script, then polls the local home page on port 8080 up to 60 times, sleeping a
 * second after each WebException. The page must arrive within that time and contain the menu
 * element and the logon link.
 */
using System.Net;
using System.Threading;
using Xunit;

namespace ZendaLio.Web.Hopscotch.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheStartCommandServesTheHomePageWithItsLayout()
        {
            Database.Run("bash", System.IO.Path.Combine(Database.Root, "scripts", "start.sh"));
            string page = null;
            for (int i = 0; i < 60 && page == null; i++)
            {
                try { page = new WebClient { Encoding = System.Text.Encoding.UTF8 }.DownloadString("http://127.0.0.1:8080/"); }
                catch (WebException) { Thread.Sleep(1000); }
            }
            // Stays null only when every one of the 60 attempts failed.
            Assert.NotNull(page);
            Assert.Contains("id=\"menu\"", page);
            Assert.Contains("/Account/LogOn", page);
        }
    }
}
