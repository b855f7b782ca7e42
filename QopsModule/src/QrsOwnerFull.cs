/*
 * A fuller owner record that adds name, id, connector name and untyped privileges to the directory
 * and user id.
 */
namespace QopsModule
{
    public class QrsOwnerFull : QrsOwner
    {
        public string name { get; set; }
        public string id { get; set; }
        public string userDirectoryConnectorName { get; set; }
        public object privileges { get; set; }
    }
}
