using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ReminderBase
{
    /// <summary>
    /// Reads the quotes of a grid's rows. The derived market knows the codes and the quote
    /// service; the last quote of each combined code is kept in hqs.
    /// </summary>
    public abstract class MarketBase
    {
        protected DataGridView gdv;
        protected Dictionary<string, Dictionary<string, string>> hqs;
        // Null reads directly; set to the system's proxy once TestNetwork fails.
        private IWebProxy proxy;

        protected MarketBase(DataGridView gdv)
        {
            this.gdv = gdv;
            hqs = new Dictionary<string, Dictionary<string, string>>();
        }

        public abstract string GetCombineCode(DataGridViewRow row);

        public abstract void ReadFromWeb(object ParObject);

        public abstract void DetectProxy();

        public string GetCode(DataGridViewRow row)
        {
            return GetCombineCode(row);
        }

        /// <summary>
        /// The stored quote of a combined code, or null when none was read.
        /// </summary>
        public Dictionary<string, string> GetResult(string code)
        {
            Dictionary<string, string> result;
            hqs.TryGetValue(code, out result);
            return result;
        }

        /// <summary>
        /// Runs ReadFromWeb(freq) on a background thread and keeps the window answering until it
        /// ends. A freq of 0 waits until every code was tried.
        /// </summary>
        public void ThreadReadFromWeb(decimal freq)
        {
            Thread reader = new Thread(new ParameterizedThreadStart(ReadFromWeb));
            reader.IsBackground = true;
            reader.Start(freq);
            while (reader.IsAlive)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Reads with a full wait, so the row's quote is there afterwards.
        /// </summary>
        public void ThreadReadFromWeb(DataGridViewRow row)
        {
            ThreadReadFromWeb(0m);
        }

        protected static bool CellHasValue(DataGridViewCell cell)
        {
            return FormReminderBase.CellHasValue(cell);
        }

        protected string DownloadString(string url, Encoding encoding)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = encoding;
                client.Proxy = proxy;
                return client.DownloadString(url);
            }
        }

        /// <summary>
        /// An amount as a number with two decimals.
        /// </summary>
        protected static string FmtMoney(string text)
        {
            return decimal.Parse(text).ToString("F2");
        }

        /// <summary>
        /// Tries the address directly; when that fails, later downloads go through the system's
        /// default proxy. A failed test never stops the program.
        /// </summary>
        protected void TestNetwork(string url)
        {
            try
            {
                DownloadString(url, Encoding.UTF8);
            }
            catch
            {
                proxy = WebRequest.GetSystemWebProxy();
            }
        }
    }
}
