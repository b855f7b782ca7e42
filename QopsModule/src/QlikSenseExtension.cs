using System.Collections.Generic;

namespace QopsModule
{
    /// <summary>
    /// An extension with its tags and custom properties per server.
    /// </summary>
    public class QlikSenseExtension : QopsExtension
    {
        public IEnumerable<QlikSensePropery> Properties { get; set; }
    }
}
