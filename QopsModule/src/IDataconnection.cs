/*
 * Data connection contract: a dictionary form, optionally by directory and status, plus an action
 * result; Name stays out of JSON.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Management.Automation;

namespace QopsModule
{
    interface IDataConnection
    {
        [JsonIgnore]
        string Name { get; set; }

        Dictionary<string, object> GetDictionary(string directory = null, string status = null);

        ExtensionResult GetActionResult(string status);
    }
}
