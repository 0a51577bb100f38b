/*
 * Stand-in for the ReaLTaiizor control library, which no package registry here serves. It holds
 * only the types and members that the windows' designer code sets or calls, built on the Windows
 * Forms controls: a pink title bar for borderless windows, coloured buttons, text boxes, a combo
 * box that draws its own items, and check boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ReaLTaiizor.Util
{
    public enum HopeButtonType
    {
        /// <summary>
        /// Only Primary and Success exist here, while the library's HopeButtonType also has
        /// Default, Info, Warning and Danger kinds.
        /// </summary>
        Primary,
        Success
    }
}

namespace ReaLTaiizor.Forms
{
    /// <summary>
    /// The title bar of a borderless window: shows the window's text, closes the window from its
    /// close box and moves it while dragged.
    /// </summary>
    public class HopeForm : Control
    {
        private Point dragStart;
        private Rectangle hotBox = Rectangle.Empty;
        private bool pressed;

        public Color ThemeColor { get; set; } = Color.Pink;
        public Color ControlBoxColorN { get; set; } = Color.White;
        public Color ControlBoxColorH { get; set; } = Color.White;
        public Color ControlBoxColorHC { get; set; } = Color.HotPink;
        public Image Image { get; set; }
        public bool MinimizeBox { get; set; } = true;
        public bool MaximizeBox { get; set; } = true;

        public HopeForm()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// The boxes from the right edge: close, then maximise and minimise where they are shown.
        /// </summary>
        private Rectangle[] Boxes()
        {
            int size = Height;
            Rectangle close = new Rectangle(Width - size, 0, size, size);
            Rectangle maximize = MaximizeBox ? new Rectangle(close.X - size, 0, size, size) : Rectangle.Empty;
            Rectangle minimize = MinimizeBox ? new Rectangle((MaximizeBox ? maximize.X : close.X) - size, 0, size, size) : Rectangle.Empty;
            return new[] { close, maximize, minimize };
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(ThemeColor);
            Form form = FindForm();
            TextRenderer.DrawText(g, form == null ? Text : form.Text, Font, new Rectangle(10, 0, Width - 20, Height), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            Rectangle[] boxes = Boxes();
            for (int i = 0; i < boxes.Length; i++)
            {
                Rectangle box = boxes[i];
                if (box.IsEmpty) continue;
                Color color = box != hotBox ? ControlBoxColorN : pressed ? ControlBoxColorHC : ControlBoxColorH;
                Rectangle mark = Rectangle.Inflate(box, -box.Width / 3, -box.Height / 3);
                using (Pen pen = new Pen(color, 2))
                {
                    if (i == 0)
                    {
                        g.DrawLine(pen, mark.Left, mark.Top, mark.Right, mark.Bottom);
                        g.DrawLine(pen, mark.Left, mark.Bottom, mark.Right, mark.Top);
                    }
                    else if (i == 1)
                        g.DrawRectangle(pen, mark);
                    else
                        g.DrawLine(pen, mark.Left, mark.Bottom, mark.Right, mark.Bottom);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            dragStart = e.Location;
            hotBox = Array.Find(Boxes(), box => box.Contains(e.Location));
            pressed = e.Button == MouseButtons.Left;
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Form form = FindForm();
            if (pressed && hotBox.IsEmpty && form != null)
            {
                form.Location = new Point(form.Left + e.X - dragStart.X, form.Top + e.Y - dragStart.Y);
                return;
            }
            Rectangle hot = Array.Find(Boxes(), box => box.Contains(e.Location));
            if (hot != hotBox)
            {
                hotBox = hot;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hotBox = Rectangle.Empty;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            pressed = false;
            Invalidate();
            Form form = FindForm();
            Rectangle[] boxes = Boxes();
            if (form == null || e.Button != MouseButtons.Left || !hotBox.Contains(e.Location)) return;
            if (hotBox == boxes[0])
                form.Close();
            else if (hotBox == boxes[1])
                form.WindowState = form.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
            else
                form.WindowState = FormWindowState.Minimized;
        }
    }
}

namespace ReaLTaiizor.Controls
{
    using ReaLTaiizor.Util;

    /// <summary>
    /// A flat button filled with the colour of its ButtonType.
    /// </summary>
    public class HopeButton : Button
    {
        public HopeButtonType ButtonType { get; set; }
        public Color PrimaryColor { get; set; } = Color.DodgerBlue;
        public Color SuccessColor { get; set; } = Color.MediumSeaGreen;
        public Color DefaultColor { get; set; } = Color.White;
        public Color InfoColor { get; set; } = Color.Gray;
        public Color WarningColor { get; set; } = Color.Orange;
        public Color DangerColor { get; set; } = Color.Red;
        public Color BorderColor { get; set; } = Color.Silver;
        public Color TextColor { get; set; } = Color.White;
        public Color HoverTextColor { get; set; } = Color.Black;

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Any ButtonType but Success fills with PrimaryColor, and HoverTextColor,
            // DefaultColor, InfoColor, WarningColor and DangerColor are stored but never used, so
            // the text keeps TextColor under the mouse, unlike the library button, which recolours
            // on hover.
            g.Clear(ButtonType == HopeButtonType.Success ? SuccessColor : PrimaryColor);
            using (Pen pen = new Pen(BorderColor))
            {
                g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
            TextRenderer.DrawText(g, Text, Font, ClientRectangle, TextColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    public class HopeTextBox : TextBox
    {
        public Color BaseColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        public Color BorderColorA { get; set; }
        public Color BorderColorB { get; set; }
        /// <summary>
        /// Hint, BorderColorA and BorderColorB are only stored: an empty box shows no hint text and
        /// draws the plain TextBox border, unlike the library's text box, which draws both.
        /// </summary>
        public string Hint { get; set; }
    }

    /// <summary>
    /// Draws each item's text itself, since its owner sets DrawMode.OwnerDrawFixed.
    /// </summary>
    public class HopeComboBox : ComboBox
    {
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    public class HopeCheckBox : CheckBox
    {
        public Color CheckedColor { get; set; }
        public Color DisabledColor { get; set; }
        public Color DisabledStringColor { get; set; }
        public Color EnabledCheckedColor { get; set; }
        public Color EnabledStringColor { get; set; }
        /// <summary>
        /// These colours are only stored; the box paints as a standard Windows Forms check box, not
        /// with the library's own drawing.
        /// </summary>
        public Color EnabledUncheckedColor { get; set; }

        public bool Enable
        {
            get { return Enabled; }
            set { Enabled = value; }
        }
    }

    /// <summary>
    /// A plain check box that draws the standard tick box, not the library's sliding switch.
    /// </summary>
    public class HopeSwitch : CheckBox
    {
    }

    public class FoxLabel : Label
    {
    }

    public class TabPage : System.Windows.Forms.TabPage
    {
    }

    public class FormContextMenuStrip : ContextMenuStrip
    {
    }
}
