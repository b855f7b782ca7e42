/*
 * Plain output record holding a reload's id, name and status.
 */
namespace QopsModule
{
    public class ReloadResult :IQlikSenseBaseOutput
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Status { get; set; }
    }
}
