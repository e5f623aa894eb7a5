/*
 * Sets up the shared static state of a graphical quiz program and supplies the fixed-size array
 * wrappers it uses. GraphicalTextInput.EnsureInitialized prepares the runtime once: it switches to
 * non-console mode, sets a Russian locale and starts the runtime modules in sequence. ResetFields
 * then blanks every string field, initializes DataFile through TextFileInit and creates the three
 * array fields if they are missing. The three string wrappers behave alike as one-based arrays of
 * UpperIndex entries, while DoubleArray holds 151 doubles indexed from zero. Each wrapper offers a
 * copying Clone, enumeration over its backing array and element-by-element equality helpers.
 */
using System;
using PABCSystem;
using System.Collections;
using System.Collections.Generic;

namespace RationalNumbers.Quiz
{
    public partial class GraphicalTextInput
    {
        public static void EnsureInitialized()
        {
            // After the first call every later call returns here, so the config entries are added
            // and the modules are started once per process.
            if (Initialized) return;
            // The flag is set before any module starts, so a nested call to EnsureInitialized
            // during module startup returns at once instead of starting the modules again.
            Initialized = true;
            PABCSystem.PABCSystem.IsConsoleApplication = false;
            PABCSystem.PABCSystem.__CONFIG__.Add("locale", "ru");
            PABCSystem.PABCSystem.__CONFIG__.Add("full_locale", "ru-RU");
            // The four runtime modules are started one after another in this fixed sequence, after
            // the locale entries are in the config.
            PABCSystem_implementation______.PABCSystem_implementation______.EnsureInitialized();
PABCExtensions_implementation______.PABCExtensions_implementation______.EnsureInitialized();
GraphABCHelper_implementation______.GraphABCHelper_implementation______.EnsureInitialized();
GraphABC_implementation______.GraphABC_implementation______.EnsureInitialized();
        }
        
        public static void ResetFields()
        {
            // Every text field is set to an empty string rather than null, so code that
            // concatenates or compares these fields after a reset sees an empty value.
            TextPartA = "";
            TextPartB = "";
            TextPartC = "";
            TextPartD = "";
            TextPartF = "";
            TextPartE = "";
            TextPartG = "";
            TextPartA1 = "";
            TextPartB1 = "";
            TextPartC1 = "";
            TextPartD1 = "";
            TextPartF1 = "";
            IntegerPart1 = "";
            IntegerPart2 = "";
            TextPartE1 = "";
            OutputText = "";
            Mark = "";
            TextX = "";
            TextX1 = "";
            Sign = "";
            SignSymbol = "";
            prim = "";
            ExtraText = "";
            Product1 = "";
            Product2 = "";
            Product3 = "";
            Product4 = "";
            Product5 = "";
            Product6 = "";
            Product7 = "";
            TextPartA2 = "";
            TextPartA3 = "";
            TextPartB2 = "";
            TextPartB3 = "";
            TextPartC2 = "";
            TextPartC3 = "";
            ExprX1 = "";
            ExprX2 = "";
            OkMessage1 = "";
            OkMessage2 = "";
            OkMessage3 = "";
            OkMessage4 = "";
            OkMessage5 = "";
            OkMessage6 = "";
            OkMessage7 = "";
            OkMessage8 = "";
            OkMessage9 = "";
            OkMessage10 = "";
            nom_zads = "";
            cherta = "";
            TermASign = "";
            TermBSign = "";
            TermCSign = "";
            chisl = "";
            Denominator = "";
            WholeNumber = "";
            prim2 = "";
            Score1 = "";
            ScoreSign1 = "";
            Score2 = "";
            ScoreSign2 = "";
            Score3 = "";
            ScoreSign3 = "";
            Score4 = "";
            ScoreSign4 = "";
            Score5 = "";
            ScoreSign5 = "";
            // DataFile is passed by reference so TextFileInit can set up the file variable's state
            // in place.
            PABCSystem.PABCSystem.TextFileInit(ref DataFile);
            // The arrays are created only when null, so calling ResetFields again keeps their
            // contents, unlike the string fields above, which are cleared on every call.
            if (tema == null) tema = new StringArrayOneBased();
            if (prim1 == null) prim1 = new StringArrayOneBased();
            if (otm == null) otm = new DoubleArray();
        }
    }

