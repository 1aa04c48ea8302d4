using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Pollock.Tests
{
    /// <summary>
    /// Drives the main window as the program starts it: mouse events and menu clicks go through its
    /// handlers, text is typed into the Text window's box, and the picture is read through its paint.
    /// </summary>
    public class PollockTests : IDisposable
    {
        private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly Form1 m_form = new Form1();

        public PollockTests()
        {
            m_form.Show();
        }

        public void Dispose()
        {
            if (!m_form.IsDisposed)
                m_form.Close();
        }

        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, Hidden).GetValue(owner);
        }

        private TProject Project { get { return (TProject)Field(m_form, "m_project"); } }
        private FormText TextWindow { get { return (FormText)Field(Project, "m_formText"); } }
        private FormSetup SetupWindow { get { return (FormSetup)Field(Project, "m_formSetup"); } }
        private ArrayList Strokes { get { return (ArrayList)Field(Project, "m_arrayList"); } }

        private T Setup<T>(string name)
        {
            return (T)Field(SetupWindow, name);
        }

        private void Type(string text)
        {
            ((RichTextBox)Field(TextWindow, "richTextBox1")).Text = text;
        }

        private void Mouse(string what, MouseButtons button, int x, int y)
        {
            typeof(Control).GetMethod("OnMouse" + what, Hidden).Invoke(m_form, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        // Presses at the first point, moves a pixel at a time to the second and releases there.
        private void Drag(MouseButtons button, int x1, int y1, int x2, int y2)
        {
            Mouse("Down", button, x1, y1);
            int steps = Math.Max(Math.Abs(x2 - x1), Math.Abs(y2 - y1));
            for (int i = 1; i <= steps; i++)
                Mouse("Move", button, x1 + (x2 - x1) * i / steps, y1 + (y2 - y1) * i / steps);
            Mouse("Up", button, x2, y2);
        }

        private TSymbol[] Stroke(int index)
        {
            return ((ArrayList)Strokes[index]).Cast<TSymbol>().ToArray();
        }

        private static string Text(TSymbol[] stroke)
        {
            return string.Concat(stroke.Select(symbol => Field(symbol, "m_symbol")));
        }

        private Bitmap Paint()
        {
            Bitmap picture = new Bitmap(800, 600);
            using (Graphics g = Graphics.FromImage(picture))
                typeof(Control).GetMethod("OnPaint", Hidden).Invoke(m_form, new object[] { new PaintEventArgs(g, new Rectangle(0, 0, 800, 600)) });
            return picture;
        }

        private static bool Inked(Bitmap picture, int x, int y)
        {
            for (int dx = -6; dx <= 6; dx++)
                for (int dy = -6; dy <= 6; dy++)
                    if (picture.GetPixel(x + dx, y + dy).GetBrightness() < 0.5)
                        return true;
            return false;
        }

        private void Click(string menuItem)
        {
            ((MenuItem)Field(m_form, menuItem)).PerformClick();
        }

        [Fact]
        public void StartShowsAWhiteCanvasOnGreyWithTheTextAndSetupWindows()
        {
            using (Bitmap picture = Paint())
            {
                Assert.Equal(Color.White.ToArgb(), picture.GetPixel(639, 479).ToArgb());
                Assert.Equal(Color.Gray.ToArgb(), picture.GetPixel(640, 480).ToArgb());
            }
            Assert.True(TextWindow.Visible);
            Assert.True(SetupWindow.Visible);
            Assert.NotEmpty(Setup<ComboBox>("comboBox1").Items);
            Assert.Equal((int)(SetupWindow.GetFont().Height / 3), Project.GetDistance());
        }

        [Fact]
        public void LeftDragPlacesTheTypedCharactersAlongThePathUntilTheTextIsUsedUp()
        {
            Type("Hello");
            Drag(MouseButtons.Left, 10, 100, 300, 100);

            TSymbol[] stroke = Stroke(0);
            int spacing = (int)Project.GetDistance();
            Assert.Equal("Hello", Text(stroke));
            Assert.Equal(Enumerable.Range(0, 5).Select(i => 10 + i * spacing), stroke.Select(symbol => symbol.GetX()));
            Assert.Equal(0, TextWindow.GetCharacterCount());
            using (Bitmap picture = Paint())
                Assert.True(Inked(picture, 10, 100));

            Drag(MouseButtons.Left, 10, 200, 300, 200);
            Assert.Single(Strokes);
        }

        [Theory]
        [InlineData(10, 300, 300, 300, 0)]
        [InlineData(100, 400, 100, 10, 270)]
        [InlineData(100, 10, 100, 400, 90)]
        public void SymbolsTurnClockwiseOnScreenToFollowTheStroke(int x1, int y1, int x2, int y2, int clockwise)
        {
            Type("abcd");
            Drag(MouseButtons.Left, x1, y1, x2, y2);

            foreach (TSymbol symbol in Stroke(0))
                Assert.Equal(clockwise, ((float)Field(symbol, "m_angle") % 360 + 360) % 360, 3);
        }

        private T[] PaintStroke<T>(string modeButton, int y, Func<TSymbol, T> read)
        {
            Setup<RadioButton>(modeButton).Checked = true;
            Type(new string('W', 40));
            Drag(MouseButtons.Left, 10, y, 700, y);
            return Stroke(Strokes.Count - 1).Select(read).ToArray();
        }

        [Fact]
        public void ColourModesColourTheSymbols()
        {
            Func<TSymbol, int> red = symbol => ((SolidBrush)Field(symbol, "m_brush")).Color.ToArgb() & 0xFF0000;
            int black = SetupWindow.GetColor().ToArgb() & 0xFF0000;

            Assert.All(PaintStroke("colorModeNormal", 50, red), value => Assert.Equal(black, value));
            int[] gradient = PaintStroke("colorModeGradient", 100, red).Select(value => value >> 16).ToArray();
            Assert.Equal(new[] { 0, 25, 51, 76, 102, 127, 153, 178, 204, 178, 153 }, gradient.Take(11));
            Assert.Equal(0, PaintStroke("colorModeGradient", 150, red)[0]);
            Assert.True(PaintStroke("colorModeRandom", 200, red).Distinct().Count() > 1);
        }

        [Fact]
        public void LineModesSizeTheSymbols()
        {
            Func<TSymbol, float> size = symbol => ((Font)Field(symbol, "m_font")).Size;

            Assert.All(PaintStroke("lineModeNormal", 50, size), value => Assert.Equal(14f, value));
            Assert.Equal(new[] { 28f, 14f, 14f }, PaintStroke("lineModeBegin", 100, size).Take(3));
            float[] gradient = PaintStroke("lineModeGradient", 150, size);
            Assert.Equal(14f, gradient[0]);
            Assert.True(gradient[1] < gradient[0] && gradient[2] < gradient[1]);
            Assert.Equal(1f, gradient.Last());
            Assert.Equal(14f, PaintStroke("lineModeGradient", 200, size)[0]);
        }

        [Fact]
        public void SetupChoicesApplyToTheNextStrokeOnly()
        {
            Type("ab");
            Drag(MouseButtons.Left, 10, 100, 300, 100);
            ComboBox fonts = Setup<ComboBox>("comboBox1");
            fonts.SelectedIndex = fonts.Items.Count - 1;
            Setup<NumericUpDown>("numericUpDown1").Value = 30;
            Type("ab");
            Drag(MouseButtons.Left, 10, 200, 300, 200);

            Font before = (Font)Field(Stroke(0)[0], "m_font");
            Font after = (Font)Field(Stroke(1)[0], "m_font");
            Assert.Equal(14f, before.Size);
            Assert.Equal(30f, after.Size);
            Assert.Equal(((FontFamily)fonts.SelectedItem).Name, after.FontFamily.Name);
            Assert.Equal((int)(SetupWindow.GetFont().Height / 3), Stroke(1)[1].GetX() - Stroke(1)[0].GetX());
        }

        [Fact]
        public void RightDragPansTheCanvasWithItsStrokesAndNewStrokesLandUnderTheMouse()
        {
            Type("W");
            Drag(MouseButtons.Left, 100, 100, 100, 100);
            Drag(MouseButtons.Right, 200, 200, 230, 220);

            using (Bitmap picture = Paint())
            {
                Assert.Equal(Color.Gray.ToArgb(), picture.GetPixel(29, 19).ToArgb());
                Assert.Equal(Color.White.ToArgb(), picture.GetPixel(30, 20).ToArgb());
                Assert.True(Inked(picture, 130, 120));
                Assert.False(Inked(picture, 100, 100));
            }
            Assert.Single(Strokes);

            Type("b");
            Drag(MouseButtons.Left, 150, 150, 150, 150);
            Assert.Equal(new Point(120, 130), new Point(Stroke(1)[0].GetX(), Stroke(1)[0].GetY()));
        }

        [Fact]
        public void RightClicksUndoTheLastStrokesOneByOne()
        {
            Type("ab");
            Drag(MouseButtons.Left, 10, 100, 100, 100);
            Type("cd");
            Drag(MouseButtons.Left, 10, 200, 100, 200);

            Drag(MouseButtons.Right, 50, 50, 50, 50);
            Assert.Equal("ab", Text(Stroke(0)));
            Assert.Single(Strokes);
            Drag(MouseButtons.Right, 50, 50, 50, 50);
            Assert.Empty(Strokes);
            Drag(MouseButtons.Right, 50, 50, 50, 50);
            Assert.Empty(Strokes);
        }

        [Fact]
        public void RightPressDuringALeftDragLeavesThatStrokeOut()
        {
            Type("abcdef");
            Mouse("Down", MouseButtons.Left, 10, 100);
            Mouse("Move", MouseButtons.Left, 40, 100);
            Mouse("Down", MouseButtons.Right, 40, 100);
            Mouse("Up", MouseButtons.Right, 40, 100);
            Mouse("Move", MouseButtons.Left, 80, 100);
            Mouse("Up", MouseButtons.Left, 80, 100);

            Assert.Empty(Strokes);
            Assert.Equal(4, TextWindow.GetCharacterCount());
        }

        // Answers the New dialog from inside its modal loop.
        private void AnswerNew(int width, int height, string button)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                FormNew dialog = Application.OpenForms.OfType<FormNew>().FirstOrDefault(form => form.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                ((NumericUpDown)Field(dialog, "numericUpDown1")).Value = width;
                ((NumericUpDown)Field(dialog, "numericUpDown2")).Value = height;
                ((Button)Field(dialog, button)).PerformClick();
            };
            timer.Start();
            Click("menuItemNew");
            timer.Dispose();
        }

        [Fact]
        public void FileNewMakesAPictureOfTheChosenSizeOnOkAndKeepsThePictureOnCancel()
        {
            TProject first = Project;
            FormSetup firstSetup = SetupWindow;
            AnswerNew(300, 200, "button2");
            Assert.Same(first, Project);

            AnswerNew(300, 200, "button1");
            Assert.NotSame(first, Project);
            Assert.True(firstSetup.IsDisposed);
            Assert.True(SetupWindow.Visible);
            using (Bitmap picture = Paint())
            {
                Assert.Equal(Color.White.ToArgb(), picture.GetPixel(299, 199).ToArgb());
                Assert.Equal(Color.Gray.ToArgb(), picture.GetPixel(300, 200).ToArgb());
            }
        }

        [Fact]
        public void SaveWritesTheFinishedStrokesIntoAJpegOfTheCanvas()
        {
            Type("WW");
            Drag(MouseButtons.Left, 100, 100, 200, 100);
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".jpg");

            // What File > Save does once its dialog has a name.
            Project.WriteArrays();
            Project.Save(path);

            using (Bitmap saved = new Bitmap(path))
            {
                Assert.Equal(new Size(640, 480), saved.Size);
                Assert.True(Inked(saved, 100, 100));
            }
            File.Delete(path);
        }

        [Fact]
        public void ExitClosesTheMainTextAndSetupWindows()
        {
            FormText text = TextWindow;
            FormSetup setup = SetupWindow;
            Click("menuItemExit");

            Assert.True(m_form.IsDisposed);
            Assert.True(text.IsDisposed);
            Assert.True(setup.IsDisposed);
        }
    }
}
