/*
 * Fetches quotes for the grid's rows from web services, keeping one background polling thread per
 * combined code and copying each code's newest snapshot into the base class's hqs table.
 * ReadFromWeb is the entry point: it rebuilds the wanted set from the grid, flags and drops
 * workers no longer wanted, and starts a thread running ThreadQuery for each new code. The queries
 * field holds the live workers by key. Each worker loops through ReadHqFromWeb, which picks a
 * parser by category; every parser downloads a reply, splits it, reads fields at fixed positions
 * and passes the resulting key-value map to HqInfo.Set. ReadFromWeb then reads each worker's map
 * with Get and stores it only when IsNewer accepts it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace StockReminder
{
    public partial class EmMarket : ReminderBase.MarketBase
    {
        private string proxyTestUrl;
        /// <summary>
        /// Workers currently running, keyed by their ccode. ReadFromWeb is the only method here
        /// that adds or removes entries, and a key's presence is what stops a second thread from
        /// starting for the same code.
        /// </summary>
        private Dictionary<string, HqInfo> queries;

        /// <summary>
        /// The grid goes to the base constructor. Because queries starts empty, the first
        /// ReadFromWeb starts a worker for every wanted row.
        /// </summary>
        public EmMarket(DataGridView gdv) : base(gdv)
        {
            queries = new Dictionary<string, HqInfo>();
        }

        /// <summary>
        /// Builds the key for a row. It returns an empty string when the cell named by lookup entry
        /// 360 has no value, and that cell's text alone when cell 14 holds null. Otherwise it joins
        /// the cell 360 text, string 1206, the cell 14 text and string 1212 in that order. Values
        /// are not trimmed here, unlike the code and category read in ReadFromWeb.
        /// </summary>
        public override string GetCombineCode(DataGridViewRow row)
        {
            string ret;
            if (!CellHasValue(row.Cells[StringTable.LookupTable.aHmRHEO1HM(360)]))
                return "";

            ret = row.Cells[StringTable.LookupTable.aHmRHEO1HM(360)].Value.ToString();
            // Only a null value ends early here; any other value, including one that is not null
            // but blank, is appended.
            if (row.Cells[StringTable.LookupTable.aHmRHEO1HM(14)].Value == null)
                return ret;

            ret = ret + StringTable.LookupTable.aHmRHEO1HM(1206) + row.Cells[StringTable.LookupTable.aHmRHEO1HM(14)].Value.ToString() + StringTable.LookupTable.aHmRHEO1HM(1212);

            return ret;
        }

        /// <summary>
        /// Returns false without touching hqInfo when the reply does not split into exactly 52
        /// pieces on commas and spaces, so the worker's previous snapshot stays in place.
        /// ReadHqFromWeb ignores the result either way.
        /// </summary>
        private bool ReadHqCsv(HqInfo hqInfo)
        {
            string url, code;
            string[] fields;
            Dictionary<string, string> dHqInfo;

            code = hqInfo.code;
            url = StringTable.LookupTable.aHmRHEO1HM(1218) + code + StringTable.LookupTable.aHmRHEO1HM(1496);
            // The download runs on the worker thread, so a slow reply delays only this code's next
            // pass.
            fields = DownloadString(url, Encoding.UTF8).Split(new char[] { ',', ' ' });

            if (fields.Length != 52)
                return false;

            dHqInfo = new Dictionary<string, string>();

            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(52)] = fields[2];
            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(666)] = fields[23];
            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(702)] = fields[29];
            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(738)] = fields[30];
            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(772)] = fields[31];
            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(834)] = fields[48];
            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(904)] = fields[47];

            // When field 34 equals lookup string 1502, key 622 gets the fixed string 1508;
            // otherwise field 34 is stored with suffix 1514 appended.
            if (fields[34] == StringTable.LookupTable.aHmRHEO1HM(1502))
                dHqInfo[StringTable.LookupTable.aHmRHEO1HM(622)] = StringTable.LookupTable.aHmRHEO1HM(1508);
            else
                dHqInfo[StringTable.LookupTable.aHmRHEO1HM(622)] = fields[34] + StringTable.LookupTable.aHmRHEO1HM(1514);

            // When field 26 equals that same string 1502, key 510 copies the value already stored
            // under key 666 (field 23), which is why key 666 is filled first. In that case key 538
            // takes the fixed string 1520.
            if (fields[26] == StringTable.LookupTable.aHmRHEO1HM(1502))
            {
                dHqInfo[StringTable.LookupTable.aHmRHEO1HM(510)] = dHqInfo[StringTable.LookupTable.aHmRHEO1HM(666)];
                dHqInfo[StringTable.LookupTable.aHmRHEO1HM(538)] = StringTable.LookupTable.aHmRHEO1HM(1520);
            }
            else
            {
                dHqInfo[StringTable.LookupTable.aHmRHEO1HM(510)] = fields[26];
                dHqInfo[StringTable.LookupTable.aHmRHEO1HM(538)] = fields[28];
            }

            // Only this parser passes its key 808 field through FmtMoney; the other parsers store
            // theirs raw.
            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(808)] = FmtMoney(fields[37]);

            hqInfo.Set(dHqInfo);
            return true;
        }

        /// <summary>
        /// ParObject must be a boxed decimal, or the cast throws. It is passed to every new HqInfo,
        /// and a value of zero makes this call wait for each worker's first attempt before reading
        /// results.
        /// </summary>
        public override void ReadFromWeb(object ParObject)
        {
            decimal deep = (decimal)ParObject;
            List<HqInfo> hqInfoList = new List<HqInfo>();

            // A row is wanted only when all three cells (lookup entries 360, 14 and 24) have
            // values and its combined code is non-empty.
            foreach (DataGridViewRow row in gdv.Rows)
            {
                if (!CellHasValue(row.Cells[StringTable.LookupTable.aHmRHEO1HM(360)]))
                    continue;
                if (!CellHasValue(row.Cells[StringTable.LookupTable.aHmRHEO1HM(14)]))
                    continue;
                if (!CellHasValue(row.Cells[StringTable.LookupTable.aHmRHEO1HM(24)]))
                    continue;

                string combineCode = GetCombineCode(row);
                if (combineCode.Length == 0)
                    continue;

                string code = row.Cells[StringTable.LookupTable.aHmRHEO1HM(360)].Value.ToString().Trim();
                string cat = row.Cells[StringTable.LookupTable.aHmRHEO1HM(14)].Value.ToString().Trim();
                string mkt = row.Cells[StringTable.LookupTable.aHmRHEO1HM(24)].Value.ToString().Trim();

                HqInfo hqInfo = new HqInfo(combineCode, code, cat, mkt, deep);
                // Whether a repeated row is filtered here depends on HqInfo's equality. If a
                // duplicate gets through, the start loop below skips it, because its key is
                // already in queries by then.
                if (!hqInfoList.Contains(hqInfo))
                    hqInfoList.Add(hqInfo);
            }

            List<string> stop = new List<string>();

            // Workers whose key matches no wanted row are flagged to stop. Each thread leaves its
            // loop at its next check, after finishing any attempt already in progress.
            foreach (KeyValuePair<string, HqInfo> pair in queries)
            {
                string code = pair.Key;
                bool matched = false;
                foreach (HqInfo h1 in hqInfoList)
                {
                    if (h1.ccode == code)
                    {
                        matched = true;
                        break;
                    }
                }
                if (!matched)
                {
                    pair.Value.stop = true;
                    stop.Add(code);
                }
            }

            // Removal happens in a second pass because a Dictionary cannot be changed while it is
            // being enumerated.
            foreach (string code in stop)
            {
                queries.Remove(code);
            }

            foreach (HqInfo h1 in hqInfoList)
            {
                Thread t;
                string key = h1.ccode;
                // An existing worker keeps running with its original HqInfo, so a new deep value
                // reaches only codes started in this call.
                if (queries.ContainsKey(key))
                    continue;

                t = new Thread(new ParameterizedThreadStart(ThreadQuery));
                h1.Worker = t;
                // Background threads do not keep the process running when the application exits.
                t.IsBackground = true;
                queries[key] = h1;
                t.Start(h1);
            }

            // With deep zero, this spins until every worker in queries has set tried. Each worker
            // sets tried after its first attempt, whether that attempt succeeded or threw.
            if (deep == 0)
            {
                foreach (KeyValuePair<string, HqInfo> pair in queries)
                {
                    HqInfo hq = pair.Value;
                    while (!hq.tried)
                    {
                    }
                }
            }

            // Each worker's current map goes into hqs only when IsNewer accepts it, so an empty
            // map never replaces a stored one.
            foreach (KeyValuePair<string, HqInfo> pair in queries)
            {
                string code = pair.Key;
                Dictionary<string, string> dHq = pair.Value.Get();
                if (!IsNewer(code, dHq))
                    continue;
                hqs[code] = dHq;
            }
        }

        /// <summary>
        /// Accepts any non-empty map when nothing, or an empty map, is stored for the code.
        /// Otherwise it compares the key 834 values parsed as DateTime and accepts equal or later
        /// ones. Example: stored 10:00:30 and new 10:00:00 leave a 30-second gap, so the new map is
        /// rejected.
        /// </summary>
        private bool IsNewer(string code, Dictionary<string, string> newHq)
        {
            if (newHq.Count == 0)
                return false;

            if (!hqs.ContainsKey(code))
            {
                return true;
            }

            Dictionary<string, string> oldHq;
            oldHq = hqs[code];

            if (oldHq.Count == 0)
                return true;

            DateTime oldTime, newTime;

            oldTime = DateTime.Parse(oldHq[StringTable.LookupTable.aHmRHEO1HM(834)]);
            newTime = DateTime.Parse(newHq[StringTable.LookupTable.aHmRHEO1HM(834)]);

            if (newTime >= oldTime)
                return true;

            // A snapshot less than a minute older than the stored one is treated as an
            // out-of-order reply and discarded; with a gap of 60 seconds or more the dates
            // decide, so only a later day, for example a new session, is accepted.
            if ((oldTime - newTime).TotalSeconds < 60)
                return false;

            // A malformed date field throws here.
            oldTime = DateTime.Parse(oldHq[StringTable.LookupTable.aHmRHEO1HM(904)]);
            newTime = DateTime.Parse(newHq[StringTable.LookupTable.aHmRHEO1HM(904)]);
            return newTime > oldTime;
        }

        /// <summary>
        /// Runs on each worker thread until ReadFromWeb sets stop. Each pass calls ReadHqFromWeb,
        /// discards any exception so the next pass retries, marks tried and waits 100 ms. Example:
        /// a reply too short for the parser's field positions throws, the exception is swallowed,
        /// and tried still becomes true.
        /// </summary>
        public void ThreadQuery(object ParObject)
        {
            HqInfo hqInfo = ParObject as HqInfo;

            while (true)
            {
                if (hqInfo.stop)
                {
                    break;
                }
                try
                {
                    ReadHqFromWeb(hqInfo);
                }
                catch
                {
                }
                hqInfo.tried = true;
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Chooses the parser by comparing the category with fixed lookup strings. Any category not
        /// listed falls through to ReadStock, and the parsers' return values are not used.
        /// </summary>
        private void ReadHqFromWeb(HqInfo hqInfo)
        {
            string cat = hqInfo.cat;

            if (cat == StringTable.LookupTable.aHmRHEO1HM(476))
                ReadHqCsv(hqInfo);
            else if (cat == StringTable.LookupTable.aHmRHEO1HM(460) || cat == StringTable.LookupTable.aHmRHEO1HM(468))
            {
                ReadHqAlternate(hqInfo);
            }
            else if (cat == StringTable.LookupTable.aHmRHEO1HM(434) || cat == StringTable.LookupTable.aHmRHEO1HM(450))
            {
                ReadHqFormatA(hqInfo);
            }
            else if (cat == StringTable.LookupTable.aHmRHEO1HM(442))
            {
                ReadHqFormatB(hqInfo);
            }
            else
                ReadStock(hqInfo);
        }

        /// <summary>
        /// Categories 460 and 468 get the same reply at the same address as ReadStock, and read
        /// it the same way.
        /// </summary>
        private bool ReadHqAlternate(HqInfo hqInfo)
        {
            return ReadStock(hqInfo);
        }

        /// <summary>
        /// Builds the address from lookup string 1534, the code and the market, then splits the
        /// reply on double quotes and spaces. Fields are read at fixed positions with no length
        /// check, so a shorter reply throws and ThreadQuery retries. Unlike ReadHqFormatB and
        /// ReadStock, it takes keys 834 and 904 from fields 100 and 99 and stores field 67 under
        /// key 622 without a suffix.
        /// </summary>
        private bool ReadHqFormatA(HqInfo hqInfo)
        {
            string url = hqInfo.code + hqInfo.mkt;
            string[] fields;
            Dictionary<string, string> dHqInfo;

            url = StringTable.LookupTable.aHmRHEO1HM(1534) + url;
            fields = DownloadString(url, Encoding.UTF8).Split(new char[] { '"', ' ' });

            dHqInfo = new Dictionary<string, string>();

            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(52)] = fields[9];
            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(666)] = fields[73];
            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(702)] = fields[61];
            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(738)] = fields[65];
            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(772)] = fields[69];
            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(834)] = fields[100];
            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(904)] = fields[99];
            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(538)] = fields[63] + StringTable.LookupTable.aHmRHEO1HM(1514);
            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(622)] = fields[67];

            // Key 510 takes field 55 when it is non-zero, else the key 702 value (field 61) when
            // positive, else the key 666 value (field 73). A non-numeric field makes decimal.Parse
            // throw. Example: field 55 "0" and field 61 "12.5" give 12.5.
            if (decimal.Parse(fields[55]) != decimal.Zero)
                dHqInfo[StringTable.LookupTable.aHmRHEO1HM(510)] = fields[55];
            else if (decimal.Parse(dHqInfo[StringTable.LookupTable.aHmRHEO1HM(702)]) > decimal.Zero)
                dHqInfo[StringTable.LookupTable.aHmRHEO1HM(510)] = dHqInfo[StringTable.LookupTable.aHmRHEO1HM(702)];
            else
                dHqInfo[StringTable.LookupTable.aHmRHEO1HM(510)] = dHqInfo[StringTable.LookupTable.aHmRHEO1HM(666)];

            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(808)] = fields[75];

            hqInfo.Set(dHqInfo);
            return true;
        }

        /// <summary>
        /// Uses the same address and splitting as ReadHqFormatA, but keys 834 and 904 come from
        /// fields 104 and 103.
        /// </summary>
        private bool ReadHqFormatB(HqInfo hqInfo)
        {
            string url = hqInfo.code + hqInfo.mkt;
            string[] fields;
            Dictionary<string, string> dHqInfo;

            url = StringTable.LookupTable.aHmRHEO1HM(1534) + url;
            fields = DownloadString(url, Encoding.UTF8).Split(new char[] { '"', ' ' });

            dHqInfo = new Dictionary<string, string>();

            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(52)] = fields[9];
            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(666)] = fields[73];
            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(702)] = fields[61];
            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(738)] = fields[65];
            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(772)] = fields[69];
            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(834)] = fields[104];
            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(904)] = fields[103];
            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(538)] = fields[63] + StringTable.LookupTable.aHmRHEO1HM(1514);

            // Key 622 takes field 79 with suffix 1514 when field 79 is non-zero, else field 85 as
            // it stands.
            if (decimal.Parse(fields[79]) != decimal.Zero)
                dHqInfo[StringTable.LookupTable.aHmRHEO1HM(622)] = fields[79] + StringTable.LookupTable.aHmRHEO1HM(1514);
            else
                dHqInfo[StringTable.LookupTable.aHmRHEO1HM(622)] = fields[85];

            // Uses the same three-step fallback for key 510 as ReadHqFormatA.
            if (decimal.Parse(fields[55]) != decimal.Zero)
                dHqInfo[StringTable.LookupTable.aHmRHEO1HM(510)] = fields[55];
            else if (decimal.Parse(dHqInfo[StringTable.LookupTable.aHmRHEO1HM(702)]) > decimal.Zero)
                dHqInfo[StringTable.LookupTable.aHmRHEO1HM(510)] = dHqInfo[StringTable.LookupTable.aHmRHEO1HM(702)];
            else
                dHqInfo[StringTable.LookupTable.aHmRHEO1HM(510)] = dHqInfo[StringTable.LookupTable.aHmRHEO1HM(666)];

            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(808)] = fields[75];

            hqInfo.Set(dHqInfo);
            return true;
        }

        /// <summary>
        /// Default parser, also reached through ReadHqAlternate. It uses the same address,
        /// splitting and positions as ReadHqFormatB, except that key 622 always gets field 79 with
        /// the suffix. It also adds key 1670 from field 57, which no other parser fills.
        /// </summary>
        public bool ReadStock(HqInfo hqInfo)
        {
            string url = hqInfo.code + hqInfo.mkt;
            string[] fields;
            Dictionary<string, string> dHqInfo;

            url = StringTable.LookupTable.aHmRHEO1HM(1534) + url;
            fields = DownloadString(url, Encoding.UTF8).Split(new char[] { '"', ' ' });

            dHqInfo = new Dictionary<string, string>();

            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(52)] = fields[9];
            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(666)] = fields[73];
            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(702)] = fields[61];
            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(738)] = fields[65];
            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(772)] = fields[69];
            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(834)] = fields[104];
            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(904)] = fields[103];
            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(538)] = fields[63] + StringTable.LookupTable.aHmRHEO1HM(1514);
            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(622)] = fields[79] + StringTable.LookupTable.aHmRHEO1HM(1514);
            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(1670)] = fields[57];

            if (decimal.Parse(fields[55]) != decimal.Zero)
                dHqInfo[StringTable.LookupTable.aHmRHEO1HM(510)] = fields[55];
            else if (decimal.Parse(dHqInfo[StringTable.LookupTable.aHmRHEO1HM(702)]) > decimal.Zero)
                dHqInfo[StringTable.LookupTable.aHmRHEO1HM(510)] = dHqInfo[StringTable.LookupTable.aHmRHEO1HM(702)];
            else
                dHqInfo[StringTable.LookupTable.aHmRHEO1HM(510)] = dHqInfo[StringTable.LookupTable.aHmRHEO1HM(666)];

            dHqInfo[StringTable.LookupTable.aHmRHEO1HM(808)] = fields[75];

            hqInfo.Set(dHqInfo);

            return true;
        }

        public override void DetectProxy()
        {
            TestNetwork(proxyTestUrl);
        }
    }
}
