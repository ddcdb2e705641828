// Stand-in of the host program's API, not the host.
namespace Melmedex.UI.Views
{
    public class View
    {
        public View(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
