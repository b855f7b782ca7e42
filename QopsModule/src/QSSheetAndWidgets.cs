using System.Collections.Generic;
using Newtonsoft.Json;

namespace QopsModule
{
    /// <summary>
    /// A sheet with its properties and the widgets on it.
    /// </summary>
    public class QSSheetAndWidgets
    {
        [JsonIgnore] public bool ShouldProcess { get; set; } = true;
        public QSSheet Sheet { get; set; }
        [JsonIgnore] public QsSheetProperties SheetProperties { get; set; }
        public IEnumerable<QSWidget> Widgets { get; set; }
    }
}
