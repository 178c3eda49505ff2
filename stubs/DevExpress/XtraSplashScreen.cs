// Stand-in for DevExpress.XtraSplashScreen and DevExpress.XtraWaitForm (no registry serves them):
// the splash form is shown on the calling thread and stays up until CloseForm.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraWaitForm
{
    public class WaitForm : XtraForm
    {
        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}

namespace DevExpress.XtraSplashScreen
{
    public static class SplashScreenManager
    {
        private static Form form;

        public static void ShowForm(Type type)
        {
            CloseForm(false);
            form = (Form)Activator.CreateInstance(type);
            form.Show();
            // Because the form lives on the calling thread, it repaints only when that thread
            // pumps messages; DoEvents paints it once. DevExpress instead keeps its splash form
            // responsive on a separate thread while the caller works.
            Application.DoEvents();
        }

        public static void CloseForm(bool throwExceptionIfAlreadyClosed)
        {
            if (form == null)
            {
                if (throwExceptionIfAlreadyClosed)
                {
                    throw new InvalidOperationException("The splash form is not shown.");
                }
                return;
            }
            form.Close();
            form.Dispose();
            form = null;
        }
    }
}
