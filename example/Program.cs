/*
 * Shows one clock control on a plain form and runs the message loop until closed.
 */
using System;
using System.Windows.Forms;
using ControlAnalogicClock;

namespace Example
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form form = new Form();
            form.Controls.Add(new UserControlAnalogicClock());
            Application.Run(form);
        }
    }
}
