/*
 * Holds the shared static state of the rational-numbers quiz and the storage halves of its array
 * wrappers. All fields are static, so every routine of the partial class reads and writes the same
 * key, task, score and text values. The tests show that ResetFields clears fields such as Mark to
 * an empty string but keeps a tema table it already finds. Typed keys arrive through KeyChar: a
 * test's key feeder writes each key there, and vvod_otvet1 reads it back.
 */
namespace RationalNumbers.Quiz
{
    public partial class GraphicalTextInput
    {
        /// <summary>
        /// Last key handed to the input routines. Tests set it to Runtime.Consumed before starting
        /// input so that no stale key is read.
        /// </summary>
        public static char KeyChar;
        public static int TaskNumber;
        public static int TaskScore;
        public static bool Initialized;
        public static PABCSystem.Text DataFile;
        /// <summary>
        /// Topic table. Tests write its first entry at NullBasedArray[0] and expect it to survive a
        /// reset.
        /// </summary>
        public static StringArrayOneBased tema;
        public static StringArrayOneBased prim1;
        /// <summary>
        /// Marks table. It is filled through NullBasedArray like the string tables, but it holds
        /// doubles.
        /// </summary>
        public static DoubleArray otm;
        public static string TextPartA;
        public static string TextPartB;
        public static string TextPartC;
        public static string TextPartD;
        public static string TextPartF;
        public static string TextPartE;
        public static string TextPartG;
        public static string TextPartA1;
        public static string TextPartB1;
        public static string TextPartC1;
        public static string TextPartD1;
        public static string TextPartF1;
        public static string IntegerPart1;
        public static string IntegerPart2;
        public static string TextPartE1;
        /// <summary>
        /// Mark is cleared to an empty string by ResetFields, as the reset test checks.
        /// </summary>
        public static string OutputText;
        public static string Mark;
        public static string TextX;
        public static string TextX1;
        public static string Sign;
        public static string SignSymbol;
        public static string prim;
        public static string ExtraText;
        public static string Product1;
        public static string Product2;
        public static string Product3;
        public static string Product4;
        public static string Product5;
        public static string Product6;
        public static string Product7;
        public static string TextPartA2;
        public static string TextPartA3;
        public static string TextPartB2;
        public static string TextPartB3;
        public static string TextPartC2;
        public static string TextPartC3;
        public static string ExprX1;
        public static string ExprX2;
        public static string OkMessage1;
        public static string OkMessage2;
        public static string OkMessage3;
        public static string OkMessage4;
        public static string OkMessage5;
        public static string OkMessage6;
        public static string OkMessage7;
        public static string OkMessage8;
        public static string OkMessage9;
        public static string OkMessage10;
        public static string nom_zads;
        public static string cherta;
        public static string TermASign;
        public static string TermBSign;
        public static string TermCSign;
        public static string chisl;
        public static string Denominator;
        public static string WholeNumber;
        public static string prim2;
        public static string Score1;
        public static string ScoreSign1;
        public static string Score2;
        public static string ScoreSign2;
        public static string Score3;
        public static string ScoreSign3;
        public static string Score4;
        public static string ScoreSign4;
        public static string Score5;
        public static string ScoreSign5;
    }

    // The other halves of the array classes in tema1_1_-.cs: their storage and size.
    public sealed partial class StringArrayOneBased
    {
        /// <summary>
        /// Declared size bound of the topic and note tables. A separate bound is declared for each
        /// array class except DoubleArray.
        /// </summary>
        public const int UpperIndex = 100;
        /// <summary>
        /// Zero-based backing store behind the one-based wrapper; tests index it directly.
        /// </summary>
        public string[] NullBasedArray;
    }

    public sealed partial class DoubleArray
    {
        public double[] NullBasedArray;
    }

    public sealed partial class StringArrayAlt
    {
        /// <summary>
        /// StringArrayAlt has a bound of 13.
        /// </summary>
        public const int UpperIndex = 13;
        public string[] NullBasedArray;
    }

    public sealed partial class StringArrayExtra
    {
        /// <summary>
        /// StringArrayExtra has a bound of 3.
        /// </summary>
        public const int UpperIndex = 3;
        public string[] NullBasedArray;
    }
}
