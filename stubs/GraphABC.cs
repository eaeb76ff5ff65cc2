// Stand-in for PascalABC.NET's runtime unit GraphABC, with only the members that galdeVia.cs calls:
// a graphics window of 640×480 on Windows Forms. Everything is drawn into a picture in memory that the
// window shows, so the drawing calls also work when no window is open.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace GraphABC
{
    public static class GraphABC
    {
        public static Action<int, int, int> OnMouseDown; //x, y, кнопка мыши

        private static readonly Bitmap picture = new Bitmap(640, 480);
        private static Color brushColor = Color.White, penColor = Color.Black, fontColor = Color.Black;
        private static int fontSize = 10;
        private static Point cursor; //куда пишут Write и Writeln
        private static readonly BlockingCollection<char> keys = new BlockingCollection<char>();
        private static Window window;
        private static Thread windowThread;

        static GraphABC()
        {
            ClearWindow();
        }

        public static Color RGB(int r, int g, int b) => Color.FromArgb(r, g, b);

        public static void SetBrushColor(Color c) => brushColor = c;

        public static void SetPenColor(Color c) => penColor = c;

        public static void SetFontColor(Color c) => fontColor = c;

        public static void SetFontSize(int size) => fontSize = size;

        public static void TextOut(int x, int y, int n) => TextOut(x, y, n.ToString());

        public static void TextOut(int x, int y, string s) => WriteAt(x, y, s);

        public static void Rectangle(int x1, int y1, int x2, int y2) => Shape((g, brush, pen) =>
        {
            g.FillRectangle(brush, x1, y1, x2 - x1, y2 - y1);
            g.DrawRectangle(pen, x1, y1, x2 - x1 - 1, y2 - y1 - 1);
        });

        public static void Line(int x1, int y1, int x2, int y2) => Shape((g, brush, pen) => g.DrawLine(pen, x1, y1, x2, y2));

        public static void Circle(int x, int y, int r) => Shape((g, brush, pen) =>
        {
            g.FillEllipse(brush, x - r, y - r, 2 * r, 2 * r);
            g.DrawEllipse(pen, x - r, y - r, 2 * r, 2 * r);
        });

        public static void ClearWindow()
        {
            Draw(g => g.Clear(Color.White));
            cursor = Point.Empty;
        }

        //перекрашивает в c связную область того же цвета, что точка (x, y)
        public static void FloodFill(int x, int y, Color c)
        {
            lock (picture)
            {
                int width = picture.Width;
                BitmapData data = picture.LockBits(new System.Drawing.Rectangle(Point.Empty, picture.Size),
                    ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
                var pixels = new int[width * picture.Height];
                Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
                int old = pixels[y * width + x], fill = c.ToArgb();
                var points = new Stack<int>();
                if (old != fill) points.Push(y * width + x);
                while (points.Count > 0)
                {
                    int i = points.Pop();
                    if (pixels[i] != old) continue;
                    pixels[i] = fill;
                    if (i % width > 0) points.Push(i - 1);
                    if (i % width < width - 1) points.Push(i + 1);
                    if (i >= width) points.Push(i - width);
                    if (i + width < pixels.Length) points.Push(i + width);
                }
                Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
                picture.UnlockBits(data);
            }
            Repaint();
        }

        internal static void Write(string s) => cursor.X += (int)WriteAt(cursor.X, cursor.Y, s).Width;

        internal static void NewLine()
        {
            using (Font font = CurrentFont())
                cursor = new Point(0, cursor.Y + font.Height);
        }

        //целое число, набранное в окне; Enter его заканчивает
        internal static int ReadInteger()
        {
            string typed = "";
            while (true)
            {
                char key = keys.Take();
                if (key == '\r' && typed != "") return int.Parse(typed);
                // Only digit keys are kept and Enter ends the number, so a minus sign cannot be
                // typed and this stub cannot read a negative number, unlike PascalABC.NET's
                // ReadInteger, which accepts a signed integer.
                if (char.IsDigit(key))
                {
                    typed += key;
                    Write(key.ToString());
                }
            }
        }

        //открывает окно в его собственном потоке и ждёт, пока оно покажется
        internal static void Open()
        {
            var shown = new ManualResetEvent(false);
            windowThread = new Thread(() =>
            {
                var w = new Window();
                w.Shown += (s, e) => shown.Set();
                w.MouseDown += (s, e) => OnMouseDown?.Invoke(e.X, e.Y,
                    e.Button == MouseButtons.Left ? 1 : e.Button == MouseButtons.Right ? 2 : 0);
                w.KeyPress += (s, e) => keys.Add(e.KeyChar);
                w.FormClosed += (s, e) => Environment.Exit(0);
                window = w;
                Application.Run(w);
            });
            windowThread.SetApartmentState(ApartmentState.STA);
            windowThread.Start();
            shown.WaitOne();
        }

        internal static void WaitForClose() => windowThread?.Join();

        //пишет s в (x, y) на прямоугольнике цвета кисти и возвращает его размер
        private static SizeF WriteAt(int x, int y, string s)
        {
            SizeF size = SizeF.Empty;
            Shape((g, brush, pen) =>
            {
                using (Font font = CurrentFont())
                using (var text = new SolidBrush(fontColor))
                {
                    size = g.MeasureString(s, font);
                    g.FillRectangle(brush, x, y, size.Width + 1, size.Height); //+1: последний столбец буквы
                    g.DrawString(s, font, text, x, y);
                }
            });
            return size;
        }

        private static Font CurrentFont() => new Font(FontFamily.GenericSansSerif, fontSize);

        private static void Shape(Action<Graphics, Brush, Pen> draw) => Draw(g =>
        {
            using (var brush = new SolidBrush(brushColor))
            using (var pen = new Pen(penColor))
                draw(g, brush, pen);
        });

        private static void Draw(Action<Graphics> draw)
        {
            lock (picture)
                using (Graphics g = Graphics.FromImage(picture))
                    draw(g);
            Repaint();
        }

        //показывает картинку в окне: сразу в потоке окна, иначе через его очередь сообщений
        private static void Repaint()
        {
            Window w = window;
            if (w == null || !w.IsHandleCreated) return;
            if (w.InvokeRequired) w.BeginInvoke((MethodInvoker)w.Invalidate);
            else w.Refresh();
        }

        private class Window : Form
        {
            public Window()
            {
                Text = "GraphABC";
                ClientSize = picture.Size;
                FormBorderStyle = FormBorderStyle.FixedSingle;
                MaximizeBox = false;
                DoubleBuffered = true;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                lock (picture)
                    e.Graphics.DrawImage(picture, 0, 0);
            }
        }
    }
}

namespace GraphABCHelper_implementation______
{
    public static class GraphABCHelper_implementation______
    {
        public static void __InitializeModule__() { }
    }
}

namespace GraphABC_implementation______
{
    public static class GraphABC_implementation______
    {
        public static void __InitializeModule__() => GraphABC.GraphABC.Open();

        public static void __FinalizeModule__() => GraphABC.GraphABC.WaitForClose();
    }
}
