// Part of the replacement of the Qlik .NET SDK: a stand-in written from the module's callers.
// The engine's data structures the module reads and writes: JSON objects under the engine API's
// property names, with only the typed members the module uses.

using System.Collections.Generic;

namespace Qlik.Engine
{
    public class NxInfo : AbstractStructure
    {
        public string Id { get => Get<string>("qId"); set => Set("qId", value); }
        public string Type { get => Get<string>("qType"); set => Set("qType", value); }
    }

    /// <summary>
    /// Free-form meta data of a layout or an app (qMeta); read with Get.
    /// </summary>
    public class NxMeta : AbstractStructure
    {
    }

    /// <summary>
    /// The meta data an object's properties define (qMetaDef).
    /// </summary>
    public class NxMetaDef : AbstractStructure
    {
        public string Title { get => Get<string>("title"); set => Set("title", value); }
        public string Description { get => Get<string>("description"); set => Set("description", value); }
    }

    public class GenericObjectProperties : AbstractStructure
    {
        public NxInfo Info { get => GetStructure<NxInfo>("qInfo"); set => Set("qInfo", value); }
        public NxMetaDef MetaDef { get => GetStructure<NxMetaDef>("qMetaDef"); set => Set("qMetaDef", value); }
    }

    public class GenericObjectLayout : AbstractStructure
    {
        public NxInfo Info { get => GetStructure<NxInfo>("qInfo"); set => Set("qInfo", value); }
        public NxMeta Meta { get => GetStructure<NxMeta>("qMeta"); set => Set("qMeta", value); }
    }

    public class GenericBookmarkProperties : AbstractStructure
    {
        public NxInfo Info { get => GetStructure<NxInfo>("qInfo"); set => Set("qInfo", value); }
    }

    /// <summary>
    /// A bookmark's layout: its meta data (title, published) and, under qBookmark, the selection
    /// state (qStateData) and patches (qPatches) it keeps; read with Get.
    /// </summary>
    public class GenericBookmarkLayout : AbstractStructure
    {
        public NxInfo Info { get => GetStructure<NxInfo>("qInfo"); set => Set("qInfo", value); }
        public NxMeta Meta { get => GetStructure<NxMeta>("qMeta"); set => Set("qMeta", value); }
    }

    public class GenericDimensionProperties : AbstractStructure
    {
    }

    public class GenericMeasureProperties : AbstractStructure
    {
    }

    public class VariableProperties : AbstractStructure
    {
        public NxInfo Info { get => GetStructure<NxInfo>("qInfo"); set => Set("qInfo", value); }
        public string Name { get => Get<string>("qName"); set => Set("qName", value); }
        public string Definition { get => Get<string>("qDefinition"); set => Set("qDefinition", value); }
        public string Comment { get => Get<string>("qComment"); set => Set("qComment", value); }
    }

    /// <summary>
    /// An app's own properties (thumbnail, last reload time; the description is read with Get). The
    /// last reload time reads "MM/dd/yyyy HH:mm:ss" (UTC), as in the doc list.
    /// </summary>
    public class NxAppProperties : AbstractStructure
    {
        public StaticContentUrlDef Thumbnail { get => GetStructure<StaticContentUrlDef>("qThumbnail"); set => Set("qThumbnail", value); }
        public string LastReloadTime { get => AppIdentifier.ReloadTime(Get<string>("qLastReloadTime")); set => Set("qLastReloadTime", value); }
    }

    public class StaticContentUrlDef : AbstractStructure
    {
        public string Url { get => Get<string>("qUrl"); set => Set("qUrl", value); }
    }

    public class StaticContentUrlContainerDef : AbstractStructure
    {
        public StaticContentUrlDef StaticContentUrlDef { get => GetStructure<StaticContentUrlDef>("qStaticContentUrlDef"); set => Set("qStaticContentUrlDef", value); }
    }

    /// <summary>
    /// The items of an engine list (qItems).
    /// </summary>
    public class ItemList<T> : AbstractStructure where T : AbstractStructure, new()
    {
        public IEnumerable<T> Items { get => GetList<T>("qItems"); set => SetList("qItems", value); }
    }

    public class ContentLibraryListItem : AbstractStructure
    {
        public string Name { get => Get<string>("qName"); set => Set("qName", value); }
        public bool AppSpecific { get => Get<bool>("qAppSpecific"); set => Set("qAppSpecific", value); }
    }

    public class StaticContentListItem : AbstractStructure
    {
        public string Url { get => Get<string>("qUrl"); set => Set("qUrl", value); }
    }

    public class NxStreamListEntry : AbstractStructure
    {
        public string Name { get => Get<string>("qName"); set => Set("qName", value); }
        public string Id { get => Get<string>("qId"); set => Set("qId", value); }
    }

    /// <summary>
    /// Changes to one object and its children, as a bookmark keeps them for sheets.
    /// </summary>
    public class NxPatches : AbstractStructure
    {
        public NxInfo Info { get => GetStructure<NxInfo>("qInfo"); set => Set("qInfo", value); }
        public IEnumerable<NxPatch> Patches { get => GetList<NxPatch>("qPatches"); set => SetList("qPatches", value); }
        public IEnumerable<NxPatches> Children { get => GetList<NxPatches>("qChildren"); set => SetList("qChildren", value); }
    }

    /// <summary>
    /// One change to an object's properties; passed through as it is.
    /// </summary>
    public class NxPatch : AbstractStructure
    {
    }

    /// <summary>
    /// A field value to select; passed through as it is.
    /// </summary>
    public class FieldValue : AbstractStructure
    {
    }

    public class NxFieldProperties : AbstractStructure
    {
        public bool OneAndOnlyOne { get => Get<bool>("qOneAndOnlyOne"); set => Set("qOneAndOnlyOne", value); }
    }

    public class NxCurrentSelectionItem : AbstractStructure
    {
        public string Field { get => Get<string>("qField"); set => Set("qField", value); }
    }
}
