namespace RDGModInstaller
{
    /// <summary>
    /// The three values that settings.xml holds: the game folder, the mods folder and the number
    /// of installed mods.
    /// </summary>
    public class Setting
    {
        public string GridDir { get; set; }
        public string ModsFolder { get; set; }
        public int ModsInstalled { get; set; }
    }
}
