using System.Windows.Forms;

namespace App.FileTypeViews
{
    /// <summary>
    /// The wait cursor over a form while it works; the wait begins when the state is made.
    /// </summary>
    class WaitState
    {
        readonly Form form;

        internal WaitState(Form form)
        {
            this.form = form;
            BeginWait();
        }

        internal void BeginWait()
        {
            form.UseWaitCursor = true;
        }

        internal void EndWait()
        {
            form.UseWaitCursor = false;
        }
    }
}
