/*
 * Declares the two input vocabularies: BaseInputAction names raw button, stick and key events, and
 * ScreenInputAction names what each screen does with them; mappers such as
 * GameOverScreenInputMapper turn a list of the first into a list of the second.
 */
namespace LetterMunch.Inputs.GameActions
{
        /// <summary>
        /// Members take implicit values from 0 in declaration order, so inserting one in the middle
        /// renumbers every later member for any code that stores or compares them as integers.
        /// </summary>
        public enum BaseInputAction
        {
            ButtonAPressed,
            ButtonBPressed,
            ButtonXPressed,
            ButtonYPressed,

            GamePadLeftPressed,
            GamePadRightPressed,
            GamePadUpPressed,
            GamePadDownPressed,

            LeftShoulderPressed,
            RightShoulderPressed,

            TriggerLeftPressed,
            TriggerRightPressed,

            ThumbstickLeft_Left,
            ThumbstickLeft_Right,
            /// <summary>
            /// Separate members from ThumbstickLeft_Left and ThumbstickLeft_Right, so a mapper can
            /// handle the two kinds of event differently.
            /// </summary>
            ThumbstickLeft_Left_NoDelay,
            ThumbstickLeft_Right_NoDelay,
            ThumbstickLeft_Up,
            ThumbstickLeft_Down,

            ThumbstickRight_Left,
            ThumbstickRight_Right,

            StartButton_Pressed,
            BackButton_Pressed,

            KeyA_Pressed,
            KeyD_Pressed,
            KeyLeftArrow_Pressed,
            KeyRightArrow_Pressed,
            KeyDownArrow_Pressed,
            KeyEnter_Pressed,
            KeySpacePressed
        }

        /// <summary>
        /// Members are grouped by a screen-name prefix; GameOverScreenInputMapper, for example,
        /// emits only GameOverScreen members.
        /// </summary>
        public enum ScreenInputAction
        {
            PlayScreen_MoveLeft,
            PlayScreen_MoveRight,
            PlayScreen_MoveUp,
            PlayScreen_MoveDown,
            /// <summary>
            /// A named no-action value within the play-screen group.
            /// </summary>
            PlayScreen_None,
            PlayScreen_MuncherLeft,
            PlayScreen_MuncherRight,
            PlayScreen_TrayLeft,
            PlayScreen_TrayRight,
            PlayScreen_TrayEndLeft,
            PlayScreen_TrayEndRight,
            PlayScreen_TraySelect,
            PlayScreen_Pause,
            PlayScreen_Select,
            PlayScreen_Enter,
            PlayScreen_Cancel,

            PauseScreen_Unpause,
            PauseScreen_QuitGame,
            PauseScreen_MenuUp,
            PauseScreen_MenuDown,
            PauseScreen_Select,
            PauseScreen_Cancel,

            TitleScreen_StartGame,
            TitleScreen_Quit,
            TitleScreen_Select,
            TitleScreen_MenuUp,
            TitleScreen_MenuDown,
            TitleScreen_Cancel,

            GameOverScreen_NewGame,
            GameOverScreen_Quit,

            SelectScreen_Select,

            RecordsScreen_MenuLeft,
            RecordsScreen_MenuRight,
            RecordsScreen_Back,

            HighScoresScreen_MenuLeft,
            HighScoresScreen_MenuRight,
            HighScoresScreen_Back,

            ControlsScreen_MenuLeft,
            ControlsScreen_MenuRight,
            ControlsScreen_Back,

            InstructionsScreen_MenuLeft,
            InstructionsScreen_MenuRight,
            InstructionsScreen_Back,
            InstructionsScreen_PageLeft,
            InstructionsScreen_PageRight,

            OptionsScreen_MenuUp,
            OptionsScreen_MenuDown,
            OptionsScreen_ChangeSettingLeft,
            OptionsScreen_ChangeSettingRight,
            OptionsScreen_Back,
            OptionsScreen_Select,

            TrialModeDisplay_Purchase
        }
}
