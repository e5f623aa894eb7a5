// Stand-in for the GraphABC runtime unit (a graphics window), which can't be had here. Written
// from the program's calls, with only the members they use: a Windows Forms window on a thread of
// its own, showing an off-screen picture that the program's thread draws on.
namespace GraphABC
{
	using System;
	using System.Collections.Concurrent;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Threading;
	using System.Windows.Forms;
	
	/// <summary>The current font; the program sets its Color, Size (points) and Style.</summary>
	public class GraphABCFont
	{
		public string Name = "Arial";
		public Color Color = Color.Black;
		public int Size = 10;
		public FontStyleType Style = FontStyleType.fsNormal;
	}
	
	public class Picture
	{
		Image image;
		
		public Picture(string fileName) { image = Image.FromFile(fileName); }
		
		/// <summary>Draws the picture scaled into the box.</summary>
		public void Draw(int x, int y, int w, int h) { GraphABC.Paint(g => g.DrawImage(image, x, y, w, h)); }
	}
	
	/// <summary>
	/// The window. It is also the program's IOSystem: a read shows an input line at the bottom of
	/// the window and waits for Enter.
	/// </summary>
	public class GraphABCWindow : Form, PABCSystem.IOSystem
	{
		/// <summary>What is typed, waiting for a read, as a console keeps what is typed ahead.</summary>
		BlockingCollection<char> typed = new BlockingCollection<char>();
		string line;
		Point cursor = new Point(0, 0);
		
		public GraphABCWindow()
		{
			ClientSize = new Size(800, 600);
			DoubleBuffered = true;
			var timer = new System.Windows.Forms.Timer { Interval = 30 };
			timer.Tick += (s, e) => { if (GraphABC.changed) { GraphABC.changed = false; Invalidate(); } };
			timer.Start();
		}
		
		protected override void OnPaint(PaintEventArgs e)
		{
			lock (GraphABC.picture) e.Graphics.DrawImageUnscaled(GraphABC.picture, 0, 0);
		}
		
