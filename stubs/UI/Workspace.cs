// Stand-in of the host program's API, not the host.
using System.Collections.Generic;
using Melmedex.UI.Views;

namespace Melmedex.UI
{
    public class Workspace
    {
        private readonly Dictionary<string, View> _views = new Dictionary<string, View> { ["WebUIView"] = new View("WebUIView") };

        public View ActiveView { get; private set; }

        /// <summary>
        /// The named view; null when the workspace has none of that name.
        /// </summary>
        public View GetView(string name) => _views.TryGetValue(name, out var view) ? view : null;

        public void SetActiveView(View view)
        {
            ActiveView = view;
        }
    }
}
