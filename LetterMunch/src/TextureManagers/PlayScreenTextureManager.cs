/*
 * Loads every texture and sprite font the play screen uses and exposes each one as a named member,
 * so other code can pick an image by letter, tile kind or bonus without knowing asset names. The
 * constructor calls LoadContent once with the ContentManager it is given. LoadContent loads whole
 * textures for the letter tiles, time tiles, muncher, eyes, word tray, sphincter and clouds, plus
 * two fonts. It then loads two shared sheet textures and cuts each into LoadedSpriteSheetTexture
 * pieces by pixel rectangle. The bonus pieces are gathered in a nested BonusSpriteSheetTexture
 * object, which LoadContent creates anew before filling.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace LetterMunch.TextureManagers
{
    /// <summary>
    /// Holds one reference per play-screen asset and does no drawing or updating itself. Every Load
    /// call runs inside the constructor, and ContentManager.Load throws when an asset can't be
    /// found or read. So a missing asset stops construction, and no half-filled manager is handed
    /// back.
    /// </summary>
    public class PlayScreenTextureManager : ITextureManager
    {
        #region letter textures
        /// <summary>
        /// Plain letter tiles A to Z, loaded from assets named "letter_" plus the lowercase letter.
        /// The private setters mean only this class can replace them, so other code can read these
        /// references but never swap them.
        /// </summary>
        public LoadedSpriteTexture LetterA { get; private set; }
        public LoadedSpriteTexture LetterB { get; private set; }
        public LoadedSpriteTexture LetterC { get; private set; }
        public LoadedSpriteTexture LetterD { get; private set; }
        public LoadedSpriteTexture LetterE { get; private set; }
        public LoadedSpriteTexture LetterF { get; private set; }
        public LoadedSpriteTexture LetterG { get; private set; }
        public LoadedSpriteTexture LetterH { get; private set; }
        public LoadedSpriteTexture LetterI { get; private set; }
        public LoadedSpriteTexture LetterJ { get; private set; }
        public LoadedSpriteTexture LetterK { get; private set; }
        public LoadedSpriteTexture LetterL { get; private set; }
        public LoadedSpriteTexture LetterM { get; private set; }
        public LoadedSpriteTexture LetterN { get; private set; }
        public LoadedSpriteTexture LetterO { get; private set; }
        public LoadedSpriteTexture LetterP { get; private set; }
        public LoadedSpriteTexture LetterQ { get; private set; }
        public LoadedSpriteTexture LetterR { get; private set; }
        public LoadedSpriteTexture LetterS { get; private set; }
        public LoadedSpriteTexture LetterT { get; private set; }
        public LoadedSpriteTexture LetterU { get; private set; }
        public LoadedSpriteTexture LetterV { get; private set; }
        public LoadedSpriteTexture LetterW { get; private set; }
        public LoadedSpriteTexture LetterX { get; private set; }
        public LoadedSpriteTexture LetterY { get; private set; }
        public LoadedSpriteTexture LetterZ { get; private set; }
        /// <summary>
        /// These two tiles are declared with the letters but loaded after all four lettered variant
        /// sets, from "letter_wild" and "letter_unknown". They use the same private-setter rule as
        /// the plain letters.
        /// </summary>
        public LoadedSpriteTexture WildcardTile { get; private set; }
        public LoadedSpriteTexture UnknownTile { get; private set; }

        /// <summary>
        /// Unlike the plain letters, the DoubleLetter, TripleLetter, DoubleWord and TripleWord
        /// variants are public fields, not properties with private setters, so any code holding the
        /// manager can overwrite them. Each set has 26 members, A to Z. LoadContent fills each one
        /// from the plain letter asset name with a suffix added, and that suffix is the only thing
        /// that tells the sets apart on disk.
        /// </summary>
        public LoadedSpriteTexture LetterADoubleLetter;
        public LoadedSpriteTexture LetterBDoubleLetter;
        public LoadedSpriteTexture LetterCDoubleLetter;
        public LoadedSpriteTexture LetterDDoubleLetter;
        public LoadedSpriteTexture LetterEDoubleLetter;
        public LoadedSpriteTexture LetterFDoubleLetter;
        public LoadedSpriteTexture LetterGDoubleLetter;
        public LoadedSpriteTexture LetterHDoubleLetter;
        public LoadedSpriteTexture LetterIDoubleLetter;
        public LoadedSpriteTexture LetterJDoubleLetter;
        public LoadedSpriteTexture LetterKDoubleLetter;
        public LoadedSpriteTexture LetterLDoubleLetter;
        public LoadedSpriteTexture LetterMDoubleLetter;
        public LoadedSpriteTexture LetterNDoubleLetter;
        public LoadedSpriteTexture LetterODoubleLetter;
        public LoadedSpriteTexture LetterPDoubleLetter;
        public LoadedSpriteTexture LetterQDoubleLetter;
        public LoadedSpriteTexture LetterRDoubleLetter;
        public LoadedSpriteTexture LetterSDoubleLetter;
        public LoadedSpriteTexture LetterTDoubleLetter;
        public LoadedSpriteTexture LetterUDoubleLetter;
        public LoadedSpriteTexture LetterVDoubleLetter;
        public LoadedSpriteTexture LetterWDoubleLetter;
        public LoadedSpriteTexture LetterXDoubleLetter;
        public LoadedSpriteTexture LetterYDoubleLetter;
        public LoadedSpriteTexture LetterZDoubleLetter;
        /// <summary>
        /// TripleLetter fields are filled from names with "_g2" appended, for example "letter_a_g2"
        /// for LetterATripleLetter.
        /// </summary>
        public LoadedSpriteTexture LetterATripleLetter;
        public LoadedSpriteTexture LetterBTripleLetter;
        public LoadedSpriteTexture LetterCTripleLetter;
        public LoadedSpriteTexture LetterDTripleLetter;
        public LoadedSpriteTexture LetterETripleLetter;
        public LoadedSpriteTexture LetterFTripleLetter;
        public LoadedSpriteTexture LetterGTripleLetter;
        public LoadedSpriteTexture LetterHTripleLetter;
        public LoadedSpriteTexture LetterITripleLetter;
        public LoadedSpriteTexture LetterJTripleLetter;
        public LoadedSpriteTexture LetterKTripleLetter;
        public LoadedSpriteTexture LetterLTripleLetter;
        public LoadedSpriteTexture LetterMTripleLetter;
        public LoadedSpriteTexture LetterNTripleLetter;
        public LoadedSpriteTexture LetterOTripleLetter;
        public LoadedSpriteTexture LetterPTripleLetter;
        public LoadedSpriteTexture LetterQTripleLetter;
        public LoadedSpriteTexture LetterRTripleLetter;
        public LoadedSpriteTexture LetterSTripleLetter;
        public LoadedSpriteTexture LetterTTripleLetter;
        public LoadedSpriteTexture LetterUTripleLetter;
        public LoadedSpriteTexture LetterVTripleLetter;
        public LoadedSpriteTexture LetterWTripleLetter;
        public LoadedSpriteTexture LetterXTripleLetter;
        public LoadedSpriteTexture LetterYTripleLetter;
        public LoadedSpriteTexture LetterZTripleLetter;

        /// <summary>
        /// DoubleWord fields load the "_s" suffix. It differs from the DoubleLetter "_s2" suffix
        /// only by the trailing digit, so a renamed asset that drops the digit would load the
        /// DoubleWord image into a DoubleLetter field, or fail to load at all.
        /// </summary>
        public LoadedSpriteTexture LetterADoubleWord;
        public LoadedSpriteTexture LetterBDoubleWord;
        public LoadedSpriteTexture LetterCDoubleWord;
        public LoadedSpriteTexture LetterDDoubleWord;
        public LoadedSpriteTexture LetterEDoubleWord;
        public LoadedSpriteTexture LetterFDoubleWord;
        public LoadedSpriteTexture LetterGDoubleWord;
        public LoadedSpriteTexture LetterHDoubleWord;
        public LoadedSpriteTexture LetterIDoubleWord;
        public LoadedSpriteTexture LetterJDoubleWord;
        public LoadedSpriteTexture LetterKDoubleWord;
        public LoadedSpriteTexture LetterLDoubleWord;
        public LoadedSpriteTexture LetterMDoubleWord;
        public LoadedSpriteTexture LetterNDoubleWord;
        public LoadedSpriteTexture LetterODoubleWord;
        public LoadedSpriteTexture LetterPDoubleWord;
        public LoadedSpriteTexture LetterQDoubleWord;
        public LoadedSpriteTexture LetterRDoubleWord;
        public LoadedSpriteTexture LetterSDoubleWord;
        public LoadedSpriteTexture LetterTDoubleWord;
        public LoadedSpriteTexture LetterUDoubleWord;
        public LoadedSpriteTexture LetterVDoubleWord;
        public LoadedSpriteTexture LetterWDoubleWord;
        public LoadedSpriteTexture LetterXDoubleWord;
        public LoadedSpriteTexture LetterYDoubleWord;
        public LoadedSpriteTexture LetterZDoubleWord;
        /// <summary>
        /// TripleWord fields load the "_g" suffix, which likewise pairs with the TripleLetter "_g2"
        /// suffix.
        /// </summary>
        public LoadedSpriteTexture LetterATripleWord;
        public LoadedSpriteTexture LetterBTripleWord;
        public LoadedSpriteTexture LetterCTripleWord;
        public LoadedSpriteTexture LetterDTripleWord;
        public LoadedSpriteTexture LetterETripleWord;
        public LoadedSpriteTexture LetterFTripleWord;
        public LoadedSpriteTexture LetterGTripleWord;
        public LoadedSpriteTexture LetterHTripleWord;
        public LoadedSpriteTexture LetterITripleWord;
        public LoadedSpriteTexture LetterJTripleWord;
        public LoadedSpriteTexture LetterKTripleWord;
        public LoadedSpriteTexture LetterLTripleWord;
        public LoadedSpriteTexture LetterMTripleWord;
        public LoadedSpriteTexture LetterNTripleWord;
        public LoadedSpriteTexture LetterOTripleWord;
        public LoadedSpriteTexture LetterPTripleWord;
        public LoadedSpriteTexture LetterQTripleWord;
        public LoadedSpriteTexture LetterRTripleWord;
        public LoadedSpriteTexture LetterSTripleWord;
        public LoadedSpriteTexture LetterTTripleWord;
        public LoadedSpriteTexture LetterUTripleWord;
        public LoadedSpriteTexture LetterVTripleWord;
        public LoadedSpriteTexture LetterWTripleWord;
        public LoadedSpriteTexture LetterXTripleWord;
        public LoadedSpriteTexture LetterYTripleWord;
        public LoadedSpriteTexture LetterZTripleWord;
        #endregion

        #region word tray tile textures
        public LoadedSpriteTexture WordLetterA { get; private set; }
        public LoadedSpriteTexture WordLetterB { get; private set; }       
        public LoadedSpriteTexture WordLetterC { get; private set; }
        public LoadedSpriteTexture WordLetterD { get; private set; }
        public LoadedSpriteTexture WordLetterE { get; private set; }
        public LoadedSpriteTexture WordLetterF { get; private set; }
        public LoadedSpriteTexture WordLetterG { get; private set; }
        public LoadedSpriteTexture WordLetterH { get; private set; }
        public LoadedSpriteTexture WordLetterI { get; private set; }
        public LoadedSpriteTexture WordLetterJ { get; private set; }
        public LoadedSpriteTexture WordLetterK { get; private set; }
        public LoadedSpriteTexture WordLetterL { get; private set; }
        public LoadedSpriteTexture WordLetterM { get; private set; }
        public LoadedSpriteTexture WordLetterN { get; private set; }
        public LoadedSpriteTexture WordLetterO { get; private set; }
        public LoadedSpriteTexture WordLetterP { get; private set; }
        public LoadedSpriteTexture WordLetterQ { get; private set; }
        public LoadedSpriteTexture WordLetterR { get; private set; }
        public LoadedSpriteTexture WordLetterS { get; private set; }
        public LoadedSpriteTexture WordLetterT { get; private set; }
        public LoadedSpriteTexture WordLetterU { get; private set; }
        public LoadedSpriteTexture WordLetterV { get; private set; }
        public LoadedSpriteTexture WordLetterW { get; private set; }
        public LoadedSpriteTexture WordLetterX { get; private set; }
        public LoadedSpriteTexture WordLetterY { get; private set; }
        public LoadedSpriteTexture WordLetterZ { get; private set; }
        #endregion

        #region time tile textures
        /// <summary>
        /// There are three add and three minus time tiles. Add tiles load "timer_5", "timer_10" and
        /// "timer_20", and minus tiles load the same names with "_minus" appended. The minus
        /// properties are declared and loaded in the order 10, 20, 5.
        /// </summary>
        public LoadedSpriteTexture TimeTileAdd5 { get; private set; }
        public LoadedSpriteTexture TimeTileAdd10 { get; private set; }
        public LoadedSpriteTexture TimeTileAdd20 { get; private set; }
        public LoadedSpriteTexture TimeTileMinus10 { get; private set; }
        public LoadedSpriteTexture TimeTileMinus20 { get; private set; }
        public LoadedSpriteTexture TimeTileMinus5 { get; private set; }
        #endregion

        #region muncher textures
        public LoadedSpriteTexture TargetTile { get; private set; }
        /// <summary>
        /// Muncher and MuncherClosed are both loaded from "muncher_closed1". ContentManager caches
        /// assets by name, so both wrappers get the same Texture2D instance, yet they stay two
        /// separate LoadedSpriteTexture objects.
        /// </summary>
        public LoadedSpriteTexture Muncher { get; private set; }
        public LoadedSpriteTexture MuncherOpen { get; private set; }
        public LoadedSpriteTexture MuncherClosed { get; private set; }
        /// <summary>
        /// Only a closed-eyes image and a left-side eyes image are loaded as single textures here.
        /// </summary>
        public LoadedSpriteTexture EyesClosed { get; private set; }
        public LoadedSpriteTexture EyesLeft { get; private set; }
        public List<Texture2D> EyeTextures { get; set; }
        #endregion

        #region word tray textures
        /// <summary>
        /// The word tray members have public setters, unlike most single textures above, so code
        /// outside this class may replace them after loading.
        /// </summary>
        public LoadedSpriteTexture WordTray { get; set; }
        public LoadedSpriteTexture WordTrayThrobber { get; set; }
        /// <summary>
        /// Loaded with Load&lt;SpriteFont&gt; from "Fonts/Scoreboard_word". The two fonts are the
        /// only assets here whose names include a folder.
        /// </summary>
        public SpriteFont WordTrayFont { get; private set; }
        #endregion

        #region bonus fonts
        /// <summary>
        /// Loaded from "Fonts/Bonus" by the same Load&lt;SpriteFont&gt; call pattern as the word
        /// tray font.
        /// </summary>
        public SpriteFont BonusFont { get; private set; }
        #endregion

        #region sphincter textures
        /// <summary>
        /// The open state has two textures, "sphincter_top" and "sphincter_bottom", while the
        /// closed state has a single "sphincter_small" texture.
        /// </summary>
        public LoadedSpriteTexture OpenSphincterTop { get; set; }
        public LoadedSpriteTexture OpenSphincterBottom { get; set; }
        public LoadedSpriteTexture ClosedSphincter { get; set; }
        #endregion

        #region cloud textures
        /// <summary>
        /// Four separate whole-texture images loaded from "cloud1" to "cloud4", with public
        /// setters.
        /// </summary>
        public LoadedSpriteTexture Cloud1 { get; set; }
        public LoadedSpriteTexture Cloud2 { get; set; }
        public LoadedSpriteTexture Cloud3 { get; set; }
        public LoadedSpriteTexture Cloud4 { get; set; }
        #endregion

        #region points
        /// <summary>
        /// Digit pieces for points all share one Texture2D loaded from "points_sheet" and differ
        /// only by their source Rectangle. Replacing or rearranging the sheet image means updating
        /// every rectangle in the points section of LoadContent.
        /// </summary>
        public LoadedSpriteSheetTexture PointsSpriteSheetTexture0 { get; set; }
        public LoadedSpriteSheetTexture PointsSpriteSheetTexture1 { get; set; }
        public LoadedSpriteSheetTexture PointsSpriteSheetTexture2 { get; set; }
        public LoadedSpriteSheetTexture PointsSpriteSheetTexture3 { get; set; }
        public LoadedSpriteSheetTexture PointsSpriteSheetTexture4 { get; set; }
        public LoadedSpriteSheetTexture PointsSpriteSheetTexture5 { get; set; }
        public LoadedSpriteSheetTexture PointsSpriteSheetTexture6 { get; set; }
        public LoadedSpriteSheetTexture PointsSpriteSheetTexture7 { get; set; }
        public LoadedSpriteSheetTexture PointsSpriteSheetTexture8 { get; set; }
        public LoadedSpriteSheetTexture PointsSpriteSheetTexture9 { get; set; }
        /// <summary>
        /// The label piece is the widest on the points sheet, at 102 pixels. It starts right where
        /// the zero digit ends.
        /// </summary>
        public LoadedSpriteSheetTexture PointsSpriteSheetTexturePoints { get; set; }
        #endregion

        #region bonus
        /// <summary>
        /// A plain property bag with no logic of its own. Every property is null until LoadContent
        /// assigns it. Because LoadContent makes a new instance on each call, code that kept the
        /// old instance keeps the old pieces.
        /// </summary>
        public class BonusSpriteSheetTexture
        {
            /// <summary>
            /// Default-colour digits and the plus sign, all cut from the top row of the bonus sheet
            /// at y 0.
            /// </summary>
            public LoadedSpriteSheetTexture Zero { get; set; }
            public LoadedSpriteSheetTexture One { get; set; }
            public LoadedSpriteSheetTexture Two { get; set; }
            public LoadedSpriteSheetTexture Three { get; set; }
            public LoadedSpriteSheetTexture Four { get; set; }
            public LoadedSpriteSheetTexture Five { get; set; }
            public LoadedSpriteSheetTexture Six { get; set; }
            public LoadedSpriteSheetTexture Seven { get; set; }
            public LoadedSpriteSheetTexture Eight { get; set; }
            public LoadedSpriteSheetTexture Nine { get; set; }
            public LoadedSpriteSheetTexture Plus { get; set; }
            /// <summary>
            /// Blue digits reuse the default row's x positions and widths, moved down to y 241,
            /// with PlusBlue in place of Plus.
            /// </summary>
            public LoadedSpriteSheetTexture ZeroBlue { get; set; }
            public LoadedSpriteSheetTexture OneBlue { get; set; }
            public LoadedSpriteSheetTexture TwoBlue { get; set; }
            public LoadedSpriteSheetTexture ThreeBlue { get; set; }
            public LoadedSpriteSheetTexture FourBlue { get; set; }
            public LoadedSpriteSheetTexture FiveBlue { get; set; }
            public LoadedSpriteSheetTexture SixBlue { get; set; }
            public LoadedSpriteSheetTexture SevenBlue { get; set; }
            public LoadedSpriteSheetTexture EightBlue { get; set; }
            public LoadedSpriteSheetTexture NineBlue { get; set; }
            public LoadedSpriteSheetTexture PlusBlue { get; set; }
            /// <summary>
            /// Red digits use the same columns again at y 287. This set has MinusRed where the
            /// others have a plus, and there is no red plus piece.
            /// </summary>
            public LoadedSpriteSheetTexture ZeroRed { get; set; }
            public LoadedSpriteSheetTexture OneRed { get; set; }
            public LoadedSpriteSheetTexture TwoRed { get; set; }
            public LoadedSpriteSheetTexture ThreeRed { get; set; }
            public LoadedSpriteSheetTexture FourRed { get; set; }
            public LoadedSpriteSheetTexture FiveRed { get; set; }
            public LoadedSpriteSheetTexture SixRed { get; set; }
            public LoadedSpriteSheetTexture SevenRed { get; set; }
            public LoadedSpriteSheetTexture EightRed { get; set; }
            public LoadedSpriteSheetTexture NineRed { get; set; }
            public LoadedSpriteSheetTexture MinusRed { get; set; }

            /// <summary>
            /// The text label pieces below are all cut from the left edge of the bonus sheet (x 0).
            /// They lie in rows between the default digit row and the blue row, except Seconds.
            /// </summary>
            public LoadedSpriteSheetTexture ConsecutiveWordLength { get; set; }
            public LoadedSpriteSheetTexture WordLength { get; set; }

            public LoadedSpriteSheetTexture AllLettersUsed { get; set; }

            public LoadedSpriteSheetTexture AllDoubleTiles { get; set; }
            public LoadedSpriteSheetTexture AllTripleTiles { get; set; }
            public LoadedSpriteSheetTexture AllSpecialTiles { get; set; }

            /// <summary>
            /// These two names begin with a lowercase x; they are used as they stand.
            /// </summary>
            public LoadedSpriteSheetTexture x3TripleWord { get; set; }
            public LoadedSpriteSheetTexture x2DoubleWord { get; set; }

            /// <summary>
            /// Seconds lies below the red digit row and, at 18 pixels, is the shortest piece on the
            /// bonus sheet.
            /// </summary>
            public LoadedSpriteSheetTexture Seconds { get; set; }

            /// <summary>
            /// Leaves every property null. The only caller shown, LoadContent, fills them right
            /// after creating the object.
            /// </summary>
            public BonusSpriteSheetTexture() { }
        }

        /// <summary>
        /// Replaced with a fresh object on every LoadContent call, not updated in place.
        /// </summary>
        public BonusSpriteSheetTexture BonusSpriteSheetTextures { get; set; }
        #endregion

        // Constructor
        public PlayScreenTextureManager(ContentManager content)
        {
            // All loading is handed to LoadContent. The ContentManager is not stored, so any later
            // reload needs a ContentManager passed in again.
            LoadContent(content);
        }

        /// <summary>
        /// Assigns every loaded member in one pass. The order between groups only matters inside
        /// the two sheet sections, where the local sheet texture must be loaded before any pieces
        /// are cut from it. Calling it again is allowed: ContentManager hands back its cached
        /// textures unless it was unloaded, so a repeat call mostly re-wraps the same images. If a
        /// Load throws partway through, members assigned before the failing call already hold new
        /// values, and those after it keep whatever they held before.
        /// </summary>
        public void LoadContent (ContentManager content)
        {            
            // Plain letters first, from "letter_a" to "letter_z"; each texture is wrapped in its
            // own LoadedSpriteTexture.
            LetterA = new LoadedSpriteTexture(content.Load<Texture2D>("letter_a"));   
            LetterB = new LoadedSpriteTexture(content.Load<Texture2D>("letter_b"));
            LetterC = new LoadedSpriteTexture(content.Load<Texture2D>("letter_c"));
            LetterD = new LoadedSpriteTexture(content.Load<Texture2D>("letter_d"));
            LetterE = new LoadedSpriteTexture(content.Load<Texture2D>("letter_e"));
            LetterF = new LoadedSpriteTexture(content.Load<Texture2D>("letter_f"));
            LetterG = new LoadedSpriteTexture(content.Load<Texture2D>("letter_g"));
            LetterH = new LoadedSpriteTexture(content.Load<Texture2D>("letter_h"));
            LetterI = new LoadedSpriteTexture(content.Load<Texture2D>("letter_i"));
            LetterJ = new LoadedSpriteTexture(content.Load<Texture2D>("letter_j"));
            LetterK = new LoadedSpriteTexture(content.Load<Texture2D>("letter_k"));
            LetterL = new LoadedSpriteTexture(content.Load<Texture2D>("letter_l"));
            LetterM = new LoadedSpriteTexture(content.Load<Texture2D>("letter_m"));
            LetterN = new LoadedSpriteTexture(content.Load<Texture2D>("letter_n"));
            LetterO = new LoadedSpriteTexture(content.Load<Texture2D>("letter_o"));
            LetterP = new LoadedSpriteTexture(content.Load<Texture2D>("letter_p"));
            LetterQ = new LoadedSpriteTexture(content.Load<Texture2D>("letter_q"));
            LetterR = new LoadedSpriteTexture(content.Load<Texture2D>("letter_r"));
            LetterS = new LoadedSpriteTexture(content.Load<Texture2D>("letter_s"));
            LetterT = new LoadedSpriteTexture(content.Load<Texture2D>("letter_t"));
            LetterU = new LoadedSpriteTexture(content.Load<Texture2D>("letter_u"));
            LetterV = new LoadedSpriteTexture(content.Load<Texture2D>("letter_v"));
            LetterW = new LoadedSpriteTexture(content.Load<Texture2D>("letter_w"));
            LetterX = new LoadedSpriteTexture(content.Load<Texture2D>("letter_x"));
            LetterY = new LoadedSpriteTexture(content.Load<Texture2D>("letter_y"));
            LetterZ = new LoadedSpriteTexture(content.Load<Texture2D>("letter_z"));

            // DoubleLetter set: plain name plus "_s2", for example "letter_a_s2".
            LetterADoubleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_a_s2"));   
            LetterBDoubleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_b_s2"));
            LetterCDoubleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_c_s2"));
            LetterDDoubleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_d_s2"));
            LetterEDoubleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_e_s2"));
            LetterFDoubleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_f_s2"));
            LetterGDoubleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_g_s2"));
            LetterHDoubleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_h_s2"));
            LetterIDoubleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_i_s2"));
            LetterJDoubleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_j_s2"));
            LetterKDoubleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_k_s2"));
            LetterLDoubleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_l_s2"));
            LetterMDoubleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_m_s2"));
            LetterNDoubleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_n_s2"));
            LetterODoubleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_o_s2"));
            LetterPDoubleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_p_s2"));
            LetterQDoubleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_q_s2"));
            LetterRDoubleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_r_s2"));
            LetterSDoubleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_s_s2"));
            LetterTDoubleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_t_s2"));
            LetterUDoubleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_u_s2"));
            LetterVDoubleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_v_s2"));
            LetterWDoubleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_w_s2"));
            LetterXDoubleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_x_s2"));
            LetterYDoubleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_y_s2"));
            LetterZDoubleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_z_s2"));

            // TripleLetter set: plain name plus "_g2".
            LetterATripleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_a_g2"));   
            LetterBTripleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_b_g2"));
            LetterCTripleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_c_g2"));
            LetterDTripleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_d_g2"));
            LetterETripleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_e_g2"));
            LetterFTripleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_f_g2"));
            LetterGTripleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_g_g2"));
            LetterHTripleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_h_g2"));
            LetterITripleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_i_g2"));
            LetterJTripleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_j_g2"));
            LetterKTripleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_k_g2"));
            LetterLTripleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_l_g2"));
            LetterMTripleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_m_g2"));
            LetterNTripleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_n_g2"));
            LetterOTripleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_o_g2"));
            LetterPTripleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_p_g2"));
            LetterQTripleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_q_g2"));
            LetterRTripleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_r_g2"));
            LetterSTripleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_s_g2"));
            LetterTTripleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_t_g2"));
            LetterUTripleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_u_g2"));
            LetterVTripleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_v_g2"));
            LetterWTripleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_w_g2"));
            LetterXTripleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_x_g2"));
            LetterYTripleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_y_g2"));
            LetterZTripleLetter = new LoadedSpriteTexture(content.Load<Texture2D>("letter_z_g2"));


            // DoubleWord set: plain name plus "_s". Keep it distinct from the "_s2" set above.
            LetterADoubleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_a_s"));   
            LetterBDoubleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_b_s"));
            LetterCDoubleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_c_s"));
            LetterDDoubleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_d_s"));
            LetterEDoubleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_e_s"));
            LetterFDoubleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_f_s"));
            LetterGDoubleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_g_s"));
            LetterHDoubleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_h_s"));
            LetterIDoubleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_i_s"));
            LetterJDoubleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_j_s"));
            LetterKDoubleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_k_s"));
            LetterLDoubleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_l_s"));
            LetterMDoubleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_m_s"));
            LetterNDoubleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_n_s"));
            LetterODoubleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_o_s"));
            LetterPDoubleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_p_s"));
            LetterQDoubleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_q_s"));
            LetterRDoubleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_r_s"));
            LetterSDoubleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_s_s"));
            LetterTDoubleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_t_s"));
            LetterUDoubleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_u_s"));
            LetterVDoubleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_v_s"));
            LetterWDoubleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_w_s"));
            LetterXDoubleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_x_s"));
            LetterYDoubleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_y_s"));
            LetterZDoubleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_z_s"));

            // TripleWord set: plain name plus "_g". Keep it distinct from the "_g2" set above.
            LetterATripleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_a_g")); 
            LetterBTripleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_b_g"));
            LetterCTripleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_c_g"));
            LetterDTripleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_d_g"));
            LetterETripleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_e_g"));
            LetterFTripleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_f_g"));
            LetterGTripleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_g_g"));
            LetterHTripleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_h_g"));
            LetterITripleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_i_g"));
            LetterJTripleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_j_g"));
            LetterKTripleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_k_g"));
            LetterLTripleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_l_g"));
            LetterMTripleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_m_g"));
            LetterNTripleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_n_g"));
            LetterOTripleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_o_g"));
            LetterPTripleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_p_g"));
            LetterQTripleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_q_g"));
            LetterRTripleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_r_g"));
            LetterSTripleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_s_g"));
            LetterTTripleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_t_g"));
            LetterUTripleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_u_g"));
            LetterVTripleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_v_g"));
            LetterWTripleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_w_g"));
            LetterXTripleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_x_g"));
            LetterYTripleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_y_g"));
            LetterZTripleWord = new LoadedSpriteTexture(content.Load<Texture2D>("letter_z_g"));

            // The unknown and wildcard tiles have no letter variants, so one texture each is
            // loaded.
            UnknownTile = new LoadedSpriteTexture(content.Load<Texture2D>("letter_unknown"));
            WildcardTile = new LoadedSpriteTexture(content.Load<Texture2D>("letter_wild"));

            // Add time tiles in increasing order: 5, 10, 20.
            TimeTileAdd5 = new LoadedSpriteTexture(content.Load<Texture2D>("timer_5"));
            TimeTileAdd10 = new LoadedSpriteTexture(content.Load<Texture2D>("timer_10"));
            TimeTileAdd20 = new LoadedSpriteTexture(content.Load<Texture2D>("timer_20"));

            // Minus time tiles are loaded in the order 10, 20, 5, matching their declarations.
            // Their asset names put "_minus" after the number.
            TimeTileMinus10 = new LoadedSpriteTexture(content.Load<Texture2D>("timer_10_minus"));
            TimeTileMinus20 = new LoadedSpriteTexture(content.Load<Texture2D>("timer_20_minus"));
            TimeTileMinus5 = new LoadedSpriteTexture(content.Load<Texture2D>("timer_5_minus"));

            // Muncher and MuncherClosed load the same asset name, so the second Load returns the
            // texture cached by the first.
            Muncher = new LoadedSpriteTexture(content.Load<Texture2D>("muncher_closed1"));
            MuncherOpen = new LoadedSpriteTexture(content.Load<Texture2D>("muncher_open1"));
            MuncherClosed = new LoadedSpriteTexture(content.Load<Texture2D>("muncher_closed1"));
            // Eye images are loaded as whole textures, not cut from a sheet.
            EyesClosed = new LoadedSpriteTexture(content.Load<Texture2D>("eyes_closed"));
            EyesLeft = new LoadedSpriteTexture(content.Load<Texture2D>("eyes_left_side"));

            // Both word tray images are whole textures loaded from "wordtray" and "throbbers".
            WordTray = new LoadedSpriteTexture(content.Load<Texture2D>("wordtray"));
            WordTrayThrobber = new LoadedSpriteTexture(content.Load<Texture2D>("throbbers"));

            // Two halves for the open state and one image for the closed state.
            OpenSphincterTop = new LoadedSpriteTexture(content.Load<Texture2D>("sphincter_top"));
            OpenSphincterBottom = new LoadedSpriteTexture(content.Load<Texture2D>("sphincter_bottom"));
            ClosedSphincter = new LoadedSpriteTexture(content.Load<Texture2D>("sphincter_small"));

            // Four cloud images, numbered 1 to 4 in both asset name and property name.
            Cloud1 = new LoadedSpriteTexture(content.Load<Texture2D>("cloud1"));
            Cloud2 = new LoadedSpriteTexture(content.Load<Texture2D>("cloud2"));
            Cloud3 = new LoadedSpriteTexture(content.Load<Texture2D>("cloud3"));
            Cloud4 = new LoadedSpriteTexture(content.Load<Texture2D>("cloud4"));

            #region word tray font loading
            // Fonts load through Load<SpriteFont> rather than Load<Texture2D>, so the asset must
            // have been built as a sprite font.
            WordTrayFont = content.Load<SpriteFont>("Fonts/Scoreboard_word");
            #endregion

            #region bonus font loading
            BonusFont = content.Load<SpriteFont>("Fonts/Bonus");
            #endregion

            #region points font loading
            // The sheet is loaded once into a local and shared by all eleven points pieces. Each
            // piece's x equals the previous x plus the previous width: one at 0 is 26 wide, so two
            // starts at 26; 26+32=58 for three; and so on up to 250+34=284 for zero. Then
            // 284+34=318 for the label, and 318+102=420. So the strip is 420 pixels wide and 52
            // high, with no gaps or overlaps between pieces.
            Texture2D texturePointsSheet = content.Load<Texture2D>("points_sheet");

            // Widths vary from 26 for one to 34 for nine and zero, so a digit's x can't be worked
            // out as index times a fixed width. Changing any width moves every later x.
            PointsSpriteSheetTexture1 = new LoadedSpriteSheetTexture(texturePointsSheet, new Rectangle(0, 0, 26, 52));
            PointsSpriteSheetTexture2 = new LoadedSpriteSheetTexture(texturePointsSheet, new Rectangle(26, 0, 32, 52));
            PointsSpriteSheetTexture3 = new LoadedSpriteSheetTexture(texturePointsSheet, new Rectangle(58, 0, 33, 52));
            PointsSpriteSheetTexture4 = new LoadedSpriteSheetTexture(texturePointsSheet, new Rectangle(91, 0, 33, 52));
            PointsSpriteSheetTexture5 = new LoadedSpriteSheetTexture(texturePointsSheet, new Rectangle(124, 0, 33, 52));
            PointsSpriteSheetTexture6 = new LoadedSpriteSheetTexture(texturePointsSheet, new Rectangle(157, 0, 33, 52));
            PointsSpriteSheetTexture7 = new LoadedSpriteSheetTexture(texturePointsSheet, new Rectangle(190, 0, 27, 52));
            PointsSpriteSheetTexture8 = new LoadedSpriteSheetTexture(texturePointsSheet, new Rectangle(217, 0, 33, 52));
            PointsSpriteSheetTexture9 = new LoadedSpriteSheetTexture(texturePointsSheet, new Rectangle(250, 0, 34, 52));
            // Zero sits after nine on the sheet, so it is cut last even though
            // PointsSpriteSheetTexture0 is declared first.
            PointsSpriteSheetTexture0 = new LoadedSpriteSheetTexture(texturePointsSheet, new Rectangle(284, 0, 34, 52));
            // The label piece spans x 318 to 420, the full row height of 52.
            PointsSpriteSheetTexturePoints = new LoadedSpriteSheetTexture(texturePointsSheet, new Rectangle(318, 0, 102, 52));
            #endregion

            #region bonus loading
            // A second shared sheet holds the bonus digits in three colour rows plus the text
            // labels. All of those pieces point at this one Texture2D.
            Texture2D textureBonusSheet = content.Load<Texture2D>("bonus_sheet");

            // A new container is made before any pieces are assigned, so the assignments below
            // never touch an object from an earlier call.
            BonusSpriteSheetTextures = new BonusSpriteSheetTexture();

            // Default digit row at y 0, 43 pixels tall, in sheet order one to nine then zero. The
            // blue and red rows below copy each digit's x and width exactly and change only y.
            // Changing a column here means changing the same column in the other two rows.
            BonusSpriteSheetTextures.One = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(0, 0, 22, 43));               
            BonusSpriteSheetTextures.Two = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(22, 0, 27, 43));                  
            BonusSpriteSheetTextures.Three = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(49, 0, 28, 43));              
            BonusSpriteSheetTextures.Four = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(77, 0, 28, 43));             
            BonusSpriteSheetTextures.Five = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(105, 0, 28, 43));             
            BonusSpriteSheetTextures.Six = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(134, 0, 27, 43));             
            BonusSpriteSheetTextures.Seven = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(161, 0, 24, 43));              
            BonusSpriteSheetTextures.Eight = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(185, 0, 28, 43));               
            BonusSpriteSheetTextures.Nine = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(213, 0, 28, 43));              
            // As on the points sheet, zero comes after nine on the bonus sheet.
            BonusSpriteSheetTextures.Zero = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(242, 0, 28, 43));            
            // The plus is 29 pixels tall inside a 43-pixel row. Its y of 7 centres it: (43 - 29) /
            // 2 = 7. PlusBlue and MinusRed use the same offset from their row tops.
            BonusSpriteSheetTextures.Plus = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(270, 7, 28, 29));

            // Blue row top is at y 241. Each rectangle keeps the default row's x and width.
            BonusSpriteSheetTextures.OneBlue = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(0, 241, 22, 43));
            BonusSpriteSheetTextures.TwoBlue = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(22, 241, 27, 43));
            BonusSpriteSheetTextures.ThreeBlue = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(49, 241, 28, 43));
            BonusSpriteSheetTextures.FourBlue = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(77, 241, 28, 43));
            BonusSpriteSheetTextures.FiveBlue = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(105, 241, 28, 43));
            BonusSpriteSheetTextures.SixBlue = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(134, 241, 27, 43));
            BonusSpriteSheetTextures.SevenBlue = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(161, 241, 24, 43));
            BonusSpriteSheetTextures.EightBlue = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(185, 241, 28, 43));
            BonusSpriteSheetTextures.NineBlue = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(213, 241, 28, 43));
            BonusSpriteSheetTextures.ZeroBlue = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(242, 241, 28, 43));
            // 241 + 7 = 248, the same centring offset as Plus in the default row.
            BonusSpriteSheetTextures.PlusBlue = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(270, 248, 28, 29));


            // Red row top is at y 287. It starts 3 pixels below where the blue row ends, at 241 +
            // 43 = 284.
            BonusSpriteSheetTextures.OneRed = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(0, 287, 22, 43));
            BonusSpriteSheetTextures.TwoRed = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(22, 287, 27, 43));
            BonusSpriteSheetTextures.ThreeRed = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(49, 287, 28, 43));
            BonusSpriteSheetTextures.FourRed = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(77, 287, 28, 43));
            BonusSpriteSheetTextures.FiveRed = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(105, 287, 28, 43));
            BonusSpriteSheetTextures.SixRed = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(134, 287, 27, 43));
            BonusSpriteSheetTextures.SevenRed = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(161, 287, 24, 43));
            BonusSpriteSheetTextures.EightRed = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(185, 287, 28, 43));
            BonusSpriteSheetTextures.NineRed = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(213, 287, 28, 43));
            BonusSpriteSheetTextures.ZeroRed = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(242, 287, 28, 43));
            // 287 + 7 = 294. The red row gets a minus sign in the plus column, with the same 28 by
            // 29 size.
            BonusSpriteSheetTextures.MinusRed = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(270, 294, 28, 29));

            // Label rows start at y 44, just below the default digit row, which covers y 0 to 42.
            // ConsecutiveWordLength is 26 tall, so WordLength begins at 44 + 26 = 70.
            BonusSpriteSheetTextures.ConsecutiveWordLength = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(0, 44, 217, 26));
            BonusSpriteSheetTextures.WordLength = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(0, 70, 167, 26));
            // 70 + 26 = 96, so AllLettersUsed starts where WordLength ends. It is 22 tall, and
            // AllDoubleTiles starts at 96 + 22 = 118.
            BonusSpriteSheetTextures.AllLettersUsed = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(0, 96, 132, 22));
            BonusSpriteSheetTextures.AllDoubleTiles = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(0, 118, 131, 22));
            // The tile-set labels are 22 to 25 pixels tall and 115 to 132 wide. Each one reaches a
            // different width along the left edge of the sheet.
            BonusSpriteSheetTextures.AllTripleTiles = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(0, 141, 115, 25));
            BonusSpriteSheetTextures.AllSpecialTiles = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(0, 167, 132, 25));
            // The multiplier labels sit just above the blue digit row, which starts at y 241.
            BonusSpriteSheetTextures.x3TripleWord = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(0, 192, 98, 25));
            BonusSpriteSheetTextures.x2DoubleWord = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(0, 215, 112, 25));
            // Seconds starts at y 334, below the red row, which ends at 287 + 43 = 330. It is the
            // last piece cut from the bonus sheet.
            BonusSpriteSheetTextures.Seconds = new LoadedSpriteSheetTexture(textureBonusSheet, new Rectangle(0, 334, 77, 18));
            #endregion
        }
    }
}
