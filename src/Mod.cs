namespace RDGModInstaller
{
    /// <summary>
    /// One mod as read from its info.xml by Form1.ReadInfo. Button holds the install button's
    /// text, "Install" or "Uninstall", which is also the mod's install state.
    /// </summary>
    public class Mod
    {
        public string Name { get; set; }
        public string Author { get; set; }
        public string Version { get; set; }
        public string Date { get; set; }
        public string Description { get; set; }
        public string Button { get; set; }
        public string ModFolder { get; set; }
    }
}
