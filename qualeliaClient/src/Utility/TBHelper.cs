/*
 * Helpers that update WinForms text boxes and labels only when the shown value actually differs,
 * formatting numbers, hex values and single bits as text. The same class also sends edit-control
 * messages through SendMessage to map between character indexes and client coordinates in a
 * TextBox.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using qualelia.Utility.Win32;

namespace qualelia.Utility
{
    public class TBHelper
    {
        private const int EM_LINEINDEX = 0x00BB;
        private const int EM_POSFROMCHAR = 0x00D6;
        private const int EM_CHARFROMPOS = 0x00D7;

        [DllImport("user32", EntryPoint = "SendMessage", CharSet=CharSet.Auto)]
        private extern static int SendMessageInt(IntPtr handle, int msg, int wParam, int lParam);

        /// <summary>
        /// Assigns only when the text differs, so an unchanged value leaves the control untouched.
        /// Every numeric overload formats its value and then funnels through here.
        /// </summary>
        public static void Update(TextBox tb, string newText)
        {
            if (tb.Text != newText)
            {
                tb.Text = newText;
            }
        }

        public static void Update(Label lb, string newText)
        {
            if (lb.Text != newText)
            {
                lb.Text = newText;
            }
        }

        //Label methods
        public static void Update(Label lb, UInt32 val, int bitnr, Color onColor, Color offColor)
        {
            // The mask selects a single bit: for val 0x0A and bitnr 3, d is 8 and val & d is 8, so
            // the label shows "1" in onColor. A uint shift uses only the low five bits of bitnr,
            // so bitnr 32 acts like 0.
            UInt32 d = (UInt32)1 << bitnr;
            string t = (((val & d)>0)?"1":"0");
            Color c= ((val&d)>0)?onColor:offColor;
            if (lb.Text != t)
            {
                lb.Text = t;
            }
            if (lb.BackColor != c)
            {
                lb.BackColor=c;
            }
        }

        public static void Update(TextBox tb, byte val)
        {
            Update(tb, val.ToString());
        }

        public static void Update(TextBox tb, sbyte val)
        {
            Update(tb, val.ToString());
        }

        public static void Update(TextBox tb, char val)
        {
            Update(tb, val.ToString());
        }

        public static void Update(TextBox tb, Int16 val)
        {
            Update(tb, val.ToString());
        }

        public static void Update(TextBox tb, UInt16 val)
        {
            Update(tb, val.ToString());
        }

        public static void Update(TextBox tb, Int32 val)
        {
            Update(tb, val.ToString());
        }

        public static void Update(TextBox tb, UInt32 val)
        {
            Update(tb, val.ToString());
        }

        /// <summary>
        /// Formats with the current culture, so the decimal separator can vary between machines.
        /// </summary>
        public static void Update(TextBox tb, float val)
        {
            Update(tb, val.ToString());
        }

        public static void Update(TextBox tb, double val)
        {
            Update(tb, val.ToString());
        }

        public static void UpdateHex(TextBox tb, int newValue, int digits)
        {
            // The digits value is a minimum width: 255 with 4 digits gives "0x00FF". A negative
            // value is written in two's complement, so -1 gives "0xFFFFFFFF".
            string s = "0x" + newValue.ToString("X"+digits.ToString());
            Update(tb, s);
        }

        public static void UpdateHex(TextBox tb, byte newValue)
        {
            string s = "0x" + newValue.ToString("X2");
            Update(tb, s);
        }

        public static void UpdateBackColor(TextBox tb, Color backColor)
        {
            if (tb.BackColor == backColor)
                return;
            tb.BackColor = backColor;
            // The NOMOVE, NOSIZE, NOZORDER and NOACTIVATE flags leave position, size, z-order and
            // activation as they are. That leaves DRAWFRAME to make the window redraw its frame
            // with the new color.
            WindowsAPI.SetWindowPos(
                tb.Handle, 
                IntPtr.Zero,
                0,0,0,0,
                WindowsAPI.FLAGS.SWP_DRAWFRAME |
                WindowsAPI.FLAGS.SWP_NOACTIVATE |
                WindowsAPI.FLAGS.SWP_NOMOVE |
                WindowsAPI.FLAGS.SWP_NOSIZE |
                WindowsAPI.FLAGS.SWP_NOZORDER);
        }

        public static void UpdateBackColor(Label label, Color backColor)
        {
            if (label.BackColor == backColor)
                return;
            label.BackColor = backColor;
            WindowsAPI.SetWindowPos(
                label.Handle,
                IntPtr.Zero,
                0,0,0,0,
                WindowsAPI.FLAGS.SWP_DRAWFRAME |
                WindowsAPI.FLAGS.SWP_NOACTIVATE |
                WindowsAPI.FLAGS.SWP_NOMOVE |
                WindowsAPI.FLAGS.SWP_NOSIZE |
                WindowsAPI.FLAGS.SWP_NOZORDER);
        }

        public static Point PosFromChar(TextBox txt, int charIndex)
        {
            // The result packs the client x coordinate in the low word and y in the high word.
            // Point(int) splits it the same way.
            Int32 lp = SendMessageInt(txt.Handle, EM_POSFROMCHAR, charIndex, 0);
            return new Point(lp);
        }

        /// <param name="txt">TextBox</param>
        /// <param name="pt">Client Coordinate</param>
        public static int CharFromPos(TextBox txt, Point pt)
        {
	        // Prepare lParam to hold an x and y coordinate
	        int lParam = (pt.X & 0xFFFF) + ((pt.Y & 0xFFFF) << 16);

	        // lParam carries x in its low 16 bits and y in its high 16 bits. For example, (10, 20)
	        // becomes 0x0014000A.
	        int index = SendMessageInt(txt.Handle, EM_CHARFROMPOS, 0, lParam);
            int line = (index & 0x0000FFFF) >> 16;

            // The low word of the EM_CHARFROMPOS result is the character index.
            int charInLine = index & 0x0000FFFF;

            int start = SendMessageInt(txt.Handle, EM_LINEINDEX, line, 0);

            return start + charInLine;
        }


    }
}
