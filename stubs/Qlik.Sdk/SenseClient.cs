// Part of the replacement of the Qlik .NET SDK: a stand-in written from the module's callers.
// The client side: sheets, master objects and the lists of dimensions, measures, master objects
// and variables. Their data is real JSON; they read it from the engine through their app.

using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Qlik.Engine;

namespace Qlik.Sense.Client
{
    public interface ISheet : IGenericObject
    {
        new SheetProperties Properties { get; }
        void Publish();
        void UnPublish();
    }

    internal sealed class Sheet : GenericObject, ISheet
    {
        internal Sheet(IApp app, NxInfo info) : base(app, info)
        {
        }

        public new SheetProperties Properties => base.Properties.As<SheetProperties>();
        public void Publish() => Call("Publish");
        public void UnPublish() => Call("UnPublish");
    }

    public class SheetProperties : GenericObjectProperties
    {
        public IEnumerable<SheetCell> Cells { get => GetList<SheetCell>("cells"); set => SetList("cells", value); }
        public int Rows { get => Get<int>("rows"); set => Set("rows", value); }
        public int Columns { get => Get<int>("columns"); set => Set("columns", value); }
        public StaticContentUrlContainerDef Thumbnail { get => GetStructure<StaticContentUrlContainerDef>("thumbnail"); set => Set("thumbnail", value); }
    }

    public interface ISheetCell
    {
        string Name { get; }
        int Row { get; }
        int Col { get; }
        int Colspan { get; }
        int Rowspan { get; }
    }

    /// <summary>
    /// Where an object sits on a sheet's grid.
    /// </summary>
    public class SheetCell : AbstractStructure, ISheetCell
    {
        public string Name { get => Get<string>("name"); set => Set("name", value); }
        public int Row { get => Get<int>("row"); set => Set("row", value); }
        public int Col { get => Get<int>("col"); set => Set("col", value); }
        public int Colspan { get => Get<int>("colspan"); set => Set("colspan", value); }
        public int Rowspan { get => Get<int>("rowspan"); set => Set("rowspan", value); }
    }

    public class MasterObject : GenericObject
    {
        internal MasterObject(IApp app, NxInfo info) : base(app, info)
        {
        }
    }

    public class Dimension : GenericDimension
    {
        internal Dimension(IApp app, NxInfo info) : base(app, info)
        {
        }
    }

    public class Measure : GenericMeasure
    {
        internal Measure(IApp app, NxInfo info) : base(app, info)
        {
        }
    }

    /// <summary>
    /// One entry of a list object: the listed object's info.
    /// </summary>
    public class ObjectViewListContainer : AbstractStructure
    {
        public NxInfo Info { get => GetStructure<NxInfo>("qInfo"); set => Set("qInfo", value); }
    }

    public class MasterObjectObjectViewListContainer : ObjectViewListContainer
    {
    }

    public class VariableObjectViewListContainer : ObjectViewListContainer
    {
        public string Name { get => Get<string>("qName"); set => Set("qName", value); }
        public string Definition { get => Get<string>("qDefinition"); set => Set("qDefinition", value); }
        public string Description { get => Get<string>("qDescription"); set => Set("qDescription", value); }
        public bool IsScriptCreated { get => Get<bool>("qIsScriptCreated"); set => Set("qIsScriptCreated", value); }
    }

    public class DimensionList : GenericObject
    {
        internal DimensionList(IApp app, NxInfo info) : base(app, info)
        {
        }

        public new DimensionListLayout Layout => GetLayout<DimensionListLayout>();
        public IEnumerable<ObjectViewListContainer> Items => Layout.DimensionList.Items;
    }

    public class DimensionListLayout : GenericObjectLayout
    {
        public ItemList<ObjectViewListContainer> DimensionList { get => GetStructure<ItemList<ObjectViewListContainer>>("qDimensionList"); set => Set("qDimensionList", value); }
    }

    public class MeasureList : GenericObject
    {
        internal MeasureList(IApp app, NxInfo info) : base(app, info)
        {
        }

        public new MeasureListLayout Layout => GetLayout<MeasureListLayout>();
        public IEnumerable<ObjectViewListContainer> Items => Layout.MeasureList.Items;
    }

    public class MeasureListLayout : GenericObjectLayout
    {
        public ItemList<ObjectViewListContainer> MeasureList { get => GetStructure<ItemList<ObjectViewListContainer>>("qMeasureList"); set => Set("qMeasureList", value); }
    }

    public class MasterObjectList : GenericObject
    {
        internal MasterObjectList(IApp app, NxInfo info) : base(app, info)
        {
        }

        public new MasterObjectListLayout Layout => GetLayout<MasterObjectListLayout>();
        public IEnumerable<MasterObjectObjectViewListContainer> Items => Layout.AppObjectList.Items;
    }

    public class MasterObjectListLayout : GenericObjectLayout
    {
        public ItemList<MasterObjectObjectViewListContainer> AppObjectList { get => GetStructure<ItemList<MasterObjectObjectViewListContainer>>("qAppObjectList"); set => Set("qAppObjectList", value); }
    }

    public class VariableList : GenericObject
    {
        internal VariableList(IApp app, NxInfo info) : base(app, info)
        {
        }

        public new VariableListLayout Layout => GetLayout<VariableListLayout>();
    }

    public class VariableListLayout : GenericObjectLayout
    {
        public ItemList<VariableObjectViewListContainer> VariableList { get => GetStructure<ItemList<VariableObjectViewListContainer>>("qVariableList"); set => Set("qVariableList", value); }
    }

    /// <summary>
    /// The fields that have selections in an app.
    /// </summary>
    public interface ICurrentSelection : IEnumerable<NxCurrentSelectionItem>
    {
    }

    internal sealed class CurrentSelection : List<NxCurrentSelectionItem>, ICurrentSelection
    {
        internal CurrentSelection(IEnumerable<NxCurrentSelectionItem> items) : base(items ?? new NxCurrentSelectionItem[0])
        {
        }
    }
}

namespace Qlik.Sense.Client.Visualizations
{
    public class VisualizationBaseProperties : GenericObjectProperties
    {
        /// <summary>
        /// The title; a title that is not plain text (an expression object) reads as its JSON.
        /// </summary>
        public string Title
        {
            get
            {
                var title = Get<JToken>("title");
                return title is JValue text ? (string)text : title?.ToString(Formatting.None);
            }
            set => Set("title", value);
        }
    }
}