		protected override void OnPaintBackground(PaintEventArgs e) {}
		
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			typed.Add(e.KeyChar);
			if (GraphABC.OnKeyPress != null) GraphABC.OnKeyPress(e.KeyChar);
		}
		
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (GraphABC.OnKeyDown != null) GraphABC.OnKeyDown((int)e.KeyCode);
		}
		
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (GraphABC.OnMouseDown != null) GraphABC.OnMouseDown(e.X, e.Y, ButtonNumber(e.Button));
		}
		
		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (GraphABC.OnMouseMove != null) GraphABC.OnMouseMove(e.X, e.Y, ButtonNumber(e.Button));
		}
		
		static int ButtonNumber(MouseButtons b) { return b == MouseButtons.Left ? 1 : b == MouseButtons.Right ? 2 : 0; }
		
		/// <summary>Reads one line typed into the input line: Backspace deletes, Enter ends it.</summary>
		string Input()
		{
			string s = "";
			for (char c = '\0'; c != '\r'; c = typed.Take())
			{
				if (c == '\b') s = s.Length > 0 ? s.Remove(s.Length - 1) : s;
				else if (c >= ' ') s += c;
				int top = GraphABC.WindowHeight() - 30, width = GraphABC.WindowWidth();
				GraphABC.Paint(g =>
				{
					g.ResetTransform();
					g.FillRectangle(Brushes.White, 0, top, width, 30);
					using (var font = new Font("Arial", 14)) g.DrawString(s + "_", font, Brushes.Black, 5, top + 3);
				});
			}
			return s;
		}
		
		// The line being read; null when no line is started.
		string Line() { return line ?? (line = Input()); }
		
		public int peek() { return Line() == "" ? 10 : line[0]; }
		
		public char read_symbol() { if (Line() == "") { line = null; return '\n'; } char c = line[0]; line = line.Substring(1); return c; }
		
		public void read(ref int x) { x = int.Parse(ReadLexem()); }
		
		public void read(ref double x) { x = double.Parse(ReadLexem().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture); }
		
		public void read(ref char x) { x = read_symbol(); }
		
		public void read(ref string x) { x = Line(); line = ""; }
		
		public void read(ref byte x) { x = byte.Parse(ReadLexem()); }
		
		public void read(ref sbyte x) { x = sbyte.Parse(ReadLexem()); }
		
		public void read(ref short x) { x = short.Parse(ReadLexem()); }
		
		public void read(ref ushort x) { x = ushort.Parse(ReadLexem()); }
		
		public void read(ref uint x) { x = uint.Parse(ReadLexem()); }
		
		public void read(ref long x) { x = long.Parse(ReadLexem()); }
		
		public void read(ref ulong x) { x = ulong.Parse(ReadLexem()); }
		
		public void read(ref float x) { x = float.Parse(ReadLexem().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture); }
		
		public void read(ref bool x) { x = bool.Parse(ReadLexem()); }
		
		public void read(ref System.Numerics.BigInteger x) { x = System.Numerics.BigInteger.Parse(ReadLexem()); }
		
		public void readln() { Line(); line = null; }
		
		public string ReadLine() { string s = Line(); line = null; return s; }
		
		/// <summary>The next word of the line, without the spaces before it.</summary>
		public string ReadLexem()
		{
			string s = Line().TrimStart();
			int end = s.IndexOf(' ') < 0 ? s.Length : s.IndexOf(' ');
			line = s.Substring(end);
			return s.Substring(0, end);
		}
		
		/// <summary>Draws the text at the output position in the current font, and moves past it.</summary>
		public void write(object obj)
		{
			string text = obj.ToString();
			GraphABC.Paint(g =>
			{
				using (var font = GraphABC.CurrentFont()) using (var brush = new SolidBrush(GraphABC.Font().Color))
				{
					g.DrawString(text, font, brush, cursor);
					cursor.X += (int)g.MeasureString(text, font).Width;
				}
			});
		}
		
		public unsafe void write(void* p) { write(new IntPtr(p)); }
		
		public void writeln() { using (var font = GraphABC.CurrentFont()) cursor = new Point(0, cursor.Y + font.Height); }
	}
	
	public static class GraphABC
	{
		public static Action<char> OnKeyPress;
		public static Action<int> OnKeyDown;
		public static Action<int, int, int> OnMouseDown;
		public static Action<int, int, int> OnMouseMove;
		
		internal static GraphABCWindow window;
		/// <summary>What the window shows: as large as the screen, drawn on by the program's thread.</summary>
		internal static Bitmap picture;
		/// <summary>Set by each drawing; the window's timer then repaints it.</summary>
		internal static volatile bool changed;
		internal static ManualResetEvent closed = new ManualResetEvent(false);
		static bool closedByProgram;
		static Graphics graphics;
		static GraphABCFont font = new GraphABCFont();
		static Pen pen = new Pen(Color.Black, 1);
		static Color brushColor = Color.White;
		static BrushStyleType brushStyle = BrushStyleType.bsSolid;
		static Point origin;
		static Point position;
		
		/// <summary>Opens the window on a thread of its own and returns once it is shown.</summary>
		internal static void Open()
		{
			picture = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
			graphics = Graphics.FromImage(picture);
			graphics.Clear(Color.White);
			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			var shown = new ManualResetEvent(false);
			var thread = new Thread(() =>
			{
				window = new GraphABCWindow();
				window.Shown += (s, e) => shown.Set();
				Application.Run(window);
				closed.Set();
				// Closing the window by hand ends the program.
				if (!closedByProgram) Environment.Exit(0);
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.IsBackground = true;
			thread.Start();
			shown.WaitOne();
			if (!PABCSystem.PABCSystem.IsConsoleApplication) PABCSystem.PABCSystem.CurrentIOSystem = window;
		}
		
		/// <summary>Runs a drawing on the picture, shifted by the coordinate origin.</summary>
		internal static void Paint(Action<Graphics> draw)
		{
			lock (picture)
			{
				graphics.ResetTransform();
				graphics.TranslateTransform(origin.X, origin.Y);
				draw(graphics);
			}
			changed = true;
		}
		
		static void OnWindow(Action action) { window.Invoke(action); }
		
		// Window.
		public static void SetWindowTitle(string title) { OnWindow(() => window.Text = title); }
		
		public static void SetWindowSize(int w, int h) { OnWindow(() => window.ClientSize = new Size(w, h)); }
		
		public static void CenterWindow()
		{
			OnWindow(() => window.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - window.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - window.Height) / 2));
		}
		
		/// <summary>Fills the screen; the bounds are set here, as there may be no window manager.</summary>
		public static void MaximizeWindow() { OnWindow(() => window.Bounds = Screen.PrimaryScreen.WorkingArea); }
		
		public static void SetWindowIsFixedSize(bool isFixed)
		{
			OnWindow(() => { window.FormBorderStyle = isFixed ? FormBorderStyle.FixedSingle : FormBorderStyle.Sizable; window.MaximizeBox = !isFixed; });
		}
		
		public static int WindowWidth() { int w = 0; OnWindow(() => w = window.ClientSize.Width); return w; }
		
		public static int WindowHeight() { int h = 0; OnWindow(() => h = window.ClientSize.Height); return h; }
		
		public static void ClearWindow(Color c) { Paint(g => g.Clear(c)); }
		
		public static void SetCoordinateOrigin(int x, int y) { origin = new Point(x, y); }
		
		/// <summary>Sets the current drawing position.</summary>
		public static void MoveTo(int x, int y) { position = new Point(x, y); }
		
		/// <summary>Closes the window; the program then ends.</summary>
		public static void CloseWindow() { closedByProgram = true; OnWindow(() => window.Close()); }
		
		// Pen, brush and font.
		public static void SetPenColor(Color c) { pen.Color = c; }
		
		public static void SetPenWidth(int w) { pen.Width = w; }
		
		public static void SetBrushColor(Color c) { brushColor = c; }
		
		public static void SetBrushStyle(BrushStyleType style) { brushStyle = style; }
		
		public static void SetFontName(string name) { font.Name = name; }
		
		public static void SetFontStyle(FontStyleType style) { font.Style = style; }
		
		public static GraphABCFont Font() { return font; }
		
		/// <summary>The current font, for drawing; FontStyleType's bits are those of FontStyle.</summary>
		internal static Font CurrentFont() { return new Font(font.Name, font.Size, (FontStyle)font.Style, GraphicsUnit.Point); }
		
		/// <summary>The brush of the current style: solid, hatched in the brush colour, or none.</summary>
		static Brush CurrentBrush()
		{
			if (brushStyle == BrushStyleType.bsHatch) return new HatchBrush(HatchStyle.DiagonalCross, brushColor, Color.White);
			return brushStyle == BrushStyleType.bsClear ? null : new SolidBrush(brushColor);
		}
		
		static void Fill(Action<Graphics, Brush> fill)
		{
			using (Brush brush = CurrentBrush())
				if (brush != null) Paint(g => fill(g, brush));
		}
		
		// Drawing.
		/// <summary>The text's top-left corner is at x, y; the current brush fills the box behind it.</summary>
		public static void TextOut(int x, int y, string s)
		{
			Paint(g =>
			{
				using (var f = CurrentFont()) using (var brush = new SolidBrush(font.Color)) using (Brush back = CurrentBrush())
				{
					if (back != null) g.FillRectangle(back, new RectangleF(new PointF(x, y), g.MeasureString(s, f)));
					g.DrawString(s, f, brush, x, y);
				}
			});
		}
		
		public static void FillRoundRect(int x1, int y1, int x2, int y2, int w, int h)
		{
			Fill((g, brush) =>
			{
				using (var path = new GraphicsPath())
				{
					path.AddArc(x1, y1, w, h, 180, 90);
					path.AddArc(x2 - w, y1, w, h, 270, 90);
					path.AddArc(x2 - w, y2 - h, w, h, 0, 90);
					path.AddArc(x1, y2 - h, w, h, 90, 90);
					path.CloseFigure();
					g.FillPath(brush, path);
				}
			});
		}
		
		public static void FillCircle(int x, int y, int r) { Fill((g, brush) => g.FillEllipse(brush, x - r, y - r, 2 * r, 2 * r)); }
		
		public static void DrawRectangle(int x1, int y1, int x2, int y2) { Paint(g => g.DrawRectangle(pen, x1, y1, x2 - x1, y2 - y1)); }
		
		public static void DrawCircle(int x, int y, int r) { Paint(g => g.DrawEllipse(pen, x - r, y - r, 2 * r, 2 * r)); }
		
		/// <summary>The brush inside, the pen's outline round it.</summary>
		public static void Rectangle(int x1, int y1, int x2, int y2)
		{
			Fill((g, brush) => g.FillRectangle(brush, x1, y1, x2 - x1, y2 - y1));
			DrawRectangle(x1, y1, x2, y2);
		}
	}
}

namespace GraphABC_implementation______
{
	public static class GraphABC_implementation______
	{
		/// <summary>The module's start: opens the window, once.</summary>
		public static void EnsureInitialized()
		{
			if (global::GraphABC.GraphABC.window == null) global::GraphABC.GraphABC.Open();
		}
		
		/// <summary>The module's finalization: returns once the window has closed.</summary>
		public static void FinalizeModule() { global::GraphABC.GraphABC.closed.WaitOne(); }
	}
}

namespace GraphABCHelper_implementation______
{
	public static class GraphABCHelper_implementation______
	{
		/// <summary>The module's start: nothing of it is called, so there is nothing to set up.</summary>
		public static void EnsureInitialized() {}
	}
}
