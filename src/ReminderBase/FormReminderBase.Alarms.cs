/*
 * Scans the reminder entries on each timer tick and sends a message for each one whose day, hour
 * and minute match the current time. An entry's done flag lets it fire once within its matching
 * minute. The flag is cleared whenever the entry is disabled, off its day, or outside that minute,
 * so it can fire again next time. The timer is stopped while the entries are scanned.
 */
using System;
using System.Windows.Forms;

using Microsoft.Win32;
using System.Runtime.CompilerServices;

namespace ReminderBase
{
    public partial class FormReminderBase : System.Windows.Forms.Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        void CheckReminders(object sender, EventArgs e)
        {
            // Disabling the timer stops new ticks during the scan, and it is re-enabled after the
            // loop.
            checkTimer.Enabled = false;

            foreach (ClockInfo t in clockEntries)
            {
                if (!t.enabled)     //未启用的闹钟可以重新发送提醒
                {
                    t.done = false;
                    continue;
                }

                string x = t.freq;
                int y = 0;
                int dd = 0;
                bool isDueDay;

                if (t.perwhat == "持仓股市值")
                {
                    isDueDay = true;
                }
                //判断是否是本星期
                else if (t.perwhat == "股市")
                {
                    // The second character of freq is a weekday digit, so for example "x7" gives 7
                    // % 7 = 0, which matches DayOfWeek.Sunday.
                    y = Convert.ToInt32(x.Substring(1, 1)) % 7;    //星期几，7转换为0即星期天
                    isDueDay = (int)DateTime.Now.DayOfWeek == y;
                }
                //否则为本月
                else
                {
                    // Everything in freq except its last character is the day of the month, so for
                    // example "15x" gives day 15.
                    dd = Convert.ToInt32(x.Substring(0, x.Length - 1));
                    isDueDay = DateTime.Now.Day == dd;
                }

                if (!isDueDay)    //不符合具体规则就可以重新发送提醒
                {
                    t.done = false;
                    continue;
                }

                DateTime e1 = DateTime.Now;

                if (e1.Hour == t.hour)   //是否到小时
                {
                    if (e1.Minute == t.minute) //且到了分钟
                    {
                        if (!t.done)   //且没有被完成
                        {
                            t.done = true;
                            SendReminder(t.remark + "。" + t.perwhat + t.freq + "的" + t.hour + "点" + t.minute + "分");     //发送消息进行提醒
                        }
                    }
                    else    //到了小时但没到分钟的时候也会进入此if
                    {
                        t.done = false;     //可以重新发送提醒
                    }
                }
                else    //没到指定小时就可以重新发送提醒
                {
                    t.done = false;
                }
            }

            checkTimer.Enabled = true;
        }

        /// <summary>
        /// The designer components are disposed only when disposing is true, meaning the call came
        /// from Dispose() and not from a finalizer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
