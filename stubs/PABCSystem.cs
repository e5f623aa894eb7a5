// Stand-in for the PABCSystem runtime unit (Pascal-style system routines), which can't be had
// here. Written from the program's calls, with only the members they use.
namespace PABCSystem
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	
	/// <summary>A text file: its name, and the reader or writer that Reset or Rewrite opened.</summary>
	public class Text
	{
		public string Name;
		public TextReader Reader;
		public TextWriter Writer;
	}
	
	public static class PABCSystem
	{
		public static bool IsConsoleApplication = true;
		public static Dictionary<string, object> __CONFIG__ = new Dictionary<string, object>();
		/// <summary>Read and Readln go through it; GraphABC's start sets the window here.</summary>
		public static IOSystem CurrentIOSystem;
		static Random random = new Random();
		
		// Strings: positions are 1-based, and every index and count is clipped to the string.
		public static int Length(string s) { return s == null ? 0 : s.Length; }
		
		public static int Pos(string subs, string s, int from)
		{
			if (s == null || from < 1 || from > s.Length) return 0;
			return s.IndexOf(subs, from - 1, StringComparison.Ordinal) + 1;
		}
		
		public static string Copy(string s, int index, int count)
		{
			int start = Math.Max(index, 1) - 1;
			if (start >= Length(s) || count <= 0) return "";
			return s.Substring(start, Math.Min(count, s.Length - start));
		}
		
		public static string LeftStr(string s, int count) { return Copy(s, 1, count); }
		
		public static string RightStr(string s, int count) { return Copy(s, Length(s) - count + 1, Math.Min(count, Length(s))); }
		
		public static void Delete(ref string s, int index, int count)
		{
			s = LeftStr(s, index - 1) + Copy(s, index + Math.Max(count, 0), Length(s));
		}
		
		/// <summary>Sets the character at a 0-based index.</summary>
		public static void StringDefaultPropertySet(ref string s, int index, char c)
		{
			char[] chars = s.ToCharArray();
			chars[index] = c;
			s = new string(chars);
		}
		
		public static string ClipShortString(string s, int length) { return LeftStr(s, length); }
		
		// Numbers are written and read with a period, whatever the culture.
		public static void Str(long x, ref string s) { s = x.ToString(CultureInfo.InvariantCulture); }
		
		/// <summary>15 significant digits, as .NET Framework prints a double: 0.1+0.2 gives "0.3".</summary>
		public static void Str(double x, ref string s) { s = x.ToString("G15", CultureInfo.InvariantCulture); }
		
		public static void Val(string s, ref int v, ref int err)
		{
			int r = 0;
			err = ValError(s, t => int.TryParse(t, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out r));
			if (err == 0) v = r;
		}
		
		public static void Val(string s, ref long v, ref int err)
		{
			long r = 0;
			err = ValError(s, t => long.TryParse(t, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out r));
			if (err == 0) v = r;
		}
		
		public static void Val(string s, ref double v, ref int err)
		{
			double r = 0;
			err = ValError(s, t => double.TryParse(t, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out r));
			if (err == 0) v = r;
		}
		
		/// <summary>
		/// 0 when the whole string parses, else the 1-based position of the first character that
		/// doesn't fit: one past the longest prefix that parses. The whole string is tried first, so
		/// on success the caller's parsed value is that of the whole string.
		/// </summary>
		static int ValError(string s, Func<string, bool> parses)
		{
			if (parses(s)) return 0;
			int fits = Length(s) - 1;
			while (fits > 0 && !parses(s.Substring(0, fits))) fits--;
			return Math.Max(fits, 0) + 1;
		}
		
		/// <summary>0 to n-1.</summary>
		public static int Random(int n) { lock (random) return random.Next(n); }
		
		/// <summary>a to b, both included.</summary>
		public static int Random(int a, int b) { lock (random) return random.Next(a, b + 1); }
		
		/// <summary>Halves round away from zero, as in Pascal.</summary>
		public static long Round(double x) { return (long)Math.Round(x, MidpointRounding.AwayFromZero); }
		
		public static double Frac(double x) { return x - Math.Truncate(x); }
		
		public static double Power(double x, double y) { return Math.Pow(x, y); }
		
		public static int Sqr(int x) { return x * x; }
		
		public static long Sqr(long x) { return x * x; }
		
		public static int Ord(char c) { return c; }
		
		public static char Chr(int code) { return (char)code; }
		
		public static void Sleep(int ms) { System.Threading.Thread.Sleep(ms); }
		
		/// <summary>Starts the program; a name without a folder is looked for in the working folder.</summary>
		public static void Exec(string fileName)
		{
			System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(Path.GetFullPath(fileName)) { UseShellExecute = false });
		}
		
		// Text files.
		public static void TextFileInit(ref Text f) { f = new Text(); }
		
		public static void Assign(Text f, string name) { f.Name = name; }
		
		/// <summary>Opens the file for reading; a missing file throws FileNotFoundException.</summary>
		public static void Reset(Text f) { f.Reader = new StreamReader(f.Name); }
		
		/// <summary>Creates the file, or empties it, for writing.</summary>
		public static void Rewrite(Text f) { f.Writer = new StreamWriter(f.Name); }
		
		/// <summary>Reads one line; "" at the end of the file.</summary>
		public static void Readln(Text f, ref string s) { s = f.Reader.ReadLine() ?? ""; }
		
		public static void Writeln(Text f, string s) { f.Writer.WriteLine(s); }
		
		public static void Close(Text f)
		{
			if (f.Reader != null) f.Reader.Dispose();
			if (f.Writer != null) f.Writer.Dispose();
			f.Reader = null;
			f.Writer = null;
		}
		
		// Input through the current IOSystem.
		public static void Read(ref string s) { CurrentIOSystem.read(ref s); }
		
		public static void Readln() { CurrentIOSystem.readln(); }
	}
}

namespace PABCSystem_implementation______
{
	public static class PABCSystem_implementation______
	{
		/// <summary>The module's start: it has nothing to set up beyond its static fields.</summary>
		public static void EnsureInitialized() {}
		
		/// <summary>The module's finalization: flushes standard output.</summary>
		public static void FinalizeModule() { System.Console.Out.Flush(); }
	}
}

namespace PABCExtensions_implementation______
{
	public static class PABCExtensions_implementation______
	{
		/// <summary>The module's start: nothing of it is called, so there is nothing to set up.</summary>
		public static void EnsureInitialized() {}
	}
}
