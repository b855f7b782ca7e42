/*
 * One named custom property holding every value it has, as a string array.
 */
namespace QopsModule
{
    public class ExtensionCustomProperty
    {
        public string name { get; set; }
        public string[] values { get; set; }
    }
}
