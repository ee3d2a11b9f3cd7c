/*
 * Pairs a word's text with an integer points value, both public fields with no checks.
 */
namespace LetterMunchData
{
	public class TargetWord
	{
		public string Text;
		public int Points;
	}
}
