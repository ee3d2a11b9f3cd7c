/*
 * Turns a letter name into a ready letter tile. It takes the tile at index 0 of the shared letter
 * pool, resets it, and then fills in its display text, Value, Points and per-letter textures. The
 * switch compares strings exactly, so Create needs an uppercase single letter A to Z or the exact
 * string Wildcard. The pooled object itself is returned, and every texture comes from the texture
 * manager passed to the constructor.
 */
using LetterMunch.TextureManagers;

namespace LetterMunch.GameObjects.TileFactories
{
    public class LetterTileFactory
    {
        #region private fields
        /// <summary>
        /// Read on each Create call, so a tile gets whatever textures the manager holds at that
        /// moment.
        /// </summary>
        private PlayScreenTextureManager _textureManager;
        /// <summary>
        /// Kept between calls but only used inside Create; after a call it refers to the tile last
        /// handed out.
        /// </summary>
        private LetterTile letterTile;
        #endregion

        public LetterTileFactory(PlayScreenTextureManager textureManager)
        {
            _textureManager = textureManager;
        }

        public LetterTile Create(string letter)
        {
            // The pool needs at least one tile, and that tile must be a LetterTile, or the
            // explicit cast throws InvalidCastException. Nothing here removes the tile from the
            // list, so two calls with the pool unchanged in between return and reconfigure the
            // same object.
            letterTile = (LetterTile) TileListManager.LetterPoolList.Tiles[0];
            
            // Refreshed on every call, for every letter and for the wildcard alike.
            letterTile.UnknownState.Texture = _textureManager.UnknownTile.Texture;

            // Reset runs before the switch, so any value it puts into the fields below is
            // overwritten by the matching case.
            letterTile.Reset();

            // There is no default case. An unmatched string, such as lowercase a or a two-letter
            // string, leaves Text, Value, Points and the textures as Reset and the tile's earlier
            // use left them, yet the falling texture is still copied into Texture at the end.
            switch (letter)
            {
                // Text is stored lowercase even though the match is uppercase. Value runs up by
                // one per letter from 11, so it equals 11 plus the letter's place counted from
                // zero; A gives 11 + 0 = 11.
                case "A":
                    letterTile.Text = "a";

                    letterTile.Value = 11;

                    // This is the texture the tile is finally drawn with, because it is copied
                    // into Texture after the switch.
                    letterTile.FallingState.Texture = _textureManager.LetterA.Texture;

                    letterTile.Points = 100;

                    // Each letter case fills all four multiplier textures from the manager's
                    // matching entries; the wildcard case fills none of them.
                    letterTile.DoubleLetterTexture = _textureManager.LetterADoubleLetter.Texture;
                    letterTile.TripleLetterTexture = _textureManager.LetterATripleLetter.Texture;
                    letterTile.DoubleWordTexture = _textureManager.LetterADoubleWord.Texture;
                    letterTile.TripleWordTexture = _textureManager.LetterATripleWord.Texture;
                    break;
                // B is one place after A, so its Value is 11 + 1 = 12; its 300 points equal those
                // of P and V.
                case "B":
                    letterTile.Text = "b";

                    letterTile.Value = 12;

                    letterTile.FallingState.Texture = _textureManager.LetterB.Texture;

                    letterTile.Points = 300;

                    letterTile.DoubleLetterTexture = _textureManager.LetterBDoubleLetter.Texture;
                    letterTile.TripleLetterTexture = _textureManager.LetterBTripleLetter.Texture;
                    letterTile.DoubleWordTexture = _textureManager.LetterBDoubleWord.Texture;
                    letterTile.TripleWordTexture = _textureManager.LetterBTripleWord.Texture;
                    break;
                // C gives 11 + 2 = 13. Here Points is set after the textures; nothing in between
                // reads it, so the order has no effect.
                case "C":
                    letterTile.Text = "c";

                    letterTile.Value = 13;

                    letterTile.FallingState.Texture = _textureManager.LetterC.Texture;

                    letterTile.DoubleLetterTexture = _textureManager.LetterCDoubleLetter.Texture;
                    letterTile.TripleLetterTexture = _textureManager.LetterCTripleLetter.Texture;
                    letterTile.DoubleWordTexture = _textureManager.LetterCDoubleWord.Texture;
                    letterTile.TripleWordTexture = _textureManager.LetterCTripleWord.Texture;

                    letterTile.Points = 250;
                    break;
                // D gives 11 + 3 = 14 and is worth 200 points, like L and U.
                case "D":
                    letterTile.Text = "d";

                    letterTile.Value = 14;

                    letterTile.FallingState.Texture = _textureManager.LetterD.Texture;

                    letterTile.DoubleLetterTexture = _textureManager.LetterDDoubleLetter.Texture;
                    letterTile.TripleLetterTexture = _textureManager.LetterDTripleLetter.Texture;
                    letterTile.DoubleWordTexture = _textureManager.LetterDDoubleWord.Texture;
                    letterTile.TripleWordTexture = _textureManager.LetterDTripleWord.Texture;

                    letterTile.Points = 200;
                    break;
                // E gives 11 + 4 = 15, and at 50 points it is the lowest-scoring letter, half of
                // A's 100.
                case "E":
                    letterTile.Text = "e";

                    letterTile.Value = 15;

                    letterTile.FallingState.Texture = _textureManager.LetterE.Texture;

                    letterTile.DoubleLetterTexture = _textureManager.LetterEDoubleLetter.Texture;
                    letterTile.TripleLetterTexture = _textureManager.LetterETripleLetter.Texture;
                    letterTile.DoubleWordTexture = _textureManager.LetterEDoubleWord.Texture;
                    letterTile.TripleWordTexture = _textureManager.LetterETripleWord.Texture;

                    letterTile.Points = 50;
                    break;
                // F gives 11 + 5 = 16 and is in the 250-point group with C, G, M, W and Y.
                case "F":
                    letterTile.Text = "f";

                    letterTile.Value = 16;

                    letterTile.FallingState.Texture = _textureManager.LetterF.Texture;

                    letterTile.DoubleLetterTexture = _textureManager.LetterFDoubleLetter.Texture;
                    letterTile.TripleLetterTexture = _textureManager.LetterFTripleLetter.Texture;
                    letterTile.DoubleWordTexture = _textureManager.LetterFDoubleWord.Texture;
                    letterTile.TripleWordTexture = _textureManager.LetterFTripleWord.Texture;

                    letterTile.Points = 250;
                    break;
                // G gives 11 + 6 = 17 and is also worth 250 points.
                case "G":
                    letterTile.Text = "g";

                    letterTile.Value = 17;

                    letterTile.FallingState.Texture = _textureManager.LetterG.Texture;

                    letterTile.DoubleLetterTexture = _textureManager.LetterGDoubleLetter.Texture;
                    letterTile.TripleLetterTexture = _textureManager.LetterGTripleLetter.Texture;
                    letterTile.DoubleWordTexture = _textureManager.LetterGDoubleWord.Texture;
                    letterTile.TripleWordTexture = _textureManager.LetterGTripleWord.Texture;

                    letterTile.Points = 250;
                    break;
                // H gives 11 + 7 = 18 and is worth 150 points, like N, R and S.
                case "H":
                    letterTile.Text = "h";

                    letterTile.Value = 18;

                    letterTile.FallingState.Texture = _textureManager.LetterH.Texture;

                    letterTile.DoubleLetterTexture = _textureManager.LetterHDoubleLetter.Texture;
                    letterTile.TripleLetterTexture = _textureManager.LetterHTripleLetter.Texture;
                    letterTile.DoubleWordTexture = _textureManager.LetterHDoubleWord.Texture;
                    letterTile.TripleWordTexture = _textureManager.LetterHTripleWord.Texture;

                    letterTile.Points = 150;
                    break;
                case "I":
                    letterTile.Text = "i";

                    letterTile.Value = 19;

                    letterTile.FallingState.Texture = _textureManager.LetterI.Texture;

                    letterTile.DoubleLetterTexture = _textureManager.LetterIDoubleLetter.Texture;
                    letterTile.TripleLetterTexture = _textureManager.LetterITripleLetter.Texture;
                    letterTile.DoubleWordTexture = _textureManager.LetterIDoubleWord.Texture;
                    letterTile.TripleWordTexture = _textureManager.LetterITripleWord.Texture;

                    letterTile.Points = 100;
                    break;
                // J gives 11 + 9 = 20; it shares its 450 points only with Q and X.
                case "J":
                    letterTile.Text = "j";

                    letterTile.Value = 20;

                    letterTile.FallingState.Texture = _textureManager.LetterJ.Texture;

                    letterTile.DoubleLetterTexture = _textureManager.LetterJDoubleLetter.Texture;
                    letterTile.TripleLetterTexture = _textureManager.LetterJTripleLetter.Texture;
                    letterTile.DoubleWordTexture = _textureManager.LetterJDoubleWord.Texture;
                    letterTile.TripleWordTexture = _textureManager.LetterJTripleWord.Texture;

                    letterTile.Points = 450;
                    break;
                // K gives 11 + 10 = 21, and no other letter is given its 350 points.
                case "K":
                    letterTile.Text = "k";

                    letterTile.Value = 21;

                    letterTile.FallingState.Texture = _textureManager.LetterK.Texture;

                    letterTile.DoubleLetterTexture = _textureManager.LetterKDoubleLetter.Texture;
                    letterTile.TripleLetterTexture = _textureManager.LetterKTripleLetter.Texture;
                    letterTile.DoubleWordTexture = _textureManager.LetterKDoubleWord.Texture;
                    letterTile.TripleWordTexture = _textureManager.LetterKTripleWord.Texture;

                    letterTile.Points = 350;
                    break;
                // L gives 11 + 11 = 22 and is in the 200-point group.
                case "L":
                    letterTile.Text = "l";

                    letterTile.Value = 22;

                    letterTile.FallingState.Texture = _textureManager.LetterL.Texture;

                    letterTile.DoubleLetterTexture = _textureManager.LetterLDoubleLetter.Texture;
                    letterTile.TripleLetterTexture = _textureManager.LetterLTripleLetter.Texture;
                    letterTile.DoubleWordTexture = _textureManager.LetterLDoubleWord.Texture;
                    letterTile.TripleWordTexture = _textureManager.LetterLTripleWord.Texture;

                    letterTile.Points = 200;
                    break;
                // M gives 11 + 12 = 23 and is in the 250-point group.
                case "M":
                    letterTile.Text = "m";

                    letterTile.Value = 23;

                    letterTile.FallingState.Texture = _textureManager.LetterM.Texture;

                    letterTile.DoubleLetterTexture = _textureManager.LetterMDoubleLetter.Texture;
                    letterTile.TripleLetterTexture = _textureManager.LetterMTripleLetter.Texture;
                    letterTile.DoubleWordTexture = _textureManager.LetterMDoubleWord.Texture;
                    letterTile.TripleWordTexture = _textureManager.LetterMTripleWord.Texture;

                    letterTile.Points = 250;
                    break;
                // N gives 11 + 13 = 24 and is in the 150-point group.
                case "N":
                    letterTile.Text = "n";

                    letterTile.Value = 24;

                    letterTile.FallingState.Texture = _textureManager.LetterN.Texture;

                    letterTile.DoubleLetterTexture = _textureManager.LetterNDoubleLetter.Texture;
                    letterTile.TripleLetterTexture = _textureManager.LetterNTripleLetter.Texture;
                    letterTile.DoubleWordTexture = _textureManager.LetterNDoubleWord.Texture;
                    letterTile.TripleWordTexture = _textureManager.LetterNTripleWord.Texture;

                    letterTile.Points = 150;
                    break;
                // O gives 11 + 14 = 25 and is in the 100-point group.
                case "O":
                    letterTile.Text = "o";

                    letterTile.Value = 25;

                    letterTile.FallingState.Texture = _textureManager.LetterO.Texture;

                    letterTile.DoubleLetterTexture = _textureManager.LetterODoubleLetter.Texture;
                    letterTile.TripleLetterTexture = _textureManager.LetterOTripleLetter.Texture;
                    letterTile.DoubleWordTexture = _textureManager.LetterODoubleWord.Texture;
                    letterTile.TripleWordTexture = _textureManager.LetterOTripleWord.Texture;

                    letterTile.Points = 100;
                    break;
                // P gives 11 + 15 = 26 and is in the 300-point group.
                case "P":
                    letterTile.Text = "p";

                    letterTile.Value = 26;

                    letterTile.FallingState.Texture = _textureManager.LetterP.Texture;

                    letterTile.DoubleLetterTexture = _textureManager.LetterPDoubleLetter.Texture;
                    letterTile.TripleLetterTexture = _textureManager.LetterPTripleLetter.Texture;
                    letterTile.DoubleWordTexture = _textureManager.LetterPDoubleWord.Texture;
                    letterTile.TripleWordTexture = _textureManager.LetterPTripleWord.Texture;

                    letterTile.Points = 300;
                    break;
                // Q gives 11 + 16 = 27 and is in the 450-point group.
                case "Q":
                    letterTile.Text = "q";

                    letterTile.Value = 27;

                    letterTile.FallingState.Texture = _textureManager.LetterQ.Texture;

                    letterTile.DoubleLetterTexture = _textureManager.LetterQDoubleLetter.Texture;
                    letterTile.TripleLetterTexture = _textureManager.LetterQTripleLetter.Texture;
                    letterTile.DoubleWordTexture = _textureManager.LetterQDoubleWord.Texture;
                    letterTile.TripleWordTexture = _textureManager.LetterQTripleWord.Texture;

                    letterTile.Points = 450;
                    break;
                // R gives 11 + 17 = 28 and is in the 150-point group.
                case "R":
                    letterTile.Text = "r";

                    letterTile.Value = 28;

                    letterTile.FallingState.Texture = _textureManager.LetterR.Texture;

                    letterTile.DoubleLetterTexture = _textureManager.LetterRDoubleLetter.Texture;
                    letterTile.TripleLetterTexture = _textureManager.LetterRTripleLetter.Texture;
                    letterTile.DoubleWordTexture = _textureManager.LetterRDoubleWord.Texture;
                    letterTile.TripleWordTexture = _textureManager.LetterRTripleWord.Texture;

                    letterTile.Points = 150;
                    break;
                // S gives 11 + 18 = 29 and is in the 150-point group.
                case "S":
                    letterTile.Text = "s";

                    letterTile.Value = 29;

                    letterTile.FallingState.Texture = _textureManager.LetterS.Texture;

                    letterTile.DoubleLetterTexture = _textureManager.LetterSDoubleLetter.Texture;
                    letterTile.TripleLetterTexture = _textureManager.LetterSTripleLetter.Texture;
                    letterTile.DoubleWordTexture = _textureManager.LetterSDoubleWord.Texture;
                    letterTile.TripleWordTexture = _textureManager.LetterSTripleWord.Texture;

                    letterTile.Points = 150;
                    break;
                // T gives 11 + 19 = 30 and is in the 100-point group.
                case "T":
                    letterTile.Text = "t";

                    letterTile.Value = 30;

                    letterTile.FallingState.Texture = _textureManager.LetterT.Texture;

                    letterTile.DoubleLetterTexture = _textureManager.LetterTDoubleLetter.Texture;
                    letterTile.TripleLetterTexture = _textureManager.LetterTTripleLetter.Texture;
                    letterTile.DoubleWordTexture = _textureManager.LetterTDoubleWord.Texture;
                    letterTile.TripleWordTexture = _textureManager.LetterTTripleWord.Texture;

                    letterTile.Points = 100;
                    break;
                // U gives 11 + 20 = 31 and is in the 200-point group.
                case "U":
                    letterTile.Text = "u";

                    letterTile.Value = 31;

                    letterTile.FallingState.Texture = _textureManager.LetterU.Texture;

                    letterTile.DoubleLetterTexture = _textureManager.LetterUDoubleLetter.Texture;
                    letterTile.TripleLetterTexture = _textureManager.LetterUTripleLetter.Texture;
                    letterTile.DoubleWordTexture = _textureManager.LetterUDoubleWord.Texture;
                    letterTile.TripleWordTexture = _textureManager.LetterUTripleWord.Texture;

                    letterTile.Points = 200;
                    break;
                // V gives 11 + 21 = 32 and is in the 300-point group.
                case "V":
                    letterTile.Text = "v";

                    letterTile.Value = 32;

                    letterTile.FallingState.Texture = _textureManager.LetterV.Texture;

                    letterTile.DoubleLetterTexture = _textureManager.LetterVDoubleLetter.Texture;
                    letterTile.TripleLetterTexture = _textureManager.LetterVTripleLetter.Texture;
                    letterTile.DoubleWordTexture = _textureManager.LetterVDoubleWord.Texture;
                    letterTile.TripleWordTexture = _textureManager.LetterVTripleWord.Texture;

                    letterTile.Points = 300;
                    break;
                // W gives 11 + 22 = 33 and is in the 250-point group.
                case "W":
                    letterTile.Text = "w";

                    letterTile.Value = 33;

                    letterTile.FallingState.Texture = _textureManager.LetterW.Texture;

                    letterTile.DoubleLetterTexture = _textureManager.LetterWDoubleLetter.Texture;
                    letterTile.TripleLetterTexture = _textureManager.LetterWTripleLetter.Texture;
                    letterTile.DoubleWordTexture = _textureManager.LetterWDoubleWord.Texture;
                    letterTile.TripleWordTexture = _textureManager.LetterWTripleWord.Texture;

                    letterTile.Points = 250;
                    break;
                // X gives 11 + 23 = 34 and is in the 450-point group.
                case "X":
                    letterTile.Text = "x";

                    letterTile.Value = 34;

                    letterTile.FallingState.Texture = _textureManager.LetterX.Texture;

                    letterTile.DoubleLetterTexture = _textureManager.LetterXDoubleLetter.Texture;
                    letterTile.TripleLetterTexture = _textureManager.LetterXTripleLetter.Texture;
                    letterTile.DoubleWordTexture = _textureManager.LetterXDoubleWord.Texture;
                    letterTile.TripleWordTexture = _textureManager.LetterXTripleWord.Texture;

                    letterTile.Points = 450;
                    break;
                // Y gives 11 + 24 = 35 and is in the 250-point group.
                case "Y":
                    letterTile.Text = "y";

                    letterTile.Value = 35;

                    letterTile.FallingState.Texture = _textureManager.LetterY.Texture;

                    letterTile.DoubleLetterTexture = _textureManager.LetterYDoubleLetter.Texture;
                    letterTile.TripleLetterTexture = _textureManager.LetterYTripleLetter.Texture;
                    letterTile.DoubleWordTexture = _textureManager.LetterYDoubleWord.Texture;
                    letterTile.TripleWordTexture = _textureManager.LetterYTripleWord.Texture;

                    letterTile.Points = 250;
                    break;
                // Z closes the run at 11 + 25 = 36 and carries the top letter score of 500 points.
                case "Z":
                    letterTile.Text = "z";

                    letterTile.Value = 36;

                    letterTile.FallingState.Texture = _textureManager.LetterZ.Texture;

                    letterTile.DoubleLetterTexture = _textureManager.LetterZDoubleLetter.Texture;
                    letterTile.TripleLetterTexture = _textureManager.LetterZTripleLetter.Texture;
                    letterTile.DoubleWordTexture = _textureManager.LetterZDoubleWord.Texture;
                    letterTile.TripleWordTexture = _textureManager.LetterZTripleWord.Texture;

                    letterTile.Points = 500;
                    break;

                // This case is matched by the whole word Wildcard, not by a single letter. Its
                // Value of 44 lies outside the letters' 11 to 36 run. It scores 0 points and sets
                // no multiplier textures, so those keep whatever Reset and earlier use left.
                case "Wildcard":
                    letterTile.Text = "*";

                    letterTile.Value = 44;

                    letterTile.FallingState.Texture = _textureManager.WildcardTile.Texture;

                    letterTile.Points = 0;
                    break;
            }

            // This runs on every path through the switch, so the tile starts drawn with its
            // falling texture; for an unmatched letter that is whatever FallingState already held.
            letterTile.Texture = letterTile.FallingState.Texture;
            // TrayState is given FallingState, so the tile's tray look starts from the same
            // texture it falls with.
            letterTile.TrayState = letterTile.FallingState;
            
            return letterTile;
        }
    }
}
