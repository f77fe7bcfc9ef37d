// Stand-in for XNA 3.1's Microsoft.Xna.Framework.GamerServices: Xbox Live's trial check,
// sign-in and marketplace, and the guide's on-screen keyboard and storage device selector.
// None of these services can be had here; this file keeps only the members the game calls.
// The trial check stays in force: IsTrialMode answers true unless a test's own call clears
// SimulateTrialMode. Nobody signs in to Live and nothing can be bought.
using System;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;

namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>
    /// The system guide: trial state, sign-in, marketplace, keyboard and storage selector.
    /// </summary>
    public static class Guide
    {
        #region Fields

        /// <summary>
        /// Starts true, so the game runs as a trial. Only a test's own call may set it false.
        /// </summary>
        public static bool SimulateTrialMode = true;

        static bool guideOpen;
        static bool keyboardOpen;

        #endregion

        #region Properties

        public static bool IsTrialMode
        {
            get { return SimulateTrialMode; }
        }

        /// <summary>
        /// True while a stand-in guide dialog or the keyboard is open.
        /// </summary>
        public static bool IsVisible
        {
            get { return guideOpen || keyboardOpen; }
        }

        #endregion

        #region Sign-in and marketplace

        /// <summary>
        /// There is no sign-in service: the guide opens and closes at the next component update.
        /// </summary>
        public static void ShowSignIn(int paneCount, bool onlineOnly)
        {
            guideOpen = true;
        }

        /// <summary>
        /// There is no marketplace: the guide opens, nothing is bought, and it closes again.
        /// </summary>
        public static void ShowMarketplace(PlayerIndex player)
        {
            guideOpen = true;
        }

        internal static void CloseDialogs()
        {
            guideOpen = false;
        }

        #endregion

        #region Keyboard

        /// <summary>
        /// Writes the title, description and default text to the console and reads one line from
        /// standard input on a worker thread. An empty line keeps the default; end of input
        /// cancels.
        /// </summary>
        public static IAsyncResult BeginShowKeyboardInput(PlayerIndex player, string title, string description,
            string defaultText, AsyncCallback callback, object state)
        {
            GuideResult result = new GuideResult(state);
            keyboardOpen = true;
            Thread worker = new Thread(() =>
            {
                Console.WriteLine(title);
                Console.WriteLine(description);
                Console.WriteLine("[" + defaultText + "]");
                string line = Console.In.ReadLine();
                result.Text = line == "" ? defaultText : line;
                keyboardOpen = false;
                result.Complete(false);
                callback(result);
            });
            worker.IsBackground = true;
            worker.Start();
            return result;
        }

        public static string EndShowKeyboardInput(IAsyncResult result)
        {
            return ((GuideResult)result).Text;
        }

        #endregion

        #region Storage

        /// <summary>
        /// One device, chosen at once, as on a PC with one drive.
        /// </summary>
        public static IAsyncResult BeginShowStorageDeviceSelector(AsyncCallback callback, object state)
        {
            GuideResult result = new GuideResult(state);
            result.Device = new StorageDevice(GamerServicesComponent.GameName);
            result.Complete(true);
            callback(result);
            return result;
        }

        public static StorageDevice EndShowStorageDeviceSelector(IAsyncResult result)
        {
            return ((GuideResult)result).Device;
        }

        #endregion

        /// <summary>
        /// The outcome of a keyboard or storage selector call, carrying the caller's state.
        /// </summary>
        class GuideResult : IAsyncResult
        {
            ManualResetEvent done = new ManualResetEvent(false);
            public string Text;
            public StorageDevice Device;

            public GuideResult(object state)
            {
                AsyncState = state;
            }

            public object AsyncState { get; private set; }
            public bool CompletedSynchronously { get; private set; }
            public bool IsCompleted { get; private set; }
            public WaitHandle AsyncWaitHandle { get { return done; } }

            public void Complete(bool synchronously)
            {
                CompletedSynchronously = synchronously;
                IsCompleted = true;
                done.Set();
            }
        }
    }

    /// <summary>
    /// The component the game adds for gamer services; its update closes the stand-in dialogs.
    /// </summary>
    public class GamerServicesComponent : GameComponent
    {
        /// <summary>
        /// The game's name, under which the storage device keeps its containers.
        /// </summary>
        internal static string GameName = "Game";

        public GamerServicesComponent(Game game)
            : base(game)
        {
            GameName = game.GetType().Assembly.GetName().Name;
        }

        public override void Update(GameTime gameTime)
        {
            Guide.CloseDialogs();
            base.Update(gameTime);
        }
    }

    /// <summary>
    /// A player profile. Only the list of signed-in profiles is used.
    /// </summary>
    public abstract class Gamer
    {
        public static SignedInGamerCollection SignedInGamers = new SignedInGamerCollection();
    }

    /// <summary>
    /// A local profile. It is never signed in to Live here.
    /// </summary>
    public class SignedInGamer : Gamer
    {
        public bool IsSignedInToLive
        {
            get { return false; }
        }
    }

    /// <summary>
    /// One local profile on PlayerIndex.One; the other slots are empty.
    /// </summary>
    public class SignedInGamerCollection
    {
        SignedInGamer localProfile = new SignedInGamer();

        public SignedInGamer this[PlayerIndex index]
        {
            get { return index == PlayerIndex.One ? localProfile : null; }
        }
    }
}
