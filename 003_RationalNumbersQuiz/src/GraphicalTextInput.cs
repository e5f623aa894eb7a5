/*
 * Reads a typed answer by polling the shared KeyChar field and returns it as a string. It echoes
 * the answer at (400, 400) and handles Backspace and Escape. It stops on Enter with non-empty
 * input, then turns every '.' into ','. Escape also sets TaskNumber to 100 and TaskScore to 0.
 */
using System; using System.Diagnostics; using System.Runtime; using System.IO; using System.Text; using System.Collections; using System.Collections.Generic; using System.Collections.Concurrent; using System.Threading; using System.Reflection; using System.Linq; using System.Drawing; using System.Windows.Forms; using System.Media; using System.Threading.Tasks; using System.Numerics;

namespace RationalNumbers.Quiz {
	public partial class GraphicalTextInput {
		public static string vvod_otvet1(string z_zn8) {
			string h = "";
			string i = "";
			i = "";
			// The loop exits only when KeyChar is Enter (13) and something has been typed, so
			// Enter on empty input is ignored.
			while (!((PABCSystem.PABCSystem.Ord(KeyChar) == 13) && (i.Length != 0))) {
				GraphABC.GraphABC.Font().Color = System.Drawing.Color.DarkBlue;
				GraphABC.GraphABC.Font().Size = 24;
				int l = PABCSystem.PABCSystem.Ord(KeyChar);
				switch (l) {
					case 40:
					case 41:
					case 85:
					case 88:
					case 90:
					case 91:
					case 93:
					case 117:
					case 120:
					case 122:
					case 123:
					case 125:
					{
						// U/u becomes 'U', Z/z becomes '∞' and X/x becomes 'Ø'; brackets,
						// parentheses and braces are kept unchanged.
						if ((PABCSystem.PABCSystem.Ord(KeyChar) == 85) || (PABCSystem.PABCSystem.Ord(KeyChar) == 117)) KeyChar = 'U';
						if ((PABCSystem.PABCSystem.Ord(KeyChar) == 122) || (PABCSystem.PABCSystem.Ord(KeyChar) == 90)) KeyChar = '∞';
						if ((PABCSystem.PABCSystem.Ord(KeyChar) == 120) || (PABCSystem.PABCSystem.Ord(KeyChar) == 88)) KeyChar = 'Ø';
						// Appending only while the length is 0..20 caps the answer at 21
						// characters.
						if ((i.Length >= 0) && (i.Length <= 20)) i += System.Char.ToString(KeyChar);
						GraphABC.GraphABC.TextOut(400, 400, i);
						// Chr(249) matches no handled case, so each keypress is acted on only once
						// until a new key arrives.
						KeyChar = PABCSystem.PABCSystem.Chr(249);
						break;
					}
					default:
					{
						// Accepts + , - . digits ; < = > and lowercase a through t.
						if (((l >= 43) && (l <= 46)) || ((l >= 48) && (l <= 57)) || ((l >= 59) && (l <= 62)) || ((l >= 97) && (l <= 116)))
						{
							if ((PABCSystem.PABCSystem.Ord(KeyChar) == 85) || (PABCSystem.PABCSystem.Ord(KeyChar) == 117)) KeyChar = 'U';
							if ((PABCSystem.PABCSystem.Ord(KeyChar) == 122) || (PABCSystem.PABCSystem.Ord(KeyChar) == 90)) KeyChar = '∞';
							if ((PABCSystem.PABCSystem.Ord(KeyChar) == 120) || (PABCSystem.PABCSystem.Ord(KeyChar) == 88)) KeyChar = 'Ø';
							if ((i.Length >= 0) && (i.Length <= 20)) i += System.Char.ToString(KeyChar);
							GraphABC.GraphABC.TextOut(400, 400, i);
							KeyChar = PABCSystem.PABCSystem.Chr(249);
						}
						else
						{
							switch (l) {
								case 8:
								{
									// Delete is 1-based, so position i.Length removes the last
									// character.
									if (i.Length > 0) PABCSystem.PABCSystem.Delete(ref i,i.Length, 1);
									// Repaints the box so the erased character disappears before
									// the shorter text is redrawn.
									GraphABC.GraphABC.FillRoundRect(395, 399, 780, 440, 10, 10);
									GraphABC.GraphABC.TextOut(400, 400, i);
									KeyChar = PABCSystem.PABCSystem.Chr(249);
									break;
								}
								case 27:
								{
									TaskNumber = 100;
									// Sets a fixed answer and fakes Enter so the loop ends at
									// once.
									i = "-1234567890000000";
									KeyChar = PABCSystem.PABCSystem.Chr(13);
									TaskScore = 0;
									break;
								}
							}
						}
						break;
					}
				}
				PABCSystem.PABCSystem.Sleep(PABCSystem.PABCSystem.Random(10));
			}
			KeyChar = PABCSystem.PABCSystem.Chr(249);
			while (!((PABCSystem.PABCSystem.Pos(".", i, 1) == 0)))
			{
				// Pos is 1-based, hence the -1 for the 0-based index; "1.5" becomes "1,5".
				if (PABCSystem.PABCSystem.Pos(".", i, 1) != 0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref i, PABCSystem.PABCSystem.Pos(".", i, 1) - 1, ',');
			}
			h = i;
			return h;
		}
	}
}
