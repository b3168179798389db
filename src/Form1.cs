using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MemoryX;
using WindowsFormsApp1.Properties;

namespace WindowsFormsApp1
{
    public partial class Form1 : Form
    {
        protected bool isBusy = false;
        protected bool cancelPending = false;
        protected Random randy = null;

        public Form1()
        {
            InitializeComponent();

            AddFont(Resources.Serpentine_LightOblique);
            // Families[0] is the only font ever added.
            textSpeed.Font = new Font(pfc.Families[0], 72, FontStyle.Italic, GraphicsUnit.Point, 0);
        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }

        [DllImport("gdi32.dll")]
        private static extern IntPtr AddFontMemResourceEx(IntPtr pbFont, uint cbFont, IntPtr pdv, [In] ref uint pcFonts);

        static PrivateFontCollection pfc = new PrivateFontCollection();
        static uint cFonts = 0;
        private static void AddFont(byte[] fontdata)
        {
            // This block is never freed, because the collection reads the font from it while the
            // font is in use.
            IntPtr pFont = Marshal.AllocCoTaskMem(fontdata.Length);
            Marshal.Copy(fontdata, 0, pFont, fontdata.Length);
            AddFontMemResourceEx(pFont, (uint)fontdata.Length, IntPtr.Zero, ref cFonts);
            ++cFonts;
            pfc.AddMemoryFont(pFont, fontdata.Length);
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox31_Click(object sender, EventArgs e)
        {

        }

        private void label1_Click_1(object sender, EventArgs e)
        {

        }

        private void pictureBox38_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The timer fires every 20 ms but each pass of the loop sleeps 25 ms, so a tick usually
        /// finds the loop busy and asks it to stop after its current pass. The next free tick then
        /// starts a fresh loop.
        /// </summary>
        private async void MainGameTimerEvent(object sender, EventArgs e)
        {
            if (isBusy)
            {
                // Request cancel
                cancelPending = true;
                // Return and wait for one to be available
                return;
            }
            isBusy = true;
            await doWork();
            runWorkerCompleted();
        }

        private void textSpeed_Click(object sender, EventArgs e)
        {

        }

        private Task doWork()
        {
            return Task.Run(() =>
            {
                // The loop ends as soon as no "Bond" process exists; later ticks keep checking for
                // it.
                while (Process.GetProcessesByName("Bond").Length > 0)
                {
                    if (cancelPending)
                    {
                        cancelPending = false;
                        break;
                    }
                    Memory m = new Memory();
                    string processName = "Bond";

                    int walkSpeedAddress = 0x431B87F8; //this is the walk/jog(single) & dash(single) variable

                    int runSpeedAddress = 0x431B87FC; //this is the running(double) & ski/snowbike(single) variable

                    // Get handle of the process
                    m.GetProcessHandle(processName);

                    byte[] data = m.ReadMemory(walkSpeedAddress, 4);
                    float walkSpeed = BitConverter.ToSingle(data, 0);
                    // Get absolute value of the float, positive only
                    walkSpeed = System.Math.Abs(walkSpeed);

                    byte[] data2 = m.ReadMemory(runSpeedAddress, 4);
                    float runSpeed = BitConverter.ToSingle(data2, 0);
                    runSpeed = System.Math.Abs(runSpeed);

                    setLabelText(getMaxIntValue(walkSpeed, runSpeed).ToString());
                    Thread.Sleep(25);
                }
            });
        }

        /// <summary>
        /// Returns the larger magnitude, truncated toward zero, e.g. 12.7 and 9.3 give 12. If
        /// walkSpeed is 0, runSpeed is used. NaN or infinity makes the decimal cast throw
        /// OverflowException.
        /// </summary>
        private decimal getMaxIntValue(float walkSpeed, float runSpeed)
        {
            if (walkSpeed > 0 && walkSpeed > runSpeed)
            {
                runSpeed = walkSpeed;
            }
            // Truncate fractional parts
            decimal result = (decimal)runSpeed;
            result = decimal.Truncate(result);

            return result;
        }

        private void runWorkerCompleted()
        {
            // Clearing here drops a cancel request that arrived after the loop had already ended,
            // so it cannot stop the next run at once.
            cancelPending = false;
            isBusy = false;
        }

        protected void setLabelText(string text)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.textSpeed.InvokeRequired)
            {
                // Invoke blocks the worker until the UI thread has set the text.
                try
                {
                    this.textSpeed.Invoke((MethodInvoker)delegate
                    {
                        this.textSpeed.Text = text;
                    });
                }
                catch (InvalidOperationException)
                {
                    // The form has been closed: the loop ends after this pass.
                    cancelPending = true;
                }
            }
            else
            {
                this.textSpeed.Text = text;
            }
        }
    }
}
