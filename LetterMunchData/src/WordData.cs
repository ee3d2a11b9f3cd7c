/*
 * Wraps a character array in one public field, which is null until assigned.
 */
namespace LetterMunchData
{
	public class WordData
	{
		public char[] CharArray;
	}
}
