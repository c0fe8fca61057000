using System.Drawing;
using System.Windows.Forms;

namespace GenericUILib
{
    /// <summary>
    /// Places forms on the screen relative to the control that opens them.
    /// </summary>
    public static class PositionForms
    {
        public enum PositionStage
        {
            Center,
            TR,
            BelowCenter
        }

        /// <summary>
        /// The screen position for the child's top-left corner. Center centres it on the parent,
        /// TR puts it in the parent's top-right corner, and BelowCenter centres it across and puts
        /// its top at the parent's middle.
        /// </summary>
        public static Point GetChildFormPosition(Control parent, Form child, PositionStage stage = PositionStage.Center)
        {
            Rectangle area = parent.RectangleToScreen(parent.ClientRectangle);
            int centreX = area.Left + (area.Width - child.Width) / 2;
            switch (stage)
            {
                case PositionStage.TR:
                    return new Point(area.Right - child.Width, area.Top);
                case PositionStage.BelowCenter:
                    return new Point(centreX, area.Top + area.Height / 2);
                default:
                    return new Point(centreX, area.Top + (area.Height - child.Height) / 2);
            }
        }

        public static void PositionChildForm(Control parent, Form child, PositionStage stage)
        {
            PositionForm(child, GetChildFormPosition(parent, child, stage));
        }

        public static void PositionForm(Form form, Point location)
        {
            form.StartPosition = FormStartPosition.Manual;
            form.Location = location;
        }

        public static void ResizeForm(Form form, Size size)
        {
            form.Size = size;
        }
    }
}
