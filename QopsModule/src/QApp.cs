/*
 * Gathers everything read from one app into QSApp: script, sheets and widgets, master objects,
 * measures, dimensions, variables, bookmarks, stories and more. It also turns the app's identity
 * into parameter dictionaries for either the Sense variant or the Saas variant. Both dictionary
 * builders read Properites and LocalProperties. LocalProperties may be null, which gives an empty
 * LocalId. Properites starts as an empty QSAppProperties, so its reads do not hit null unless it
 * is replaced. QopsOwner is a small owner record that displays as its name.
 */
using QmsApi;
using QopsModule.Dtos.QlikSense;
using QopsModule.Helpers;
using System.Collections.Generic;

namespace QopsModule
{
    public class QSApp
    {
        public IEnumerable<QSBookmark> Bookmarks { get; set; }
        public IEnumerable<QsDimesion> Dimensions { set; get; }
        public IEnumerable<QopsExtension> Extensions { get; set; }
        public IEnumerable<QsGenericObject> GenericObjects { get; set; }
        public IQsLibraryContentHelper LibraryContent { get; set; }
        public QSAppProperties LocalProperties { set; get; }
        public IEnumerable<QsMasterObject> MasterObjects { set; get; }
        public IEnumerable<QsMeasure> Measures { set; get; }
        public string Script { set; get; }
        public IEnumerable<QsSelection> Selections { set; get; }
        public IEnumerable<QSSheetAndWidgets> SheetAndWidgets { set; get; }
        public IEnumerable<QsSnapshot> Snapshots { set; get; }
        public IEnumerable<QsStory> Stories { set; get; }
        public IEnumerable<QSVariable> Variables { set; get; }
        /// <summary>
        /// The keys are fixed. LocalId falls back to an empty string when LocalProperties is null,
        /// but the other four values are read straight from Properites, so Properites must not be
        /// null when this is called.
        /// </summary>
        public Dictionary<string, object> GetSenseParameters()
        {
            return new Dictionary<string, object>
            {
                { "LocalId",LocalProperties?.Id ?? "" },
                { "Id", Properites.Id },
                { "Name", Properites.Name },
                { "Stream", Properites.Stream },
                { "Owner", Properites.Owner }
            };
        }
#pragma warning disable IDE1006 // Styluszabályok elnevezési stílusok
        /// <summary>
        /// Works like GetSenseParameters, except that the fourth key is Space instead of Stream.
        /// </summary>
        public Dictionary<string, object> GetSaasParameters()
#pragma warning restore IDE1006 // Styluszabályok elnevezési stílusok
        {
            return new Dictionary<string, object>
            {
                { "LocalId",LocalProperties?.Id ?? "" },
                { "Id", Properites.Id },
                { "Name", Properites.Name },
                { "Space", Properites.Space },
                { "Owner", Properites.Owner }
            };
        }
        /// <summary>
        /// Starts as an empty instance so that both parameter builders can read it before anything
        /// else is assigned.
        /// </summary>
        public QSAppProperties Properites { set; get; } = new QSAppProperties();
    }

    public class QopsOwner
    {
        public string name { get; set; }
        public string userDirectory { get; set; }
        public string ownerId { get; set; }

        /// <summary>
        /// Shows the owner by name only; the result is null when name has not been set.
        /// </summary>
        public override string ToString()
        {
            return this.name;
        }
    }
}
