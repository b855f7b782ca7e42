using System;
using Qlik.Engine;
using Qlik.Sense.Client;
using QopsModule.Helpers;

namespace QopsModule
{
    /// <summary>
    /// Creates a stored widget, with its children, on a sheet of an app.
    /// </summary>
    public static class QsWidgetCreator
    {
        public static Logger Logger { get; set; }

        public static void CreateWidget(ISheet sheet, QSWidget widget, IApp app, QopsMode mode)
        {
            throw new NotImplementedException("Widgets: done in the Qlik Sense issue");
        }
    }
}
