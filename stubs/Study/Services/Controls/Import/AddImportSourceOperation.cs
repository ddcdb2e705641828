// Stand-in of the host program's API, not the host.
using System.Linq;
using Melmedex.Study.Core.Common.Import;
using Melmedex.UI;

namespace Melmedex.Study.Services.Controls.Import
{
    /// <summary>
    /// Adds a T, with the given file path, to the selected Import settings, unless that file is
    /// already attached there.
    /// </summary>
    public class AddImportSourceOperation<T> : GuiOperation where T : ImportSource, new()
    {
        public string FilePath { get; set; }

        public override void Execute()
        {
            var settings = Selection.Single().Object;
            if (!settings.GetChildObjects<T>().Any(source => source.FilePath == FilePath))
                settings.Add(new T { FilePath = FilePath });
        }
    }
}
