/*
 * Same shape as WordData, but holding an integer array instead of characters.
 */
namespace LetterMunchData
{
	public class WordData2
	{
		public int[] IntArray;
	}
}
