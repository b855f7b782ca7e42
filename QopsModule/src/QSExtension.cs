using System.Collections.Generic;

namespace QopsModule
{
    /// <summary>
    /// An extension of the repository: its properties, this machine's local properties and its
    /// files.
    /// </summary>
    public class QSExtension
    {
        public QlikSenseExtension Properties { get; set; }
        public QlikSenseExtension LocalProperties { get; set; }
        public IEnumerable<ExtensionReference> References { get; set; }
    }
}
