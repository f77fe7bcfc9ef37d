/*
 * Keeps two snapshots of input per player slot, the previous frame's and this frame's, and answers
 * each query by comparing the two for one slot. Update must run once per frame before any query,
 * since it copies the current states into the last ones before polling again. With no controlling
 * player, the query methods try slots One to Four in order, stop at the first that pressed, and
 * report that slot through their out parameter. The menu and pause methods only bundle keys and
 * buttons over these two press checks.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
#endregion

namespace Max_Fun_Times
{
    /// <summary>
    /// Reads the keyboard and gamepads once a frame and answers the menu and pause questions.
    /// Only a new press counts: down now and up on the previous frame. The keyboard counts for
    /// every player, as on a PC.
    /// </summary>
    public class InputState
    {
        #region Fields

        /// <summary>
        /// Matches the four PlayerIndex values, so Update can cast each array index straight to a
        /// PlayerIndex.
        /// </summary>
        public const int MaxInputs = 4;

        /// <summary>
        /// Each slot is filled from Keyboard.GetState, which takes no player, so one key press
        /// shows up in all four slots.
        /// </summary>
        public readonly KeyboardState[] CurrentKeyboardStates = new KeyboardState[MaxInputs];
        public readonly GamePadState[] CurrentGamePadStates = new GamePadState[MaxInputs];

        public readonly KeyboardState[] LastKeyboardStates = new KeyboardState[MaxInputs];
        public readonly GamePadState[] LastGamePadStates = new GamePadState[MaxInputs];

        /// <summary>
        /// Set once a pad has been seen connected, so that unplugging it can pause the game.
        /// </summary>
        public readonly bool[] GamePadWasConnected = new bool[MaxInputs];

        #endregion

        #region Public Methods

        public void Update()
        {
            for (int i = 0; i < MaxInputs; i++)
            {
                // Copying comes before polling; polled first, last would equal current and no
                // press would ever count as new.
                LastKeyboardStates[i] = CurrentKeyboardStates[i];
                LastGamePadStates[i] = CurrentGamePadStates[i];

                CurrentKeyboardStates[i] = Keyboard.GetState();
                CurrentGamePadStates[i] = GamePad.GetState((PlayerIndex)i);

                // Nothing here sets it back to false, so it stays true after the pad is unplugged.
                if (CurrentGamePadStates[i].IsConnected)
                    GamePadWasConnected[i] = true;
            }
        }


        /// <summary>
        /// A null controlling player accepts any player and reports which one pressed.
        /// </summary>
        public bool IsNewKeyPress(Keys key, PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            if (controllingPlayer.HasValue)
            {
                playerIndex = controllingPlayer.Value;
                int i = (int)playerIndex;

                return CurrentKeyboardStates[i].IsKeyDown(key) && LastKeyboardStates[i].IsKeyUp(key);
            }

            // Because the keyboard reads alike in every slot, a key pressed with no controlling
            // player is reported as PlayerIndex.One; if no slot pressed, playerIndex is left as
            // Four from the last try.
            return IsNewKeyPress(key, PlayerIndex.One, out playerIndex) ||
                   IsNewKeyPress(key, PlayerIndex.Two, out playerIndex) ||
                   IsNewKeyPress(key, PlayerIndex.Three, out playerIndex) ||
                   IsNewKeyPress(key, PlayerIndex.Four, out playerIndex);
        }


        public bool IsNewButtonPress(Buttons button, PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            if (controllingPlayer.HasValue)
            {
                playerIndex = controllingPlayer.Value;
                int i = (int)playerIndex;

                return CurrentGamePadStates[i].IsButtonDown(button) && LastGamePadStates[i].IsButtonUp(button);
            }

            // Unlike keys, each pad has its own state, so the slot reported is the pad that was
            // pressed.
            return IsNewButtonPress(button, PlayerIndex.One, out playerIndex) ||
                   IsNewButtonPress(button, PlayerIndex.Two, out playerIndex) ||
                   IsNewButtonPress(button, PlayerIndex.Three, out playerIndex) ||
                   IsNewButtonPress(button, PlayerIndex.Four, out playerIndex);
        }


        /// <summary>
        /// Space or Enter, or pad A.
        /// </summary>
        public bool IsMenuSelect(PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            // The tests short-circuit, so playerIndex comes from the first one that passes; when
            // all fail it holds the value from the A-button check.
            return IsNewKeyPress(Keys.Space, controllingPlayer, out playerIndex) ||
                   IsNewKeyPress(Keys.Enter, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.A, controllingPlayer, out playerIndex);
        }


        /// <summary>
        /// Escape, or pad B or Back.
        /// </summary>
        public bool IsMenuCancel(PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            // Escape and Back also answer IsPauseGame, so which meaning applies depends on the
            // screen that asks.
            return IsNewKeyPress(Keys.Escape, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.B, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.Back, controllingPlayer, out playerIndex);
        }


        public bool IsMenuUp(PlayerIndex? controllingPlayer)
        {
            // Only the answer matters here; which player pressed is thrown away.
            PlayerIndex playerIndex;

            // The thumbstick counts as a button, so holding it moves one step, not one per frame.
            return IsNewKeyPress(Keys.Up, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.DPadUp, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.LeftThumbstickUp, controllingPlayer, out playerIndex);
        }


        public bool IsMenuDown(PlayerIndex? controllingPlayer)
        {
            PlayerIndex playerIndex;

            return IsNewKeyPress(Keys.Down, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.DPadDown, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.LeftThumbstickDown, controllingPlayer, out playerIndex);
        }


        /// <summary>
        /// Escape, or pad Start or Back.
        /// </summary>
        public bool IsPauseGame(PlayerIndex? controllingPlayer)
        {
            // Same new-press rule as the menu checks, so holding Escape or Start pauses once
            // rather than every frame.
            PlayerIndex playerIndex;

            return IsNewKeyPress(Keys.Escape, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.Start, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.Back, controllingPlayer, out playerIndex);
        }

        #endregion
    }
}
