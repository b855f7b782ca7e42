using System;
using Qlik.Engine;
using Qlik.Sense.Client;
using Newtonsoft.Json;

namespace QopsModule
{
    /// <summary>
    /// Class to hold app variable read from the app
    /// </summary>
    public class QSVariable
    {
        /// <summary>
        /// Constructor to create an empty instance
        /// </summary>
        public QSVariable()
        {

        }
        /// <summary>
        /// Constructor to create an instance of QSVariable
        /// </summary>
        /// <param name="variable">A Variable Object</param>
        public QSVariable(VariableObjectViewListContainer variable)
        {
            // Only these four fields are kept. The variable's current value is not captured.
            Name = variable.Name;
            Description = variable.Description;
            Definition = variable.Definition;
            IsScript = variable.IsScriptCreated;
        }

        /// <summary>
        /// Variable Definition
        /// </summary>
        public string Definition { get; set; }
        /// <summary>
        /// Variable Description
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Variable was created form script
        /// </summary>
        public bool IsScript { get; set; }
        /// <summary>
        /// Variable Name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Flag to indicate if the variable's value needs to be process.
        /// </summary>
        [JsonIgnore] public bool ShouldProcess { get; set; } = true;

    }
}
