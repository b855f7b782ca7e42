using System;
using System.Collections.Generic;

namespace QopsModule
{
    /// <summary>
    /// A data connection as stored in the repository: the connection fields plus its tags and
    /// custom properties per server.
    /// </summary>
    public class DataConnection : QlikSenseBaseOutputNoId
    {
        public string Id { get; set; }
        public IEnumerable<QlikSensePropery> Properties { get; set; }
        public string Architecture { get; set; }
        public string ConnectionString { get; set; }
        public int LogOn { get; set; }
        public string SchemaPath { get; set; }
        public DateTime ModifiedDate { get; set; }
        public QrsOwner Owner { get; set; }
        public string Type { get; set; }
        public string Username { get; set; }
    }
}
