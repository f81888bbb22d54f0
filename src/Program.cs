/*
 * Runs the main form only when this process is the first to create the mutex named by
 * Constants.MUTEX_NAME. A later instance finds the mutex already there and only shows an
 * already-running message.
 */
using MagEditWin10.Common;
using MagEditWin10.Config;
using System;
using System.Threading;
using System.Windows.Forms;

namespace MagEditWin10
{
    static class Program
    {
        public static FormMain ApplicationMainForm { get; private set; }

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                bool createdNew;
                var mutex = new Mutex(true, Constants.MUTEX_NAME, out createdNew);
                if (createdNew)
                {
                    try
                    {
                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);

                        // The form is stored in ApplicationMainForm before Run starts the message
                        // loop, so the property is set for as long as the form runs.
                        ApplicationMainForm = new FormMain();

                        Application.Run(ApplicationMainForm);
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message, "エラー"); }
                    finally
                    {
                        // This thread has owned the mutex since creating it, so it releases the
                        // mutex here after Run returns or throws, then closes it.
                        mutex.ReleaseMutex();
                        mutex.Close();
                    }
                }
                else
                {
                    MessageBox.Show("MagEdit for Windows 10 は既に起動しています。");
                }
            }
            catch
            {
                // Any exception outside the inner try, including one raised while creating the
                // mutex, ends with the same already-running message.
                MessageBox.Show("MagEdit for Windows 10 は既に起動しています。");
            }
        }
    }
}
