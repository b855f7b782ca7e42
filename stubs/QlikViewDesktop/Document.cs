// Part of the stand-in for QlikView Desktop's automation object (see Application.cs): a document
// and the stand-in's .qvw format. A .qvw file here is plain JSON text: the load script, the
// variables (name to content), the document properties, a flag telling whether it holds data and
// the time of its last reload. An empty file is an empty document.
// The project folder beside a document ("Sales-prj" for "Sales.qvw") holds LoadScript.txt and
// DocProperties.json: written on save when the folder exists, read on open when they exist.

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace QlikView
{
    public class Document
    {
        private const string ScriptFile = "LoadScript.txt";
        private const string PropertiesFile = "DocProperties.json";

        private static readonly JsonSerializerOptions Options = new JsonSerializerOptions { WriteIndented = true };

        private readonly Application application;
        private readonly DocumentFile content;
        private string path;

        internal Document(Application application, string path)
        {
            this.application = application;
            this.path = path;
            var text = File.ReadAllText(path);
            content = text.Trim().Length == 0 ? new DocumentFile() : JsonSerializer.Deserialize<DocumentFile>(text, Options);
            var project = ProjectFolder(path);
            if (File.Exists(Path.Combine(project, ScriptFile)))
            {
                content.Script = File.ReadAllText(Path.Combine(project, ScriptFile));
            }
            if (File.Exists(Path.Combine(project, PropertiesFile)))
            {
                content.Properties = JsonSerializer.Deserialize<DocProperties>(File.ReadAllText(Path.Combine(project, PropertiesFile)), Options);
            }
        }

        /// <summary>
        /// The file name, as "Sales.qvw".
        /// </summary>
        public string Name => Path.GetFileName(path);

        /// <summary>
        /// "Sales-prj" beside "Sales.qvw".
        /// </summary>
        public static string ProjectFolder(string path)
        {
            return Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path) + "-prj");
        }

        public void Activate()
        {
            application.Activate(this);
        }

        /// <summary>
        /// Writes the document, and its project files when its project folder exists; the document
        /// is then the one at that path.
        /// </summary>
        public void SaveAs(string path)
        {
            File.WriteAllText(path, JsonSerializer.Serialize(content, Options));
            var project = ProjectFolder(path);
            if (Directory.Exists(project))
            {
                File.WriteAllText(Path.Combine(project, ScriptFile), content.Script);
                File.WriteAllText(Path.Combine(project, PropertiesFile), JsonSerializer.Serialize(content.Properties, Options));
            }
            this.path = path;
        }

        /// <summary>
        /// Closes without saving.
        /// </summary>
        public void CloseDoc()
        {
            application.Close(this);
        }

        /// <summary>
        /// No script engine runs: the document gets its data and the time of the reload.
        /// </summary>
        public void DoReload()
        {
            content.HasData = true;
            content.LastReload = DateTime.Now;
        }

        public void RemoveAllData()
        {
            content.HasData = false;
        }

        /// <summary>
        /// False when a variable of that name exists.
        /// </summary>
        public bool CreateVariable(string name)
        {
            return content.Variables.TryAdd(name, "");
        }

        /// <summary>
        /// Null when there is no variable of that name.
        /// </summary>
        public Variable Variables(string name)
        {
            return content.Variables.ContainsKey(name) ? new Variable(content.Variables, name) : null;
        }

        public Variable GetVariable(string name)
        {
            return Variables(name);
        }

        public VariableDescriptions GetVariableDescriptions()
        {
            return new VariableDescriptions(content.Variables.Keys.ToList());
        }

        /// <summary>
        /// A copy: changes take effect through SetProperties.
        /// </summary>
        public DocProperties GetProperties()
        {
            return Copy(content.Properties);
        }

        public void SetProperties(DocProperties properties)
        {
            content.Properties = Copy(properties);
        }

        private static DocProperties Copy(DocProperties properties)
        {
            return JsonSerializer.Deserialize<DocProperties>(JsonSerializer.Serialize(properties));
        }
    }

    /// <summary>
    /// The content of a stand-in .qvw file.
    /// </summary>
    internal class DocumentFile
    {
        public string Script { get; set; } = "";
        public Dictionary<string, string> Variables { get; set; } = new Dictionary<string, string>();
        public DocProperties Properties { get; set; } = new DocProperties();
        public bool HasData { get; set; }
        public DateTime? LastReload { get; set; }
    }

    /// <summary>
    /// A variable of an open document; its content is the document's.
    /// </summary>
    public class Variable
    {
        private readonly Dictionary<string, string> variables;
        private readonly string name;

        internal Variable(Dictionary<string, string> variables, string name)
        {
            this.variables = variables;
            this.name = name;
        }

        public string GetRawContent()
        {
            return variables[name];
        }

        public void SetContent(string content, bool updateNow)
        {
            variables[name] = content;
        }
    }

    public class VariableDescriptions
    {
        private readonly List<string> names;

        internal VariableDescriptions(List<string> names)
        {
            this.names = names;
        }

        public int Count => names.Count;

        public VariableDescription Item(int index)
        {
            return new VariableDescription { Name = names[index] };
        }
    }

    public class VariableDescription
    {
        public string Name { get; set; }
    }

    public class DocProperties
    {
        public ThumbnailSettings ThumbnailSettings { get; set; } = new ThumbnailSettings();
    }

    /// <summary>
    /// The callers set Type 2 with an ImagePath for an image file as the thumbnail.
    /// </summary>
    public class ThumbnailSettings
    {
        public int Type { get; set; }
        public string ImagePath { get; set; } = "";
    }
}
