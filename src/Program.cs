namespace Max_Fun_Times
{
#if WINDOWS || XBOX
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            using (MaxFunTimesGame game = new MaxFunTimesGame())
            {
                game.Run();
            }
        }
    }
#endif
}
