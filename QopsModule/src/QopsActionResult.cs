/*
 * Carries an action's id, name and status, and copies them into the two reload result shapes. The
 * detached result drops the name; the other result keeps all three.
 */
namespace QopsModule
{
    
    public class QopsActionResult : IQlikSenseBaseOutput
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Status { get; set; }

        public DetachedReloadResult GetDetachedReloadResult()
        {
            return new DetachedReloadResult
            {
                Id = this.Id,
                Status = this.Status,
            };
        }
        
        public ReloadResult GetReloadResult()
        {
            return new ReloadResult
            {
                Id = Id,
                Name = Name,
                Status = Status
            };
        }
    }
}
