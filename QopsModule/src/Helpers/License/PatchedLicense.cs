using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Xml;
using LicenseSpot.Framework;
using System.Net;
using System.IO;
using System.Dynamic;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

namespace QopsModule.Helpers.License
{
    public class PatchedLicense
    {
        private string serialNumber;
        private List<Property> properties;
        private List<PatchedLimit> limits;
        private string publicKey;
        private XmlDocument licenseContent;
        private Type licensedType;
        private string invalidReason;
        private object instanceObject;
        private IWebProxy proxy;
        private string apiUrl;
        private DateTime createdDate;
        private LicenseFile licenseFile;
        private bool iisIsAvailable;
        private bool sharepointIsAvailable;

        private string sharepointServerId;

        private LicenseState licenseState;

        [DllImport("kernel32.dll", EntryPoint = "LoadLibraryExW", SetLastError = true)]
        static extern IntPtr LoadLibraryExW(
        [MarshalAs(UnmanagedType.LPWStr)] string filename,
        IntPtr hFile,
        uint flags);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern int FreeLibrary(IntPtr hModule);

		private bool disableSecureStorage;
		private DateTime firstUse;

        public DateTime FirstUse
        {
            get { return firstUse; }
            set { firstUse = value; }
        }

        internal bool UseSecureStorage
        {
            get
            {
                return CheckForSecureStorage();
            }
        }

        public LicenseState LicenseState
        {
            get
            {
				PatchedSecureStorage patchedSecureStorage = new PatchedSecureStorage(this);
                return patchedSecureStorage.GetState();
            }
        }
        
        public string HardwareID
        {
            get
            {
                return GetHardwareId();
            }
        }

        public LicenseFile LicenseFile
        {
            get { return licenseFile; }
        }

        public DateTime CreatedDate
        {
            get { return createdDate; }
        }

        public string ApiUrl
        {
            get { return apiUrl; }
            set { apiUrl = value; }
        }

        public IWebProxy Proxy
        {
            get { return proxy; }
            set { proxy = value; }
        }

        public object InstanceObject
        {
            get { return instanceObject; }
        }

        public string InvalidReason
        {
            get { return invalidReason; }
            set { invalidReason = value; }
        }

        public Type LicensedType
        {
            get { return licensedType; }
        }

        public string PublicKey
        {
            get { return publicKey; }
            set { publicKey = value; }
        }

        public List<PatchedLimit> Limits
        {
            get { return limits; }
        }

        public List<Property> Properties
        {
            get { return properties; }
        }

        public string SerialNumber
        {
            get { return serialNumber; }
        }

        public bool IsActivated
        {
            get
            {
				LimitActivation limitActivation = (LimitActivation)GetLimit("Activation");
                return limitActivation?.IsActivated ?? false;
            }
        }

        public bool IsSubscriptionActive
        {
            get
            {
                LicenseSpotServer api = new LicenseSpotServer(ApiUrl, Proxy);
				string result = api.IsSubscriptionActive(serialNumber);
                result = HandleApiResponse(result);
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(result);
                return bool.Parse(xmlDocument.DocumentElement.ChildNodes[0].InnerText);
            }

        }

        public bool IsSubscription
        {
            get
            {
                return GetLimit("Subscription") != null;
            }
        }

        public bool IsActivation
        {
            get
            {
                return GetLimit("Activation") != null;
            }
        }

