/*
 * Lists the brush fill styles and the font styles; the font values combine as bit flags, with bold
 * 1, italic 2 and underline 4.
 */
namespace GraphABC
{
	#pragma warning disable 1591
	
	public enum BrushStyleType : int
	{
		bsSolid = 0,
		bsClear = 1,
		bsHatch = 2,
		bsGradient = 3,
		bsNone = 4,
	}
	
	public enum FontStyleType : int
	{
		fsNormal = 0,
		fsBold = 1,
		fsItalic = 2,
		fsBoldItalic = 3,
		fsUnderline = 4,
		fsBoldUnderline = 5,
		fsItalicUnderline = 6,
		fsBoldItalicUnderline = 7,
	}
	
	#pragma warning restore 1591
}
