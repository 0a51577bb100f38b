using System;
using System.Drawing;
using System.Windows.Forms;

public static class FormPositionHelper
{
    /// <summary>
    /// Moves a window that went partly off the working area of its screen back just inside it; a
    /// window that is inside is left where it is.
    /// </summary>
    public static void KeepFormOnScreen(object sender, EventArgs e)
    {
        Form form = sender as Form;
        if (form == null)
        {
            return;
        }

        Rectangle area = Screen.FromControl(form).WorkingArea;
        int x = Math.Max(area.Left, Math.Min(form.Left, area.Right - form.Width));
        int y = Math.Max(area.Top, Math.Min(form.Top, area.Bottom - form.Height));
        if (x != form.Left || y != form.Top)
        {
            form.Location = new Point(x, y);
        }
    }
}