        public bool IsTrial
        {
            get
            {
                if (GetLimit("Trial") != null)
                {
                    return true;
                }
                if (GetLimit("TrialEx") != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool IsBeta
        {
            get
            {
                return GetLimit("Beta") != null;
            }
        }

        public bool IsNetwork
        {
            get
            {
                return GetLimit("Network") != null;
            }
        }

        public bool IsEmpty
        {
            get
            {
                return (String.IsNullOrEmpty(SerialNumber));
            }
        }

        internal bool IisIsAvailable
        {
            get
            {
                return iisIsAvailable;
            }
        }

        internal bool SharePointIsAvailable
        {
            get
            {
                return false;
            }
        }

        internal bool IsWebRequest
        {
            get
            {
                return false;
            }
        }


        // Constructors
        private void CheckIfSharePointIsAvailable()
        {
            sharepointIsAvailable = false;
        }

        private void CheckIfIISIsAvailable()
        {
            iisIsAvailable = false;
        }

        public PatchedLicense()
        {
            properties = new List<Property>();
            limits = new List<PatchedLimit>();
            proxy = null;
            CheckIfIISIsAvailable();
            CheckIfSharePointIsAvailable();
            disableSecureStorage = false;
        }

        public void DisableSecureStorage()
        {
            disableSecureStorage = true;
        }

        // Public Methods

        
        public int TrialDaysRemaining()
        {
            int days = 0;
            if (GetLimit("Trial") != null)
            {
                LimitTrial limitTrial = (LimitTrial)GetTrialLimit();
                days = (limitTrial.EndDate.Subtract(Utility.LocalNow).Days);
            }
            else
            {
				LimitTime limitTime = GetTimeLimit();
                if (limitTime != null)
                {
                    if (limitTime.TrackingType == "SpecificDate")
                    {
                        days = (limitTime.EndDate.Subtract(Utility.LocalNow).Days);
                    }
                    else if (limitTime.TrackingType == "FromFirstUse")
                    {
                        InitializeStorage();
                        DateTime firstUse = this.LicenseState.FirstUse;
                        firstUse = firstUse.AddMinutes(limitTime.Duration);
                        days = (firstUse.Subtract(Utility.LocalNow).Days);
                    }
                }
            }
            return days;
        }
		
		private string HandleApiResponse(string content)
        {
            string code = string.Empty;
            XmlDocument xmlDocument = new XmlDocument();

            try
            {
                xmlDocument.LoadXml(content);
            }
            catch (Exception ex)
            {
                InvalidReason = "The license response has an invalid format - " + content;
                throw new ExtendedLicenseException(InvalidReason, ex);
            }



            if (xmlDocument.DocumentElement.Attributes["stat"].Value == "ok")
            {
                return xmlDocument.DocumentElement.InnerXml;
            }
            else
            {
                string invalidReason = InvalidReason = xmlDocument.DocumentElement.ChildNodes[0].Attributes["msg"].Value;
                code = xmlDocument.DocumentElement.ChildNodes[0].Attributes["code"].Value;
                throw new ExtendedLicenseException(InvalidReason);
            }
        }
        internal string GetHardwareId()
        {

            return LicenseSpotPatches.GetHardwareId();
        }
        public string Activate()
        {
            return Activate(SerialNumber, true);
        }

        public string Activate(string serialNumber)
        {
            return Activate(serialNumber, true);
        }

        public string Activate(string serialNumber, bool saveFile)
        {
            return Activate(serialNumber, saveFile, "license");
        }

        public void Call()
        {
            bool spotWasOnline = false;
            LicenseSpotServer api = new LicenseSpotServer(ApiUrl, Proxy);

            Call lsCall = new Call();
            string result = api.LicenseCall(serialNumber, lsCall.OSBuild, lsCall.OSMajor,
            lsCall.OSMinor, lsCall.OSLanguage, lsCall.InstalledRAM,
            lsCall.CPU, lsCall.GPU, lsCall.IsTerminalServices);
        }


        public string Activate(string serialNumber, bool saveFile, string fileName)
        {
            if (fileName == "license")
            {
                fileName = "license-" + serialNumber + "-" + System.Environment.UserName;
            }
            LicenseSpotServer api = new LicenseSpotServer(ApiUrl, Proxy);
			string hardwareId = GetHardwareId();
            string licenseContent = api.Activate(serialNumber, hardwareId);
			licenseContent = HandleApiResponse(licenseContent);
			if (saveFile)
            {
				string commonAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
				if (!Directory.Exists(commonAppDataPath + "\\IPManager"))
				{
					Directory.CreateDirectory(commonAppDataPath + "\\IPManager");
				}
                using (FileStream fileStream = File.Create(commonAppDataPath + "\\IPManager\\" + fileName + ".lic"))
                {
                    Byte[] info = new UTF8Encoding(true).GetBytes(licenseContent);
                    fileStream.Write(info, 0, info.Length);
                    Byte[] terminator = new Byte[1];
                    fileStream.Write(terminator, 0, terminator.Length);
                    fileStream.Close();
                }
            }
            FromXmlString(licenseContent);
            return licenseContent;
        }

        public string HeartBeat()
        {
            LicenseSpotServer api = new LicenseSpotServer(ApiUrl, Proxy);
			string hardwareId = GetHardwareId();
			Guid connectionId = LicenseState.ConnectionId;
            string result = api.HeartBeat(serialNumber, connectionId);
            return HandleApiResponse(result);
        }

        public string CheckIn()
        {
            LicenseSpotServer api = new LicenseSpotServer(ApiUrl, Proxy);
			string hardwareId = GetHardwareId();
			Guid connectionId = LicenseState.ConnectionId;
            string result = api.CheckIn(serialNumber, connectionId);
            return HandleApiResponse(result);
        }

        public bool IsValidConnection()
        {
            LicenseSpotServer api = new LicenseSpotServer(ApiUrl, Proxy);
			string hardwareId = GetHardwareId();
			Guid connectionId = LicenseState.ConnectionId;
            string result = api.GetConnection(serialNumber, connectionId);

            try {
                result = HandleApiResponse(result);
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }

        public string CheckOut()
        {
            return CheckOut(Utility.LocalNow);
        }

        public string CheckOut(DateTime checkoutDate)
        {
            return CheckOut(checkoutDate, false);
        }

        public string CheckOut(DateTime checkoutDate, bool allowSameMachine)
        {
            LicenseSpotServer api = new LicenseSpotServer(ApiUrl, Proxy);
			string hardwareId = GetHardwareId();
            string result = api.CheckOut(serialNumber, hardwareId, checkoutDate, allowSameMachine);
            result = HandleApiResponse(result);

            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(result);
            Guid connectionState = (Guid)PrimitiveConvert.ToGuid(xmlDocument.DocumentElement.ChildNodes[0].InnerText);

            InitializeStorage();
            SaveConnectionId(connectionState);
            return result;
        }

        public bool Validate()
        {
            if (IsEmpty)
            {
                InvalidReason = "No license was found";
                return false;
            }
            InitializeStorage();
            bool result = VerifyXmlDocument(licenseContent);
            if (result)
            {
                foreach (PatchedLimit limit in Limits)
                {
                    result = limit.Validate(LicensedType, InstanceObject);
                    if (!result)
                    {
                        break;
                    }
                }
            }
            if (result)
            {
                SaveLastValidationDate();
            }
            return result;
        }

        void SaveLastValidationDate()
        {
            if (this.UseSecureStorage)
            {
                LicenseState newState = this.LicenseState;

                // Update validation fields
                newState.LastValidation = Utility.LocalNow;
                newState.IsDaylightSavingsTime = Utility.IsDaylightTimeSavings();

                // Save
                PatchedSecureStorage secureStorage = new PatchedSecureStorage(this);
                secureStorage.SaveState(newState);
            }
        }

        void SaveLastIsGenuineDate()
        {
            if (this.UseSecureStorage)
            {
                LicenseState newState = this.LicenseState;

                // Update validation fields
                newState.LastIsGenuine = Utility.LocalNow;

                // Save
                PatchedSecureStorage secureStorage = new PatchedSecureStorage(this);
                secureStorage.SaveState(newState);
            }
        }

        void SaveConnectionId(Guid connectionId)
        {
            if (this.UseSecureStorage)
            {
                LicenseState newState = this.LicenseState;

                // Update validation fields
                newState.ConnectionId = connectionId;
                
                // Save
                PatchedSecureStorage secureStorage = new PatchedSecureStorage(this);
                secureStorage.SaveState(newState);
            }
        }

        private bool CheckForSecureStorage()
        {

            bool result = true;

            if (SharePointIsAvailable)
            {
                result = false;
            }
            if (disableSecureStorage)
            {
                result = false;
            }

            return result;
        }

        void InitializeStorage()
        {
            if (this.UseSecureStorage)
            {
                if (this.LicenseState == null)
                {
                    LicenseState state = new LicenseState();
                    state.FirstUse = Utility.LocalNow;
                    state.Uses = 1;
                    state.LastValidation = Utility.LocalNow;
                    state.IsDaylightSavingsTime = Utility.IsDaylightTimeSavings();
                    state.ConnectionId = Guid.Empty;

                    PatchedSecureStorage secureStorage = new PatchedSecureStorage(this);
                    secureStorage.SaveState(state);
                }
            }
        }

        internal void SetTypeAndInstance(Type type, object instance)
        {
            this.licensedType = type;
            this.instanceObject = instance;
        }

        private bool VerifyXmlDocument(XmlDocument doc)
        {
            return VerifyXmlDocument(doc, null);
        }

        private bool VerifyXmlDocument(XmlDocument doc, string publicKey)
        {
            bool valid = false;
            RSA key = RSA.Create();
            if (String.IsNullOrEmpty(publicKey))
            {
                publicKey = LicenseHelper.PUBLIC_KEY;
            }
            if (!String.IsNullOrEmpty(publicKey))
            {

                key.FromXmlString(publicKey);
                try
                {
                    if (VerifyXmlDocument(key, doc))
                    {
                        valid = true;
                    }
                    else
                    {
                        invalidReason = "The signature is invalid";
                    }
                }
                catch (Exception)
                {
                }

            }
            else
            {
                invalidReason = "The public key is invalid";
            }
            return valid;
        }

        private bool VerifyXmlDocument(RSA key, XmlDocument doc)
        {
            SignedXml signedXml = new SignedXml(doc);
            try
            {
                // Necessary to register these 2 classes with the crypto system so that signed xml can understand the algorithm values used by the licensing server
                CryptoConfig.AddAlgorithm(typeof(XmlDsigEnvelopedSignatureTransform), new string[] { "http://www.w3.org/2000/09/xmldsig#enveloped-signature" });
                CryptoConfig.AddAlgorithm(typeof(XmlDsigC14NTransform), new string[] { "http://www.w3.org/2006/12/xml-c14n11" });
                CryptoConfig.AddAlgorithm(typeof(XmlDsigC14NTransform), new string[] { "http://www.w3.org/TR/2001/REC-xml-c14n-20010315" });

                XmlNode node = doc.GetElementsByTagName("Signature")[0];
                signedXml.LoadXml((XmlElement)node);
            }
            catch (Exception)
            {
                return false;
            }
            return signedXml.CheckSignature(key);
        }

        public void FromXmlString(string xml)
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(xml);

            licenseContent = xmlDocument;
            LoadFromXml(xmlDocument.DocumentElement);
        }

        internal void FromLicenseFile(LicenseFile file)
        {
            licenseFile = file;

            System.Reflection.PropertyInfo prop = file.GetType().GetProperty("LicenseContent", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            string licenseContent = ((XmlDocument)prop.GetValue(file)).OuterXml;

            
            FromXmlString(licenseContent);
        }

        public string GetProperty(string name)
        {
            foreach (Property property in properties)
            {
                if (property.Name.ToLower() == name.ToLower())
                {
                    return property.Value;
                }
            }
            return null;
        }

        public LimitTrial GetTrialLimit()
        {
            return (LimitTrial)GetLimit("Trial");
        }

        public LimitTime GetTimeLimit()
        {
            return (LimitTime)GetLimit("Time");
        }

        private PatchedLimit GetLimit(string name)
        {
            foreach (PatchedLimit limit in limits)
            {
                if (limit.Name.ToLower() == name.ToLower())
                {
                    return limit;
                }
            }
            return null;
        }

        private bool LoadFromXml(XmlNode node)
        {
            try
            {
                if (node["SerialNumber"] != null)
                {
                    serialNumber = node["SerialNumber"].InnerText;
                }
                if (node["CreatedDate"] != null)
                {
                    createdDate = DateTime.Parse(node["CreatedDate"].InnerText);
                }
            }
            catch
            {
                return false;
            }

            LoadProperties(node);
            LoadLimits(node["Limits"]);

            return true;
        }

        private void LoadLimits(XmlNode node)
        {
            limits.Clear();
            foreach (XmlNode subnode in node.ChildNodes)
            {
                if (subnode.Attributes["type"].Value == "Trial")
                {
                    LimitTrial limitTrial = new LimitTrial(this, "Trial");
                    limitTrial.LoadFromXml(subnode);
                    limits.Add(limitTrial);
                }
                else if (subnode.Attributes["type"].Value == "TrialEx")
                {
                    LimitTrialEx limitTrialEx = new LimitTrialEx(this, "TrialEx");
                    limitTrialEx.LoadFromXml(subnode);
                    limits.Add(limitTrialEx);
                }
                else if (subnode.Attributes["type"].Value == "Beta")
                {
                    LimitBeta limitBeta = new LimitBeta(this, "Beta");
                    limitBeta.LoadFromXml(subnode);
                    limits.Add(limitBeta);
                }
                else if (subnode.Attributes["type"].Value == "Activation")
                {
                    LimitActivation limitActivation = new LimitActivation(this, "Activation");
                    limitActivation.LoadFromXml(subnode);
                    limits.Add(limitActivation);
                }
                else if (subnode.Attributes["type"].Value == "Subscription")
                {
                    LimitSubscription limitSubscription = new LimitSubscription(this, "Subscription");
                    limitSubscription.LoadFromXml(subnode);
                    limits.Add(limitSubscription);
                }
                else if (subnode.Attributes["type"].Value == "Time")
                {
                    LimitTime limitTime = new LimitTime(this, "Time");
                    limitTime.LoadFromXml(subnode);
                    limits.Add(limitTime);
                }
                else if (subnode.Attributes["type"].Value == "Network")
                {
                    LimitNetwork limitTime = new LimitNetwork(this, "Network");
                    limitTime.LoadFromXml(subnode);
                    limits.Add(limitTime);
                }
            }
        }

        private void LoadProperties(XmlNode node)
        {
            properties.Clear();
            List<string> exclusions = new List<string>();
            exclusions.AddRange(new string[] {"SerialNumber", "Limits" });

            foreach (XmlNode subnode in node.ChildNodes)
            {
                if (!exclusions.Contains (subnode.Name))
                {
                    Property property = new Property(subnode.Name, subnode.InnerText);
                    properties.Add(property);
                }
            }
        }

        public bool IsSubscriptionActiveSerial(string serialNumber)
        {
            return IsSubscriptionActiveSerial(serialNumber, false, null);
        }

        public bool IsSubscriptionActiveSerial(string serialNumber, bool validate, string publicKey)
        {
            bool result = false;
            LicenseSpotServer api = new LicenseSpotServer(ApiUrl, Proxy);
            string content = api.IsSubscriptionActive(serialNumber);
            content = HandleApiResponse(content);
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(content);

            if (validate)
            {
                result = VerifyXmlDocument(xmlDocument, publicKey);
            }
            if (!validate || result)
            {
                result = bool.Parse(xmlDocument.DocumentElement.ChildNodes[0].InnerText);
            }
            return result;
        }

        public void Refresh()
        {
            Refresh("license", string.Empty);
        }

        public void Refresh(string fileName)
        {
            Refresh(fileName, string.Empty);
        }

        public void Refresh(string fileName, string folder)
        {
            LicenseSpotServer api = new LicenseSpotServer(ApiUrl, Proxy);
            string hardwareId = GetHardwareId();
            string content = api.LicenseGetContent(serialNumber, hardwareId);
            content = HandleApiResponse(content);

            if (fileName == "license")
            {
                fileName = "license-" + serialNumber + "-" + System.Environment.UserName + ".lic";
            }

            if (string.IsNullOrEmpty(folder))
            {
                string commonAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                folder = commonAppDataPath;
            }

            if (System.IO.Directory.Exists(folder + "\\IPManager"))
            {
                using (StreamWriter outputFile = new StreamWriter(File.Create(folder + "\\IPManager\\" + fileName)))
                {
                    outputFile.WriteLine(content);
                }
            }
            else if (System.IO.Directory.Exists(folder))
            {
                using (StreamWriter outputFile = new StreamWriter(File.Create(Path.Combine(folder, fileName))))
                {
                    outputFile.WriteLine(content);
                }
            }
            FromXmlString(content);
        }


        public GenuineResult IsGenuineEx()
        {
            return IsGenuineEx(90);
        }

        public GenuineResult IsGenuineEx(int days)
        {
            GenuineResult result = GenuineResult.TamperedWithLicense;
            if (this.Validate())
            {
                DateTime lastGenuineDate = this.LicenseState.LastIsGenuine;
                if (Utility.LocalNow.Subtract (lastGenuineDate).Days > days)
                {
                    bool isActuallyGenuine = false;

                    if (Utility.CheckForInternetConnection())
                    {
                        isActuallyGenuine = this.IsGenuine();

                        if (isActuallyGenuine)
                        {
                            result = GenuineResult.IsGenuine;
                            this.SaveLastIsGenuineDate();
                        }
                        else
                        {
                            result = GenuineResult.TamperedWithLicense;
                        }
                    }
                    else
                    {
                        result = GenuineResult.NoInternetAccess;
                    }

                }
                else
                {
                    result = GenuineResult.IsGenuine;
                }
            }
            else
            {
                result = GenuineResult.TamperedWithLicense;
            }
            return result;
        }

        public bool IsGenuine()
        {
            return IsGenuine(false, null);
        }

        public bool Deactivate()
        {
            bool result = false;
            LicenseSpotServer api = new LicenseSpotServer(ApiUrl, Proxy);
			string hardwareId = GetHardwareId();
			foreach (PatchedLimit limit in this.Limits) {
				if (limit is LimitActivation) {
					LimitActivation limitActivation = (LimitActivation) limit;
					hardwareId = limitActivation.HardwareId;
				}
			}
            string content = api.Deactivate(serialNumber, hardwareId);
            content = HandleApiResponse(content);
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(content);
            result = bool.Parse(xmlDocument.DocumentElement.ChildNodes[0].InnerText);
			
			string commonAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
			string folder = commonAppDataPath + "\\IPManager";
			string fileName = "license-" + serialNumber + "-" + System.Environment.UserName + ".lic";
			if (File.Exists(folder + "\\" + fileName)){
				File.Delete(folder + "\\" + fileName);
			}
			
			return !result;
        }

        public bool IsGenuine(bool validate, string publicKey)
        {
            bool result = false;
            LicenseSpotServer api = new LicenseSpotServer(ApiUrl, Proxy);
			string hardwareId = GetHardwareId();
            string content = api.IsGenuine(serialNumber, hardwareId);
            content = HandleApiResponse(content);
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(content);

            if (validate)
            {
                result = VerifyXmlDocument(xmlDocument, publicKey);
            }
            if (!validate || result)
            {
                result = bool.Parse(xmlDocument.DocumentElement.ChildNodes[0].InnerText);
            }
            return result;
        }
    }
}
