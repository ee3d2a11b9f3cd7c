/*
 * Static, shared TargetWord list; it is null until something assigns it.
 */
using System.Collections.Generic;
using LetterMunchData;

namespace LetterMunch.GameObjects
{
	public class TargetWordList
    {
		public static List<TargetWord> Words;
    }
}
