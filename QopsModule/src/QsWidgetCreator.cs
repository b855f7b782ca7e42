using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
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

        /// <summary>
        /// Creates the widget as a child of the sheet, its children below it, and adds the widget's
        /// cell to the sheet's cells (a patch of the sheet's "cells").
        /// </summary>
        public static void CreateWidget(ISheet sheet, QSWidget widget, IApp app, QopsMode mode)
        {
            Create(sheet, widget, app, mode);

            var cell = new SheetCell { Name = widget.Id, Row = widget.Row, Col = widget.Column, Colspan = widget.Width, Rowspan = widget.Height };
            cell.Set("type", widget.Type);
            var patch = new NxPatch();
            patch.Set("qOp", "replace");
            patch.Set("qPath", "/cells");
            var cells = (sheet.Properties.Cells ?? new SheetCell[] { }).Append(cell);
            patch.Set("qValue", JsonConvert.SerializeObject(cells));
            sheet.ApplyPatches(new[] { patch }, false);
        }

        private static void Create(IGenericObject parent, QSWidget widget, IApp app, QopsMode mode)
        {
            var created = parent.CreateChild<GenericObject>(widget.ToProperties(app, mode));
            foreach (var child in widget.Children ?? new List<QSWidget>())
            {
                Logger?.LogDebug("Creating child " + child.Id + " of " + widget.Id);
                Create(created, child, app, mode);
            }
        }
    }
}
