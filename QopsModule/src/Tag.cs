/*
 * A tag that records the server it belongs to, which ToProperties uses to group tags per server;
 * TagWithId adds untyped privileges to the base output.
 */
namespace QopsModule
{
    public class Tag : QlikSenseTag
    {
        public string server { internal get; set; }
    }

    public class TagWithId : QlikSenseBaseOutput
    {
        public object privileges { set; get; }
    }
}
