namespace Raldatro.XMLSystem.rf.model
{
    /// <summary>
    /// One entry of a menu in menu.xml: its title (a language key) and its link, a format
    /// string that the caller fills.
    /// </summary>
    public class MenuItem
    {
        public string title { get; set; }
        public string href { get; set; }
    }
}
