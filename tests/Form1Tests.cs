using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApp1.Tests
{
    // One class, so that its tests, which share the machine's "Bond" processes, never run side by side.
    public class Form1Tests
    {
        static Form1Tests()
        {
            // As Program sets up before it creates Form1.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }

        private static T Field<T>(object form, string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(form);
        }

        // Pumps the window's messages until done, or until 3 s have passed.
        private static void Pump(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 3000)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        [Fact]
        public void OpensSpeedometerWithResourceFontAt72PointItalic()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                Font font = Field<Label>(form, "textSpeed").Font;
                Assert.Equal("Speedometer", form.Text);
                Assert.Equal(Field<PrivateFontCollection>(null, "pfc").Families[0].Name, font.FontFamily.Name);
                Assert.Equal(72, font.SizeInPoints);
                Assert.True(font.Italic);
            }
        }

        [Fact]
        public void ShowsLargerSpeedOfBondTruncated()
        {
            string bondPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/Bond");
            Process bond = Process.Start(new ProcessStartInfo(bondPath, "-12.7 9.3") { UseShellExecute = false, RedirectStandardInput = true });
            using (Form1 form = new Form1())
            {
                form.Show();
                Label label = Field<Label>(form, "textSpeed");
                try
                {
                    Pump(() => label.Text == "12");
                    Assert.Equal("12", label.Text);

                    bond.StandardInput.WriteLine("0 30.9");
                    Pump(() => label.Text == "30");
                    Assert.Equal("30", label.Text);

                    // The window closes just after a tick starts a loop, so that no later tick asks it
                    // to stop: it ends after its next pass.
                    Pump(() => !Field<bool>(form, "isBusy"));
                    Pump(() => Field<bool>(form, "isBusy"));
                    form.Close();
                    Pump(() => !Field<bool>(form, "isBusy"));
                    Assert.False(Field<bool>(form, "isBusy"));
                }
                finally
                {
                    // The game closes: let the last pass end before the window goes.
                    bond.StandardInput.Close();
                    bond.WaitForExit();
                    Pump(() => !Field<bool>(form, "isBusy"));
                }
            }
        }

        [Fact]
        public void ShowsNothingWithoutBond()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                Label label = Field<Label>(form, "textSpeed");
                Pump(() => label.Text != "");
                Assert.Equal("", label.Text);
            }
        }
    }
}
