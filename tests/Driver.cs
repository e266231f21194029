using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FieldCalc01.Tests
{
    /// <summary>
    /// A loaded Main form, as Program.Main shows it, driven through its own controls. A timer
    /// answers the message boxes and file dialogs it opens, in the order queued by Answers.
    /// </summary>
    internal sealed class Driver : IDisposable
    {
        private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

        public readonly Main Form;
        public readonly List<string> Messages = new List<string>();
        private readonly Queue<object> answers = new Queue<object>();
        private readonly Timer timer = new Timer { Interval = 50 };

        public Driver()
        {
            // What a new program start has in the engine's static settings.
            Pic2Mag.G_zelta = 3;
            Pic2Mag.G_Thickness = 0;
            // Mono's file dialogs open on the Desktop when the last folder they used is gone, and
            // then refuse a typed path while the Desktop folder does not exist.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            Form = new Main();
            Form.Show();
            Application.DoEvents();
            timer.Tick += Answer;
            timer.Start();
        }

        /// <summary>A DialogResult for each message box, a file path for each file dialog.</summary>
        public void Answers(params object[] next)
        {
            foreach (object answer in next)
            {
                answers.Enqueue(answer);
            }
        }

        private void Answer(object sender, EventArgs e)
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => !(f is Main)).ToList())
            {
                object answer = answers.Count > 0 ? answers.Dequeue() : DialogResult.Cancel;
                FieldInfo text = open.GetType().GetField("msgbox_text", Hidden);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(open));
                    open.DialogResult = answer is DialogResult ? (DialogResult)answer : DialogResult.OK;
                }
                else if (answer is string)
                {
                    Controls(open).OfType<ComboBox>().ElementAt(1).Text = (string)answer;
                    Controls(open).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
                }
                else
                {
                    open.DialogResult = DialogResult.Cancel;
                }
            }
        }

        private static IEnumerable<Control> Controls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
        }

        public T Get<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true)[0];
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
        }

        public void MouseDown(string control, MouseButtons button, int x = 0, int y = 0)
        {
            typeof(Control).GetMethod("OnMouseDown", Hidden).Invoke(Get<Control>(control), new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        /// <summary>Left click on the picture where drawing pixel (x, y) is shown.</summary>
        public void ClickPicture(int x, int y)
        {
            PictureBox viewer = Get<PictureBox>("viewer");
            int width = viewer.Width - 1;
            int height = viewer.Height - 1;
            MouseDown("viewer", MouseButtons.Left, x - (Pic2Mag.pixwin - width) / 2, y - Pic2Mag.pixwin + height + (Pic2Mag.pixwin - height) / 2);
        }

        /// <summary>Types text into the X,Y box and presses Enter.</summary>
        public void Type(string text)
        {
            TextBox box = Get<TextBox>("textBoxXY");
            box.Text = text;
            typeof(Control).GetMethod("OnKeyDown", Hidden).Invoke(box, new object[] { new KeyEventArgs(Keys.Return) });
        }

        public void Import(string file)
        {
            Answers(file);
            Click("ImportDataButton");
        }

        public string Label(string name)
        {
            return Get<Label>(name).Text;
        }

        public static Color Pixel(int x, int y)
        {
            return Color.FromArgb(Pic2Mag.G_inputimage00[x, y, 0], Pic2Mag.G_inputimage00[x, y, 1], Pic2Mag.G_inputimage00[x, y, 2]);
        }

        /// <summary>How many drawing pixels have this colour.</summary>
        public static int Count(Color colour)
        {
            int count = 0;
            for (int x = 0; x < Pic2Mag.pixwin; x++)
            {
                for (int y = 0; y < Pic2Mag.pixwin; y++)
                {
                    if (Pixel(x, y).ToArgb() == colour.ToArgb())
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        public static string TempFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "fieldcalc-" + Guid.NewGuid().ToString("N"))).FullName;
        }

        public void Dispose()
        {
            timer.Dispose();
            Form.Close();
            Form.Dispose();
        }
    }
}