    /// <summary>
    /// Marker attribute with no members; it has an effect only where code looks for it by
    /// reflection.
    /// </summary>
    public class RuntimeMarkerAttribute : System.Attribute
    {
        public RuntimeMarkerAttribute() {}
    }

    public sealed partial class StringArrayOneBased : System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<string>
    {
        public StringArrayOneBased()
        {
            // Every slot is filled with an empty string, so a new array never holds null entries.
            NullBasedArray = new string[UpperIndex];
            for (var i = 0; i < UpperIndex; i++)
                NullBasedArray[i] = "";
        }
        
        public StringArrayOneBased Clone()
        {
            var arr = new StringArrayOneBased();
            // The slots hold string references, and strings are immutable, so later writes to
            // either array do not affect the other.
            System.Array.Copy(NullBasedArray, arr.NullBasedArray, UpperIndex);
            return arr;
        }
        
        [System.Runtime.CompilerServices.IndexerName("index")]
        internal string this[int param]
        {
            // The indexer is one-based: arr[1] maps to slot 0 and arr[UpperIndex] to the last
            // slot, while arr[0] maps to slot -1 and the array access throws
            // IndexOutOfRangeException.
            get { return NullBasedArray[param - 1]; }
            set { NullBasedArray[param - 1] = value; }
        }
        
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // Enumeration walks the backing array from slot 0. It therefore yields element 1 first
            // and then all UpperIndex entries, including any that are still empty.
            return NullBasedArray.GetEnumerator();
        }
        
        System.Collections.Generic.IEnumerator<string> System.Collections.Generic.IEnumerable<string>.GetEnumerator()
        {
            return ((System.Collections.Generic.IEnumerable<string>)NullBasedArray).GetEnumerator();
        }
        
        public static bool op_Equality(StringArrayOneBased a, StringArrayOneBased b)
        {
            // Compares slot by slot with string value equality and stops at the first difference;
            // two freshly built arrays compare equal.
            for (var i = 0; i < UpperIndex; i++)
            if (a.NullBasedArray[i] != b.NullBasedArray[i])
                return false;
            
            return true;
        }
        
