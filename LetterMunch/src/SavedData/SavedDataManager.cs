/*
 * Persists the player's high scores, lifetime records and used-word tallies between sessions. At
 * the end of a game, SaveGame folds the Scoreboard's results into the in-memory Player collections
 * and, outside trial mode, writes them to three files in one storage container; LoadSavedData asks
 * for a storage device and reads the same three files back. Both directions use the storage API's
 * asynchronous Begin/End calls, so the work happens in callbacks after the method returns. The
 * global Game1.storageDevice ties them together: loading sets it, any load failure clears it, and
 * saving does nothing while it is null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LetterMunch.GameObjects;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Storage;

namespace LetterMunch.SavedData
{
    public class SavedDataManager
    {
        /// <summary>
        /// Both loading and saving open the container by this name, so changing it makes data saved
        /// under the old name unreachable.
        /// </summary>
        public static readonly string LetterMunchContainerName = "Letter Munch Save Data";
        /// <summary>
        /// Each file is a plain run of BinaryWriter fields with no header or record count; the
        /// readers go until the stream ends and depend on the exact field order SaveToStorageDevice
        /// uses.
        /// </summary>
        public static readonly string HighScoresFile = "highScoresData";
        public static readonly string RecordsFile = "recordsData";
        public static readonly string UsedWordsFile = "usedWordsData";
        /// <summary>
        /// Length of the high-score table: SaveHighScores trims to it, and IsHighScore admits any
        /// score while the table is shorter.
        /// </summary>
        private static int _maxHighScores = 10;

        /// <summary>
        /// Order matters here: SaveRecords reads Player.GameUsedWords, which SaveUsedWords has just
        /// merged, to find the most used word, and SaveToStorageDevice writes whatever the three
        /// in-memory updates leave behind.
        /// </summary>
        public static void SaveGame()
        {
            SaveUsedWords();
            SaveRecords();
            SaveHighScores();

            // In trial mode the in-memory high scores, records and used words are still updated
            // for this session, but nothing is written to the device.
            if(Guide.IsTrialMode == false)
                SaveToStorageDevice();
        }

        /// <summary>
        /// Empties the in-memory data first and then refills it from storage in callbacks; because
        /// the device selector is asynchronous, the method returns while the lists are still empty
        /// and Player.GameRecords is still null.
        /// </summary>
        public static void LoadSavedData()
        {
            // Used words are gathered into this local list and only handed to Player when at least
            // one was read.
            List<UsedWordsData> usedWords = new List<UsedWordsData>();
            // HighScores is cleared in place; the callbacks later add to this same list.
            Player.GameHighScores.HighScores.Clear();
            // Null means no records yet; SaveRecords and the Calculate methods treat that as a
            // first game.
            Player.GameRecords = null;
            // Cleared rather than set to null, so SaveUsedWords finds a list to merge into even if
            // loading never completes.
            Player.GameUsedWords.Clear();

            StorageDevice.BeginShowSelector(result =>
                                                {
                                                    // The chosen device is kept globally for
                                                    // SaveToStorageDevice; when this yields null, the
                                                    // check below skips loading.
                                                    Game1.storageDevice = StorageDevice.EndShowSelector(result);
                                                    try
                                                    {
                                                        if (Game1.storageDevice != null)
                                                        {
                                                            // Opening the container is a second asynchronous
                                                            // step; the three files are read one after another
                                                            // inside its callback while the container is open.
                                                            Game1.storageDevice.BeginOpenContainer(
                                                                SavedDataManager.LetterMunchContainerName,
                                                                openResult =>
                                                                    {
                                                                        try
                                                                        {
                                                                            // The using block disposes the container once all
                                                                            // three files are read, and also when a read throws
                                                                            // on its way to the outer catch.
                                                                            using (
                                                                                StorageContainer container =
                                                                                    Game1.storageDevice.EndOpenContainer(
                                                                                        openResult))
                                                                            {
                                                                                // Open a file
                                                                                BinaryReader reader =
                                                                                    new BinaryReader(
                                                                                        container.OpenFile(
                                                                                            SavedDataManager.
                                                                                                HighScoresFile,
                                                                                            FileMode.OpenOrCreate));
                                                                                // OpenOrCreate gives an empty file on a first run,
                                                                                // so the loop never runs and the table stays empty.
                                                                                // The loop counts bytes, not records, and each
                                                                                // record spans several bytes, so the count is only a
                                                                                // ceiling; the Position check is what stops reading
                                                                                // at the end of the stream.
                                                                                try
                                                                                {
                                                                                    //Loads high scores
                                                                                    for (int i = 0;
                                                                                         i < reader.BaseStream.Length;
                                                                                         i++)
                                                                                    {
                                                                                        // Checked before each record, so once the stream is
                                                                                        // used up the remaining loop passes do nothing.
                                                                                        if (
                                                                                            reader.BaseStream.Position !=
                                                                                            reader.BaseStream.Length)
                                                                                        {
                                                                                            // A record that fails to read, such as one cut off
                                                                                            // by the end of the stream, is dropped, and the loop
                                                                                            // goes on from wherever the stream position was
                                                                                            // left.
                                                                                            try
                                                                                            {
                                                                                                HighScoreData highScoreData =
                                                                                                    new HighScoreData();
                                                                                                // Fields are read in the order SaveToStorageDevice
                                                                                                // writes them: name, score, word count, game time,
                                                                                                // then the date string.
                                                                                                highScoreData.
                                                                                                    PlayerName =
                                                                                                    reader.ReadString();
                                                                                                highScoreData.
                                                                                                    Score =
                                                                                                    reader.ReadInt32();
                                                                                                highScoreData.
                                                                                                    WordCount =
                                                                                                    reader.ReadInt32();
                                                                                                highScoreData.
                                                                                                    GameTimeInSeconds =
                                                                                                    reader.ReadInt32();

                                                                                                string dateString =
                                                                                                    reader.ReadString();
                                                                                                // An empty date string is swapped for a fixed
                                                                                                // fallback, so Convert.ToDateTime always gets a
                                                                                                // value to parse.
                                                                                                if (
                                                                                                    String.IsNullOrEmpty
                                                                                                        (dateString))
                                                                                                    dateString =
                                                                                                        "4/12/1996";
                                                                                                highScoreData.
                                                                                                    DatePlayed =
                                                                                                    Convert.ToDateTime(
                                                                                                        dateString);

                                                                                                // Entries keep file order; nothing is sorted while
                                                                                                // loading.
                                                                                                Player.GameHighScores.
                                                                                                    HighScores.Add(
                                                                                                        highScoreData);
                                                                                            }
                                                                                            catch (
                                                                                                Exception ex)
                                                                                            {
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                                finally
                                                                                {
                                                                                    // Closing the reader also closes its file stream,
                                                                                    // which frees the variable for reuse on the next
                                                                                    // file.
                                                                                    reader.Close();
                                                                                }

                                                                                //Loads records
                                                                                reader =
                                                                                    new BinaryReader(
                                                                                        container.OpenFile(
                                                                                            SavedDataManager.
                                                                                                RecordsFile,
                                                                                            FileMode.OpenOrCreate));
                                                                                try
                                                                                {
                                                                                    for (int i = 0;
                                                                                         i < reader.BaseStream.Length;
                                                                                         i++)
                                                                                    {
                                                                                        // Each complete pass reads one whole records entry
                                                                                        // and overwrites Player.GameRecords, so if the file
                                                                                        // held several entries the last one fully read would
                                                                                        // win; SaveToStorageDevice writes exactly one.
                                                                                        if (
                                                                                            reader.BaseStream.Position !=
                                                                                            reader.BaseStream.Length)
                                                                                        {
                                                                                            try
                                                                                            {
                                                                                                // This read order must mirror the writes in
                                                                                                // SaveToStorageDevice field for field, including the
                                                                                                // two nested records at the end; adding a field on
                                                                                                // one side only would shift every later read.
                                                                                                Player.GameRecords =
                                                                                                    new RecordsData
                                                                                                        {
                                                                                                            PlayerName =
                                                                                                                reader.ReadString
                                                                                                                (),
                                                                                                            GamesPlayed =
                                                                                                                reader.
                                                                                                                ReadInt32
                                                                                                                (),
                                                                                                            TotalPoints
                                                                                                                =
                                                                                                                reader.
                                                                                                                ReadInt32
                                                                                                                (),
                                                                                                            TimePlayedInSeconds
                                                                                                                =
                                                                                                                reader.
                                                                                                                ReadInt32
                                                                                                                (),
                                                                                                            TotalWords =
                                                                                                                reader.
                                                                                                                ReadInt32
                                                                                                                (),
                                                                                                            AverageScore
                                                                                                                =
                                                                                                                reader.
                                                                                                                ReadInt32
                                                                                                                (),
                                                                                                            AverageGameLengthInSeconds
                                                                                                                =
                                                                                                                reader.
                                                                                                                ReadInt32
                                                                                                                (),
                                                                                                            HighestScore
                                                                                                                =
                                                                                                                reader.
                                                                                                                ReadInt32
                                                                                                                (),
                                                                                                            LongestGameInSeconds
                                                                                                                =
                                                                                                                reader.
                                                                                                                ReadInt32
                                                                                                                (),
                                                                                                            MostWords =
                                                                                                                reader.
                                                                                                                ReadInt32
                                                                                                                (),
                                                                                                            LongestConsecutiveBonusStreak
                                                                                                                =
                                                                                                                reader.
                                                                                                                ReadInt32
                                                                                                                (),
                                                                                                            WordWithMostBonuses
                                                                                                                =
                                                                                                                new
                                                                                                                    WordBonusesRecordsData
                                                                                                                    {
                                                                                                                        Word
                                                                                                                            =
                                                                                                                            reader
                                                                                                                            .
                                                                                                                            ReadString
                                                                                                                            (),
                                                                                                                        Date
                                                                                                                            =
                                                                                                                            reader
                                                                                                                            .
                                                                                                                            ReadString
                                                                                                                            (),
                                                                                                                        TotalPoints
                                                                                                                            =
                                                                                                                            reader
                                                                                                                            .
                                                                                                                            ReadInt32
                                                                                                                            (),
                                                                                                                        BaseWordPoints
                                                                                                                            =
                                                                                                                            reader
                                                                                                                            .
                                                                                                                            ReadInt32
                                                                                                                            (),
                                                                                                                        BonusPoints
                                                                                                                            =
                                                                                                                            reader
                                                                                                                            .
                                                                                                                            ReadInt32
                                                                                                                            (),
                                                                                                                        BonusCount
                                                                                                                            =
                                                                                                                            reader
                                                                                                                            .
                                                                                                                            ReadInt32
                                                                                                                            ()
                                                                                                                    }
                                                                                                                ,
                                                                                                            MostUsedWord
                                                                                                                =
                                                                                                                new
                                                                                                                    MostUsedWordRecordsData
                                                                                                                    {
                                                                                                                        Text
                                                                                                                            =
                                                                                                                            reader
                                                                                                                            .
                                                                                                                            ReadString
                                                                                                                            (),
                                                                                                                        TimesUsed
                                                                                                                            =
                                                                                                                            reader
                                                                                                                            .
                                                                                                                            ReadInt32
                                                                                                                            ()
                                                                                                                    }
                                                                                                        };
                                                                                            }
                                                                                            catch (Exception ex)
                                                                                            {
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                                finally
                                                                                {
                                                                                    // Closed before the used-words file is opened into
                                                                                    // the same variable.
                                                                                    reader.Close();
                                                                                }

                                                                                //Load used words
                                                                                reader =
                                                                                    new BinaryReader(
                                                                                        container.OpenFile(
                                                                                            SavedDataManager.
                                                                                                UsedWordsFile,
                                                                                            FileMode.OpenOrCreate));
                                                                                try
                                                                                {
                                                                                    // The same byte-bounded loop as the other files;
                                                                                    // each entry is a player name, a word text and a
                                                                                    // times-used count.
                                                                                    for (int i = 0;
                                                                                         i < reader.BaseStream.Length;
                                                                                         i++)
                                                                                    {
                                                                                        if (
                                                                                            reader.BaseStream.Position !=
                                                                                            reader.BaseStream.Length)
                                                                                        {
                                                                                            // The bare catch drops an entry that fails to read,
                                                                                            // as the catch blocks in the other loops do.
                                                                                            try
                                                                                            {
                                                                                                UsedWordsData
                                                                                                    usedWordsData =
                                                                                                        new
                                                                                                            UsedWordsData
                                                                                                            ();
                                                                                                usedWordsData.
                                                                                                    PlayerName =
                                                                                                    reader.ReadString();
                                                                                                usedWordsData.
                                                                                                    Text =
                                                                                                    reader.ReadString();
                                                                                                usedWordsData.
                                                                                                    TimesUsed =
                                                                                                    reader.ReadInt32();
                                                                                                usedWords.Add(
                                                                                                    usedWordsData);
                                                                                            }
                                                                                            catch
                                                                                            {
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    // If the file is empty or no entry could be read,
                                                                                    // Player.GameUsedWords keeps the empty list cleared
                                                                                    // at the start instead of being replaced.
                                                                                    if (usedWords.Count() > 0)
                                                                                        Player.GameUsedWords =
                                                                                            usedWords;
                                                                                }
                                                                                finally
                                                                                {
                                                                                    reader.Close();
                                                                                }
                                                                            }
                                                                        }
                                                                        catch (Exception ex)
                                                                        {
                                                                            // Any failure while opening or reading clears the
                                                                            // device, so SaveToStorageDevice skips writing while
                                                                            // it stays null; entries already added to the Player
                                                                            // collections before the failure are kept.
                                                                            Game1.storageDevice = null;
                                                                        }
                                                                    }, null);
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        // Failures from the selector result or from starting
                                                        // to open the container end up here and have the
                                                        // same effect.
                                                        Game1.storageDevice = null;
                                                    }
                                                }, null);
        }

        /// <summary>
        /// Writes the in-memory Player data to the container asynchronously and returns before the
        /// writes happen. CreateFile replaces each file, so every save writes the full data set
        /// rather than appending to it.
        /// </summary>
        public static void SaveToStorageDevice()
        {
            // With no device, because none was chosen or loading failed, the save is skipped
            // without any report.
            if (Game1.storageDevice != null)
            {
                Game1.storageDevice.BeginOpenContainer(
                    LetterMunchContainerName,
                    openResult =>
                        {
                            // All three files are written while this container is open, and it is
                            // disposed when the using block ends.
                            using (StorageContainer container = Game1.storageDevice.EndOpenContainer(openResult))
                            {
                                //Write used words
                                BinaryWriter wordWriter = new BinaryWriter(container.CreateFile(UsedWordsFile));
                                try
                                {
                                    // Only the entries are written, three fields each, with no
                                    // count in front; the loader reads until the stream ends.
                                    foreach (UsedWordsData w in Player.GameUsedWords)
                                    {
                                        wordWriter.Write(w.PlayerName);
                                        wordWriter.Write(w.Text);
                                        wordWriter.Write(w.TimesUsed);
                                    }
                                }
                                finally
                                {
                                    wordWriter.Close();
                                }

                                //Write records
                                BinaryWriter recordsWriter = new BinaryWriter(container.CreateFile(RecordsFile));
                                // The records file is one fixed sequence of nineteen fields; any
                                // exception while writing them is caught and the file is still
                                // closed, keeping whatever fields were written before it.
                                try
                                {
                                    RecordsData r = Player.GameRecords;
                                    recordsWriter.Write(r.PlayerName);
                                    recordsWriter.Write(r.GamesPlayed);
                                    recordsWriter.Write(r.TotalPoints);
                                    recordsWriter.Write(r.TimePlayedInSeconds);
                                    recordsWriter.Write(r.TotalWords);
                                    recordsWriter.Write(r.AverageScore);
                                    recordsWriter.Write(r.AverageGameLengthInSeconds);
                                    recordsWriter.Write(r.HighestScore);
                                    recordsWriter.Write(r.LongestGameInSeconds);
                                    recordsWriter.Write(r.MostWords);
                                    recordsWriter.Write(r.LongestConsecutiveBonusStreak);
                                    // The nested word-with-most-bonuses and most-used-word records
                                    // are flattened into the same stream, in the order the
                                    // loader's object initialiser reads them.
                                    recordsWriter.Write(r.WordWithMostBonuses.Word);
                                    recordsWriter.Write(r.WordWithMostBonuses.Date);
                                    recordsWriter.Write(r.WordWithMostBonuses.TotalPoints);
                                    recordsWriter.Write(r.WordWithMostBonuses.BaseWordPoints);
                                    recordsWriter.Write(r.WordWithMostBonuses.BonusPoints);
                                    recordsWriter.Write(r.WordWithMostBonuses.BonusCount);
                                    recordsWriter.Write(r.MostUsedWord.Text);
                                    recordsWriter.Write(r.MostUsedWord.TimesUsed);
                                }
                                catch (Exception ex)
                                {
                                }
                                finally
                                {
                                    recordsWriter.Close();
                                }

                                //Write high scores
                                BinaryWriter highScoresWriter = new BinaryWriter(container.CreateFile(HighScoresFile));
                                try
                                {
                                    // Scores are written in list order, and the loader adds them
                                    // back in that same order.
                                    foreach (HighScoreData s in Player.GameHighScores.HighScores)
                                    {
                                        highScoresWriter.Write(s.PlayerName);
                                        highScoresWriter.Write(s.Score);
                                        highScoresWriter.Write(s.WordCount);
                                        highScoresWriter.Write(s.GameTimeInSeconds);

                                        // save dates as strings so we can be certain that they can be parsed
                                        highScoresWriter.Write(s.DatePlayed.ToShortDateString());
                                    }
                                }
                                finally
                                {
                                    highScoresWriter.Close();
                                }
                            }
                        }, null);
            }
        }

        /// <summary>
        /// Merges this game's used words into the stored tallies, matching by text. Example: stored
        /// cat = 3, and this game has cat = 2 and dog = 1; the result is cat = 5 plus a new dog =
        /// 1, and when a stored list already existed the merged list is sorted alphabetically by
        /// text.
        /// </summary>
        private static void SaveUsedWords()
        {
            // Holds this game's words, with at most one entry per text.
            List<UsedWordsData> currentWords = new List<UsedWordsData>();

            //Set currentWords to words used in last game
            foreach (Word w in Scoreboard.UsedWords.OrderByDescending(w => w.TimesUsed))
            {
                // Scoreboard can list the same text more than once; after the descending sort by
                // TimesUsed only the first, largest count of each text is kept, so cat 4 and cat 1
                // become cat 4, not 5.
                if (currentWords.Where(uw => uw.Text == w.Text).Count() == 0)
                    currentWords.Add(new UsedWordsData
                                         {
                                             PlayerName = Player.Name,
                                             Text = w.Text,
                                             TimesUsed = w.TimesUsed
                                         });
            }

            //Merge currentWords with stored words
            if (Player.GameUsedWords == null)
            {
                // With no stored list yet, this game's words become the list as they are,
                // unsorted.
                Player.GameUsedWords = new List<UsedWordsData>();
                foreach (UsedWordsData w in currentWords)
                {
                    Player.GameUsedWords.Add(w);
                }
            }
            else
            {
                // combinedWords is the same list object as Player.GameUsedWords, so words added to
                // it are visible at once to the lookups below.
                List<UsedWordsData> combinedWords = Player.GameUsedWords;

                foreach (UsedWordsData w in currentWords)
                {
                    // Matching is by Text only; PlayerName is set on new entries but plays no part
                    // in the merge.
                    if (Player.GameUsedWords.Where(uw => uw.Text == w.Text).Count() == 0)
                    {
                        combinedWords.Add(w);
                    }
                    else
                    {
                        // Single expects exactly one stored entry with this text and throws if
                        // there are several; the check above ensures there is at least one. The
                        // increment changes the stored entry in place.
                        Player.GameUsedWords.Where(uw => uw.Text == w.Text).Single().TimesUsed += w.TimesUsed;
                    }
                }

                // ToList builds a new sorted list before the Clear below runs, so emptying the old
                // list does not touch the result; swapping these two steps would leave an empty
                // list to save.
                Player.GameUsedWords =
                    combinedWords.OrderBy(s => s.Text).ToList<UsedWordsData>();

                combinedWords.Clear();
            }
        }

        /// <summary>
        /// Folds this game's totals into the lifetime records, so it must run after SaveUsedWords
        /// because CalculateMostUsedWord reads Player.GameUsedWords. The Calculate methods compare
        /// against Player.GameRecords, which in the first branch is the same object being updated,
        /// so each one compares before its own field is overwritten.
        /// </summary>
        private static void SaveRecords()
        {
            RecordsData records;
            if (Player.GameRecords != null)
            {
                records = Player.GameRecords;
            }
            else
            {
                // For a first game on record, the Calculate methods below see this blank
                // RecordsData instead of null, and it is replaced by records at the end.
                Player.GameRecords = new RecordsData();
                records = new RecordsData();
            }

            records.PlayerName = Player.Name;
            // GamesPlayed is raised before the averages are taken, so a record that starts at 0
            // games divides by 1 rather than 0.
            records.GamesPlayed += 1;
            records.TotalPoints += Scoreboard.Score;
            // The cast drops fractional seconds, so a game of 125.9 seconds adds 125.
            records.TimePlayedInSeconds += (int) Scoreboard.TotalTimeInSeconds;
            // Counts the entries in Scoreboard.UsedWords, repeated texts included.
            records.TotalWords += Scoreboard.UsedWords.Count();
            records.AverageScore = CalculateAverageScore(records);
            records.AverageGameLengthInSeconds = CalculateAverageGameLength(records);
            records.HighestScore = CalculateHighestScore();
            records.LongestGameInSeconds = CalculateLongestGame();
            records.MostWords = CalculateMostWords();
            records.LongestConsecutiveBonusStreak = 0;
            // The existing record is passed in and comes back unchanged unless this game beats it.
            records.WordWithMostBonuses = CalculateWordWithMostBonuses(records.WordWithMostBonuses);
            records.MostUsedWord = CalculateMostUsedWord(records.MostUsedWord);
            // In the first branch this stores the same object again; in the second it replaces the
            // blank placeholder.
            Player.GameRecords = records;
        }

        private static int CalculateAverageScore(RecordsData records)
        {
            // Integer division truncates: 1000 total points over 3 games gives 333.
            return (records.TotalPoints/records.GamesPlayed);
        }

        private static int CalculateAverageGameLength(RecordsData records)
        {
            // The same truncating division: 700 seconds over 3 games gives 233.
            return (records.TimePlayedInSeconds/records.GamesPlayed);
        }

        private static int CalculateHighestScore()
        {
            // With no records, or a lower stored best, this game's score becomes the highest; an
            // equal score keeps the stored value, which is the same number.
            if (Player.GameRecords == null || Player.GameRecords.HighestScore < Scoreboard.Score)
            {
                return Scoreboard.Score;
            }
            else
            {
                return Player.GameRecords.HighestScore;
            }
        }

        private static int CalculateLongestGame()
        {
            // Compares the stored whole seconds with the unrounded game time, then truncates: a
            // stored 125 against 125.4 returns 125, the same value.
            if (Player.GameRecords == null || Player.GameRecords.LongestGameInSeconds < Scoreboard.TotalTimeInSeconds)
            {
                return (int) Scoreboard.TotalTimeInSeconds;
            }
            else
            {
                return Player.GameRecords.LongestGameInSeconds;
            }
        }

        private static int CalculateMostWords()
        {
            // The same pattern for word count; a tie keeps the stored value.
            if (Player.GameRecords == null || Player.GameRecords.MostWords < Scoreboard.UsedWords.Count())
            {
                return Scoreboard.UsedWords.Count();
            }
            else
            {
                return Player.GameRecords.MostWords;
            }
        }

        private static WordBonusesRecordsData CalculateWordWithMostBonuses(WordBonusesRecordsData existingRecord)
        {
            // Takes the used word with the highest BonusCount from this game only; with no words,
            // FirstOrDefault gives null and the existing record is kept.
            Word recordWord = Scoreboard.UsedWords.OrderByDescending(w => w.BonusCount).FirstOrDefault();
            // The count must be strictly greater, so a tie keeps the older word and its date.
            if (recordWord != null && recordWord.BonusCount > existingRecord.BonusCount)
            {
                // The date is kept as a short date string, in the same form the records file
                // stores it.
                return new WordBonusesRecordsData
                           {
                               Word = recordWord.Text,
                               Date = DateTime.Now.ToShortDateString(),
                               TotalPoints = recordWord.Score,
                               BaseWordPoints = recordWord.BasePoints,
                               BonusPoints = recordWord.BonusPoints,
                               BonusCount = recordWord.BonusCount
                           };
            }
            else
            {
                return existingRecord;
            }
        }

        /// <summary>
        /// Ignores existingRecord and recomputes from all stored used words, so the result reflects
        /// the merge SaveUsedWords just did. OrderByDescending is stable, so among equal counts the
        /// earliest entry in the list wins, which after a merge is the alphabetically first.
        /// Player.GameUsedWords must not be null here; running SaveUsedWords first ensures that.
        /// </summary>
        private static MostUsedWordRecordsData CalculateMostUsedWord(MostUsedWordRecordsData existingRecord)
        {
            UsedWordsData recordWord = Player.GameUsedWords.OrderByDescending(w => w.TimesUsed).FirstOrDefault();
            if (recordWord != null)
                return new MostUsedWordRecordsData {Text = recordWord.Text, TimesUsed = recordWord.TimesUsed};
            // With no used words at all, a blank record is returned.
            return new MostUsedWordRecordsData();
        }

        /// <summary>
        /// Adds this game to the table when it qualifies, then sorts by score in descending order
        /// and keeps the top _maxHighScores entries.
        /// </summary>
        private static void SaveHighScores()
        {
            // A score that does not qualify leaves the table exactly as it was loaded or last
            // saved.
            if (IsHighScore(Scoreboard.Score))
            {
                HighScoreData highScore = new HighScoreData();
                highScore.PlayerName = Player.Name;
                highScore.Score = Scoreboard.Score;
                highScore.WordCount = Scoreboard.UsedWords.Count();
                highScore.GameTimeInSeconds = (int) Scoreboard.TotalTimeInSeconds;
                // DateTime.Now stamps the entry; only its short date string survives the round
                // trip through the file.
                highScore.DatePlayed = DateTime.Now;
                Player.GameHighScores.HighScores.Add(highScore);

                // sort list in descending order
                List<HighScoreData> sortedList =
                    Player.GameHighScores.HighScores.OrderByDescending(s => s.Score).Take(_maxHighScores).ToList();
                // Under the stable sort, ties keep their existing order, so the new entry,
                // appended last, sorts after equal scores: with a full table whose lowest score is
                // 50, a new 50 passes IsHighScore but is the entry Take drops.
                Player.GameHighScores.HighScores = sortedList;
            }
        }

        private static bool IsHighScore(int score)
        {
            if (Player.GameHighScores.HighScores.Count() < _maxHighScores) //always save first 10 games
                return true;

            if (Player.GameHighScores.HighScores != null)
            {
                // Any stored score at or below the new one qualifies; for example, a full table
                // whose lowest score is 40 admits 40 or more and rejects 39.
                return Player.GameHighScores.HighScores.Where(s => s.Score <= score).Count() > 0;
            }

            return false;
        }
    }
}
