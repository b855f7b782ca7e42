/*
 * Carries an extension's name and status as an output record with no id.
 */
namespace QopsModule
{
    
    public class ExtensionResult : IQlikSenseBaseOutputNoId
    {
        public string Name { get; set; }
        public string Status { get; set; }
    }
}
