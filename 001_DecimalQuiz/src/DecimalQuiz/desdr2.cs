/*
 * Sets up the Quiz class's process-wide state and defines fixed-size array wrappers.
 * InitializeOnce configures the PABCSystem runtime and then initializes the runtime units in a
 * fixed order. ResetGlobals empties Quiz's string fields, passes FileHandle to TextFileInit, and
 * creates the three arrays only when they are null. The three string wrappers each hold UpperIndex
 * strings, all starting as "", and map index i to element i-1. The double wrapper holds 151 values
 * indexed from 0. Each wrapper offers a copying Clone, element-wise == and !=, and enumeration
 * over its backing array.
 */
namespace DecimalQuiz
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Numerics;
	using PABCSystem;
	using GraphABC;

	public class ProgramAttribute : Attribute
	{}
	
	public partial class Quiz
	{
		/// <summary>
		/// Runs its body only on the first call. Initialized is set before the setup calls, so a
		/// nested or later call skips them and never adds the locale entries twice.
		/// </summary>
		public static void InitializeOnce()
		{
			if (!Initialized)
			{
				Initialized = true;
				// The runtime is marked non-console and given its locale entries before any
				// EnsureInitialized call, so those settings are already in place when each unit is
				// set up.
				global::PABCSystem.PABCSystem.IsConsoleApplication = false;
				global::PABCSystem.PABCSystem.__CONFIG__.Add("locale", "ru");
				global::PABCSystem.PABCSystem.__CONFIG__.Add("full_locale", "ru-RU");
				PABCSystem_implementation______.PABCSystem_implementation______.EnsureInitialized();
				PABCExtensions_implementation______.PABCExtensions_implementation______.EnsureInitialized();
				GraphABCHelper_implementation______.GraphABCHelper_implementation______.EnsureInitialized();
				GraphABC_implementation______.GraphABC_implementation______.EnsureInitialized();
			}
		}
		
		public static void ResetGlobals()
		{
			Quiz.pr1 = "";
			Quiz.pr2 = "";
			Quiz.pr3 = "";
			Quiz.pr4 = "";
			Quiz.pr5 = "";
			Quiz.pr6 = "";
			Quiz.pr7 = "";
			Quiz.Output = "";
			Quiz.otmetka = "";
			Quiz.StringX2 = "";
			Quiz.sy = "";
			Quiz.StringZ = "";
			Quiz.StringX12 = "";
			Quiz.StringX22 = "";
			Quiz.sy1 = "";
			Quiz.StringY2 = "";
			Quiz.sz1 = "";
			Quiz.StringZ22 = "";
			Quiz.sx = "";
			Quiz.stry = "";
			Quiz.strz2 = "";
			Quiz.sx1 = "";
			Quiz.zn = "";
			Quiz.z_zn = "";
			Quiz.prim = "";
			Quiz.cc = "";
			// FileHandle is passed by reference, so TextFileInit can set up the shared field
			// itself.
			global::PABCSystem.PABCSystem.TextFileInit(ref FileHandle);
			// Arrays are created only when null, so a repeated reset keeps the existing arrays and
			// their contents, while the strings above are cleared on every call.
			if ((object)tema == null) tema = new OneBasedStringArray();
			if ((object)prim1 == null) prim1 = new OneBasedStringArray();
			if ((object)otm == null) otm = new ZeroBasedDoubleArray();
		}

		
	}
	
	#pragma warning disable 1591
	
	public sealed partial class OneBasedStringArray : IEnumerable<string>
	{
		
		private void Init()
		{}
		
		public OneBasedStringArray(): base()
		{
			// Every slot starts as "" rather than null, so reads, comparisons and enumeration see
			// empty strings for unset entries.
			NullBasedArray = new string[UpperIndex];
			for (int ii = 0; ii < UpperIndex; ii++)
				NullBasedArray[ii] = "";
		}

		/// <summary>
		/// Copies all UpperIndex slots into a fresh instance; because strings are immutable, later
		/// changes to the clone's slots leave this array unchanged.
		/// </summary>
		public OneBasedStringArray Clone()
		{
			var result = new OneBasedStringArray();
			Array.Copy(NullBasedArray, result.NullBasedArray, UpperIndex);
			return result;
		}

		/// <summary>
		/// The indexer is one-based: index 1 reads element 0 and index UpperIndex reads the last
		/// element. Index 0 or UpperIndex+1 falls outside the backing array and throws
		/// IndexOutOfRangeException.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("index")]
		internal string this[int param]
		{
			get
			{
				return NullBasedArray[param - 1];
			}
			set
			{
				NullBasedArray[param - 1] = value;
			}
		}

		/// <summary>
		/// Compares contents, not references: strings are matched by value slot by slot, and the
		/// first mismatch returns false.
		/// </summary>
		public static bool operator ==(OneBasedStringArray a, OneBasedStringArray b)
		{
			for (int i = 0; i < OneBasedStringArray.UpperIndex; i++)
				if (a.NullBasedArray[i] != b.NullBasedArray[i]) return false;
			return true;
		}
		
		/// <summary>
		/// Mirrors == exactly, returning true at the first differing slot, so a != b is the
		/// negation of a == b.
		/// </summary>
		public static bool operator !=(OneBasedStringArray a, OneBasedStringArray b)
		{
			for (int i = 0; i < OneBasedStringArray.UpperIndex; i++)
				if (a.NullBasedArray[i] != b.NullBasedArray[i]) return true;
			return false;
		}
		
		/// <summary>
		/// Yields every slot in order, including unset ones as "".
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return NullBasedArray.GetEnumerator();
		}
		
		/// <summary>
		/// Serves foreach and LINQ over IEnumerable&lt;string&gt; with the same sequence as the
		/// non-generic enumerator.
		/// </summary>
		IEnumerator<string> IEnumerable<string>.GetEnumerator()
		{
			return ((IEnumerable<string>)NullBasedArray).GetEnumerator();
		}
		
	}

	public sealed partial class ZeroBasedDoubleArray : IEnumerable<double>
	{

		private void Init()
		{}

		public ZeroBasedDoubleArray(): base()
		{
			// The array has a fixed 151 slots, all 0.0 by default, addressed 0 through 150.
			NullBasedArray = new double[151];
		}
		
		public ZeroBasedDoubleArray Clone()
		{
			var result = new ZeroBasedDoubleArray();
			Array.Copy(NullBasedArray, result.NullBasedArray, 151);
			return result;
		}
		
		/// <summary>
		/// Each index maps straight to its element: 150 is the last valid slot, and 151 throws
		/// IndexOutOfRangeException.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("index")]
		internal double this[int param]
		{
			get
			{
				return NullBasedArray[param - 0];
			}
			set
			{
				NullBasedArray[param - 0] = value;
			}
		}
		
		/// <summary>
		/// Uses double comparison, so two arrays holding NaN in the same slot compare unequal under
		/// ==, because NaN != NaN is true.
		/// </summary>
		public static bool operator ==(ZeroBasedDoubleArray a, ZeroBasedDoubleArray b)
		{
			for (int i = 0; i < 151; i++)
				if (a.NullBasedArray[i] != b.NullBasedArray[i]) return false;
			return true;
		}
		
		public static bool operator !=(ZeroBasedDoubleArray a, ZeroBasedDoubleArray b)
		{
			for (int i = 0; i < 151; i++)
				if (a.NullBasedArray[i] != b.NullBasedArray[i]) return true;
			return false;
		}
		
		public System.Collections.IEnumerator GetEnumerator()
		{
			return NullBasedArray.GetEnumerator();
		}
		
		IEnumerator<double> IEnumerable<double>.GetEnumerator()
		{
			return ((IEnumerable<double>)NullBasedArray).GetEnumerator();
		}
		
	}
	
	public sealed partial class OneBasedStringBuffer : IEnumerable<string>
	{

		private void Init()
		{}

		/// <summary>
		/// Follows the same layout and rules as OneBasedStringArray: UpperIndex slots, each
		/// starting as "".
		/// </summary>
		public OneBasedStringBuffer(): base()
		{
			NullBasedArray = new string[UpperIndex];
			for (int ii = 0; ii < UpperIndex; ii++)
				NullBasedArray[ii] = "";
		}
		
		public OneBasedStringBuffer Clone()
		{
			var result = new OneBasedStringBuffer();
			Array.Copy(NullBasedArray, result.NullBasedArray, UpperIndex);
			return result;
		}
		
		/// <summary>
		/// Index i maps to element i-1, so 1 addresses the first slot and 0 throws.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("index")]
		internal string this[int param]
		{
			get
			{
				return NullBasedArray[param - 1];
			}
			set
			{
				NullBasedArray[param - 1] = value;
			}
		}
		
		/// <summary>
		/// Compares values slot by slot; the first differing string ends the loop with false.
		/// </summary>
		public static bool operator ==(OneBasedStringBuffer a, OneBasedStringBuffer b)
		{
			for (int i = 0; i < OneBasedStringBuffer.UpperIndex; i++)
				if (a.NullBasedArray[i] != b.NullBasedArray[i]) return false;
			return true;
		}
		
		public static bool operator !=(OneBasedStringBuffer a, OneBasedStringBuffer b)
		{
			for (int i = 0; i < OneBasedStringBuffer.UpperIndex; i++)
				if (a.NullBasedArray[i] != b.NullBasedArray[i]) return true;
			return false;
		}
		
		public System.Collections.IEnumerator GetEnumerator()
		{
			return NullBasedArray.GetEnumerator();
		}
		
		IEnumerator<string> IEnumerable<string>.GetEnumerator()
		{
			return ((IEnumerable<string>)NullBasedArray).GetEnumerator();
		}
		
	}
	
	public sealed partial class OneBasedStringTable : IEnumerable<string>
	{

		private void Init()
		{}

		/// <summary>
		/// Follows the same layout as the other one-based string wrappers, with every slot set to
		/// "" up front.
		/// </summary>
		public OneBasedStringTable(): base()
		{
			NullBasedArray = new string[UpperIndex];
			for (int ii = 0; ii < UpperIndex; ii++)
				NullBasedArray[ii] = "";
		}

		public OneBasedStringTable Clone()
		{
			var result = new OneBasedStringTable();
			Array.Copy(NullBasedArray, result.NullBasedArray, UpperIndex);
			return result;
		}

		/// <summary>
		/// Index i maps to element i-1, so valid indices run from 1 to UpperIndex.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("index")]
		internal string this[int param]
		{
			get
			{
				return NullBasedArray[param - 1];
			}
			set
			{
				NullBasedArray[param - 1] = value;
			}
		}

		public static bool operator ==(OneBasedStringTable a, OneBasedStringTable b)
		{
			for (int i = 0; i < OneBasedStringTable.UpperIndex; i++)
				if (a.NullBasedArray[i] != b.NullBasedArray[i]) return false;
			return true;
		}
		
		public static bool operator !=(OneBasedStringTable a, OneBasedStringTable b)
		{
			for (int i = 0; i < OneBasedStringTable.UpperIndex; i++)
				if (a.NullBasedArray[i] != b.NullBasedArray[i]) return true;
			return false;
		}
		
		public System.Collections.IEnumerator GetEnumerator()
		{
			return NullBasedArray.GetEnumerator();
		}
		
		IEnumerator<string> IEnumerable<string>.GetEnumerator()
		{
			return ((IEnumerable<string>)NullBasedArray).GetEnumerator();
		}
		
	}
	#pragma warning restore 1591
}
