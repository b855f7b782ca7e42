// Replacement of the LicenseSpot licensing library, written from the module's callers; its licence server always refuses.
// LicenseState: the usage state that the module's secure storage keeps for a licence.

using System;

namespace LicenseSpot.Framework
{
    public class LicenseState
    {
        public DateTime FirstUse { get; set; }

        public int Uses { get; set; }

        public DateTime LastValidation { get; set; }

        public bool IsDaylightSavingsTime { get; set; }

        public DateTime LastIsGenuine { get; set; }

        public Guid ConnectionId { get; set; }
    }
}
