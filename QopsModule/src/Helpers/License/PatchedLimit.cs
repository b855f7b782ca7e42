using System;
using System.Xml;
using LicenseSpot.Framework;

namespace QopsModule.Helpers.License
{
    /// <summary>
    /// One limit of a licence, read from a &lt;Limit type="..."&gt; element of its XML; the
    /// element's children hold the values. Validate sets the licence's InvalidReason when the
    /// limit is not met.
    /// </summary>
    public class PatchedLimit
    {
        public PatchedLimit(PatchedLicense license, string name)
        {
            License = license;
            Name = name;
        }

        public PatchedLicense License { get; }

        public string Name { get; }

        protected XmlNode Node { get; private set; }

        public void LoadFromXml(XmlNode node)
        {
            Node = node;
        }

        public virtual bool Validate(Type type, object instance)
        {
            return true;
        }

        protected string Value(string name)
        {
            return Node?[name]?.InnerText;
        }

        /// <summary>
        /// A missing or unreadable date is the earliest date, so it has always passed.
        /// </summary>
        protected DateTime DateValue(string name)
        {
            return DateTime.TryParse(Value(name), out var date) ? date : DateTime.MinValue;
        }

        protected bool Fail(string reason)
        {
            License.InvalidReason = reason;
            return false;
        }
    }

    /// <summary>
    /// Valid until EndDate.
    /// </summary>
    public class LimitTrial : PatchedLimit
    {
        public LimitTrial(PatchedLicense license, string name) : base(license, name)
        {
        }

        public DateTime EndDate
        {
            get
            {
                return DateValue("EndDate");
            }
        }

        public override bool Validate(Type type, object instance)
        {
            return Utility.LocalNow <= EndDate || Fail("The " + Name.ToLower() + " licence ended on " + EndDate.ToShortDateString());
        }
    }

    public class LimitTrialEx : LimitTrial
    {
        public LimitTrialEx(PatchedLicense license, string name) : base(license, name)
        {
        }
    }

    public class LimitBeta : LimitTrial
    {
        public LimitBeta(PatchedLicense license, string name) : base(license, name)
        {
        }
    }

    /// <summary>
    /// Valid on the machine whose hardware id the licence server activated it for.
    /// </summary>
    public class LimitActivation : PatchedLimit
    {
        public LimitActivation(PatchedLicense license, string name) : base(license, name)
        {
        }

        public string HardwareId
        {
            get
            {
                return Value("HardwareId");
            }
        }

        public bool IsActivated
        {
            get
            {
                return !string.IsNullOrEmpty(HardwareId) && HardwareId == License.HardwareID;
            }
        }

        public override bool Validate(Type type, object instance)
        {
            return IsActivated || Fail("The licence is not activated on this machine");
        }
    }

    /// <summary>
    /// Valid while the licence server says the subscription is active.
    /// </summary>
    public class LimitSubscription : PatchedLimit
    {
        public LimitSubscription(PatchedLicense license, string name) : base(license, name)
        {
        }

        public override bool Validate(Type type, object instance)
        {
            return License.IsSubscriptionActive || Fail("The subscription is not active");
        }
    }

    /// <summary>
    /// Valid until EndDate ("SpecificDate"), or for Duration minutes from the first use
    /// ("FromFirstUse").
    /// </summary>
    public class LimitTime : PatchedLimit
    {
        public LimitTime(PatchedLicense license, string name) : base(license, name)
        {
        }

        public string TrackingType
        {
            get
            {
                return Value("TrackingType");
            }
        }

        public DateTime EndDate
        {
            get
            {
                return DateValue("EndDate");
            }
        }

        public int Duration
        {
            get
            {
                return int.Parse(Value("Duration") ?? "0");
            }
        }

        public override bool Validate(Type type, object instance)
        {
            var end = TrackingType == "FromFirstUse" ? License.LicenseState.FirstUse.AddMinutes(Duration) : EndDate;
            return Utility.LocalNow <= end || Fail("The licence expired on " + end.ToShortDateString());
        }
    }

    /// <summary>
    /// Valid while the connection this machine checked out from the licence server holds.
    /// </summary>
    public class LimitNetwork : PatchedLimit
    {
        public LimitNetwork(PatchedLicense license, string name) : base(license, name)
        {
        }

        public override bool Validate(Type type, object instance)
        {
            return License.IsValidConnection() || Fail("The network licence has no valid connection");
        }
    }
}
