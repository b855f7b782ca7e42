/*
 * A plain data shape for a full app record from the repository: identifiers, timestamps, file
 * size, publishing state, owner, stream, tags and custom properties. It has no behaviour.
 * Privileges and stream are typed as object, so reading their contents is left to whatever
 * consumes them.
 */
using System;
using System.Collections.Generic;

namespace QopsModule
{
    public class QrsAppFull
    {
        public string appId { get; set; }
        public int availabilityStatus { get; set; }
        public DateTime createdDate { get; set; }
        public IEnumerable<QopsCustomProperty> customProperties { get; set; }
        public string description { get; set; }
        public string dynamicColor { get; set; }
        public long fileSize { get; set; }
        public string id { get; set; }
        public DateTime lastDataDistribution { get; set; }
        public DateTime lastReloadTime { get; set; }
        public string migrationHash { get; set; }
        public string modifiedByUserName { get; set; }
        public DateTime modifiedDate { get; set; }
        public string name { get; set; }
        public QrsOwnerFull owner { get; set; }
        public object privileges { get; set; }
        public bool published { get; set; }
        public DateTime publishTime { get; set; }
        public string savedInProductVersion { get; set; }
        public string schemaPath { get; set; }
        public string sourceAppId { get; set; }
        public object stream { get; set; }
        /// <summary>
        /// Tags are kept as QlikSenseTag, which carry no server until they are converted with
        /// ToTag.
        /// </summary>
        public IEnumerable<QlikSenseTag> tags { get; set; }
        public string targetAppId { get; set; }
        public string thumbnail { get; set; }
    }
}
