namespace DecimalQuiz
{
	// The other halves of the array classes in desdr2.cs: their storage and size.
	public sealed partial class OneBasedStringArray
	{
		public const int UpperIndex = 100;
		public string[] NullBasedArray;
	}
	
	public sealed partial class ZeroBasedDoubleArray
	{
		public double[] NullBasedArray;
	}
	
	public sealed partial class OneBasedStringBuffer
	{
		public const int UpperIndex = 13;
		public string[] NullBasedArray;
	}
	
	public sealed partial class OneBasedStringTable
	{
		public const int UpperIndex = 3;
		public string[] NullBasedArray;
	}
}
