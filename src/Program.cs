/*
 * Runs a day-counted trial check stored in application settings, then opens the main MDI window.
 * An unregistered launch updates the recorded elapsed time, saves the settings and shows the
 * TryAndBuy dialog. The window opens only when registered or while the trial has not ended.
 */
using System;
using System.Windows.Forms;
using Take_Covers.Properties;

namespace Take_Covers
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Settings AppsSet = Settings.Default;

            // When toolStrip2 is false and count is already above 1, count goes up by one before
            // the checks.
            if (!AppsSet.toolStrip2 && AppsSet.count > 1) AppsSet.count++;

            if (!AppsSet.register)
            {
                if (!AppsSet.boom)
                {
                    if (AppsSet.count == 0)
                    {
                        AppsSet.count = 1;
                        AppsSet.firstdate = DateTime.Now;
                    }
                    TimeSpan ts = (DateTime.Now) - AppsSet.firstdate;
                    // The trial ends (boom) if the reading is shorter than the last recorded span,
                    // falls before firstdate, or exceeds 20 days; e.g. a stored 5-day span
                    // followed by a 3-day reading sets boom.
                    if (ts >= AppsSet.lastdif && ts.Days <= 20 && ts >= new TimeSpan())
                    {
                        AppsSet.lastdif = ts;
                    }
                    else
                    {
                        AppsSet.boom = true;
                    }
                }
                AppsSet.Save();
                TryAndBuy tryAndBuy = new TryAndBuy();
                // Remaining days shown: a 5-day lastdif gives 15.
                tryAndBuy.Init(AppsSet.boom, 20 - AppsSet.lastdif.Days);
                tryAndBuy.ShowDialog();
            }
            if (!(!AppsSet.register && AppsSet.boom))
            {
                if(args.Length > 0) Application.Run(new MDIParent(args[0]));
                else Application.Run(new MDIParent(""));
            }
        }

    }
}