        public static bool op_Inequality(StringArrayOneBased a, StringArrayOneBased b)
        {
            // Exact negation of op_Equality: it returns true as soon as one slot differs.
            for (var i = 0; i < UpperIndex; i++)
            if (a.NullBasedArray[i] != b.NullBasedArray[i])
                return true;
            
            return false;
        }
    }

    public sealed partial class DoubleArray : System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<double>
    {
        /// <summary>
        /// Holds 151 doubles, all 0.0 at creation.
        /// </summary>
        public DoubleArray() => NullBasedArray = new double[151];
        
        public DoubleArray Clone()
        {
            var arr = new DoubleArray();
            // Copies all 151 values, so the clone is fully independent of the source.
            System.Array.Copy(NullBasedArray, arr.NullBasedArray, 151);
            return arr;
        }
        
        [System.Runtime.CompilerServices.IndexerName("index")]
        internal double this[int param]
        {
            // Unlike the string wrappers, this indexer has no offset: valid indices run from 0 to
            // 150, and 151 throws IndexOutOfRangeException.
            get { return NullBasedArray[param]; }
            set { NullBasedArray[param] = value; }
        }
        
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return NullBasedArray.GetEnumerator();
        }
        
        System.Collections.Generic.IEnumerator<double> System.Collections.Generic.IEnumerable<double>.GetEnumerator()
        {
            return ((System.Collections.Generic.IEnumerable<double>)NullBasedArray).GetEnumerator();
        }
        
        public static bool op_Equality(DoubleArray a, DoubleArray b)
        {
            // Uses double inequality, so a slot holding NaN compares unequal. An array containing
            // NaN is therefore not equal even to its own clone.
            for (var i = 0; i < 151; i++)
            if (a.NullBasedArray[i] != b.NullBasedArray[i])
                return false;
            
            return true;
        }
        
        public static bool op_Inequality(DoubleArray a, DoubleArray b)
        {
            // Returns true at the first differing slot and false only when all 151 values match.
            for (var i = 0; i < 151; i++)
            if (a.NullBasedArray[i] != b.NullBasedArray[i])
                return true;
            
            return false;
        }
    }

    public sealed partial class StringArrayAlt : System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<string>
    {
        public StringArrayAlt()
        {
            // Same layout as StringArrayOneBased: UpperIndex slots, each starting as an empty
            // string.
            NullBasedArray = new string[UpperIndex];
            for (var i = 0; i < UpperIndex; i++)
                NullBasedArray[i] = "";
        }
        
        public StringArrayAlt Clone()
        {
            var arr = new StringArrayAlt();
            System.Array.Copy(NullBasedArray, arr.NullBasedArray, UpperIndex);
            return arr;
        }
        
        [System.Runtime.CompilerServices.IndexerName("index")]
        internal string this[int param]
        {
            // One-based like the other string wrappers: index 1 reaches slot 0, and index 0
            // throws.
            get { return NullBasedArray[param - 1]; }
            set { NullBasedArray[param - 1] = value; }
        }
        
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return NullBasedArray.GetEnumerator();
        }
        
        System.Collections.Generic.IEnumerator<string> System.Collections.Generic.IEnumerable<string>.GetEnumerator()
        {
            return ((System.Collections.Generic.IEnumerable<string>)NullBasedArray).GetEnumerator();
        }
        
        public static bool op_Equality(StringArrayAlt a, StringArrayAlt b)
        {
            // Equal only when every one of the UpperIndex slots holds the same string value.
            for (var i = 0; i < UpperIndex; i++)
            if (a.NullBasedArray[i] != b.NullBasedArray[i])
                return false;
            
            return true;
        }
        
        public static bool op_Inequality(StringArrayAlt a, StringArrayAlt b)
        {
            for (var i = 0; i < UpperIndex; i++)
            if (a.NullBasedArray[i] != b.NullBasedArray[i])
                return true;
            
            return false;
        }
    }

    public sealed partial class StringArrayExtra : System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<string>
    {
        public StringArrayExtra()
        {
            // Same layout again: UpperIndex slots, each starting as an empty string rather than
            // null.
            NullBasedArray = new string[UpperIndex];
            for (var i = 0; i < UpperIndex; i++)
                NullBasedArray[i] = "";
        }
        
        public StringArrayExtra Clone()
        {
            var arr = new StringArrayExtra();
            // Builds a fresh instance and overwrites all of its slots, so the clone matches the
            // source slot for slot.
            System.Array.Copy(NullBasedArray, arr.NullBasedArray, UpperIndex);
            return arr;
        }
        
        [System.Runtime.CompilerServices.IndexerName("index")]
        internal string this[int param]
        {
            // Index n reads slot n - 1, so valid indices run from 1 to UpperIndex.
            get { return NullBasedArray[param - 1]; }
            set { NullBasedArray[param - 1] = value; }
        }
        
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return NullBasedArray.GetEnumerator();
        }
        
        System.Collections.Generic.IEnumerator<string> System.Collections.Generic.IEnumerable<string>.GetEnumerator()
        {
            return ((System.Collections.Generic.IEnumerable<string>)NullBasedArray).GetEnumerator();
        }
        
        public static bool op_Equality(StringArrayExtra a, StringArrayExtra b)
        {
            // Walks all UpperIndex slots and returns false at the first string that differs.
            for (var i = 0; i < UpperIndex; i++)
            if (a.NullBasedArray[i] != b.NullBasedArray[i])
                return false;
            
            return true;
        }
        
        public static bool op_Inequality(StringArrayExtra a, StringArrayExtra b)
        {
            // Returns true at the first differing slot and false only when all slots match.
            for (var i = 0; i < UpperIndex; i++)
            if (a.NullBasedArray[i] != b.NullBasedArray[i])
                return true;
            
            return false;
        }
    }
}
