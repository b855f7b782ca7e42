/*
 * Pairs a Definition with a single string value for one custom property.
 */
namespace QopsModule
{
    public class CustomProperty
    {
        public Definition definition { get; set; }
        public string value { get; set; }
    }
}
