namespace QopsModule
{
    /// <summary>
    /// An extension as the module moves it; qopsExtensionType tells where it came from
    /// ("QlikSense", "QopsCloud").
    /// </summary>
    public class QopsExtension : QlikSenseBaseOutputNoId
    {
        public string qopsExtensionType { get; set; }
    }
}
