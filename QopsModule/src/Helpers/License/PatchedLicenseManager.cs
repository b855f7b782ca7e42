using System;
using LicenseSpot.Framework;
using System.Xml;
using System.IO;

namespace QopsModule.Helpers.License
{
    public class PatchedLicenseManager
    {
        public static PatchedLicense GetLicense(string publicKey)
        {
            return GetLicense(null, null, null, publicKey);
        }

        public static PatchedLicense GetLicense(Type type, object instance)
        {
            return GetLicense(type, instance, null, null);
        }
        public static PatchedLicense GetLicense(Type type, object instance, LicenseValidationInfo info)
        {
            return GetLicense(type, instance, info, null);
        }

        public static PatchedLicense GetLicense(Type type, object instance, string publicKey)
        {
            return GetLicense(type, instance, null, publicKey);
        }

        public static PatchedLicense GetLicense(Type type, object instance, LicenseValidationInfo info, string publicKey)
        {
            PatchedLicense license = null;
            license = new PatchedLicense();
			
            if (string.IsNullOrEmpty(publicKey))
            {
                license.PublicKey = GetEmbeddedPublicKey(type);
            }
            else
            {
                license.PublicKey = publicKey;
            }
			
            license.SetTypeAndInstance(type, instance);

            if (info == null)
            {
                string licenseFile = SearchFile();
                if (!string.IsNullOrEmpty(licenseFile))
                {
                    XmlDocument doc = new XmlDocument();
                    using (FileStream streamLicense = new FileStream(licenseFile, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        doc.Load(streamLicense);
                        license.FromXmlString(doc.OuterXml);
                        streamLicense.Close();
                    }
                }
            }
            else
            {
                if (info.LicenseFile != null)
                {
                    license.FromLicenseFile(info.LicenseFile);
                }
                if (info.SearchPaths != null && info.SearchPaths.Length > 0)
                {
                    foreach (string searchPath in info.SearchPaths)
                    {
                        DirectoryInfo d = new DirectoryInfo(searchPath);
                        FileInfo[] Files = d.GetFiles();
                        foreach (FileInfo file in Files)
                        {
                            if (file.Extension == ".lic")
                            {
                                string fullName = file.FullName;
                                LicenseFile licenseFile = new LicenseFile(fullName);
                                license.FromLicenseFile(licenseFile);
                                break;
                            }
                        }
                    }
                }
            }
            return license;
        }

        public static void SaveNewFile(string content)
        {
            SaveNewFile(content, null);
        }

        public static void SaveNewFile(string content, string path)
        {
            string currentDir = path;
            if (string.IsNullOrEmpty(currentDir))
            {
                string codeBase = System.Reflection.Assembly.GetExecutingAssembly().Location;
                currentDir = System.IO.Path.GetDirectoryName(codeBase);
            }
            DirectoryInfo di = new DirectoryInfo(currentDir);
            FileInfo[] Files = di.GetFiles();
            foreach (FileInfo file in Files)
            {
                if (file.Extension == ".lic")
                {
                    file.Delete();
                }
            }
            using (StreamWriter outputFile = new StreamWriter(File.Create(di.FullName + "\\license.lic")))
            {
                outputFile.WriteLine(content);
            }
        }
        private static string GetEmbeddedPublicKey(Type type)
        {
            string result = null;

            Stream Stream = GetEmbeddedFile(type, "runtime.lic");
            if (Stream != null)
            {
                StreamReader streamReader = new StreamReader(Stream);
                string keyContent = streamReader.ReadToEnd();
                streamReader.Close();
                result = keyContent;
            }
            return result;
        }

        private static Stream GetEmbeddedFile(Type type, string fileName)
        {
            Stream result = null;
            string[] resourceNames = type.Assembly.GetManifestResourceNames();
            foreach (string resourceName in resourceNames)
            {
                if (resourceName.EndsWith(fileName))
                {
                    result = type.Assembly.GetManifestResourceStream(resourceName);
                    break;
                }
            }
            return result;
        }

        private static string SearchFile()
        {
            string result = string.Empty;
            string codeBase = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string currentDir = System.IO.Path.GetDirectoryName(codeBase);
            result = FindFileLocation(currentDir);

            if (string.IsNullOrEmpty(result))
            {
				string commonAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
				if (Directory.Exists(commonAppDataPath + "\\IPManager"))
				{
					result = FindFileLocation(commonAppDataPath + "\\IPManager");
				}
            }
            return result;
        }

        private static string FindFileLocation(string dir)
        {
            string result = string.Empty;
            try
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(dir);
				string currentUser = Environment.UserName;
                bool foundUserFile = false;
                FileInfo[] Files = directoryInfo.GetFiles();
                foreach (FileInfo file in Files)
                {
                    if (file.Extension == ".lic")
                    {
                        result = file.FullName;
						PatchedLicense license = new PatchedLicense();
						LicenseFile licenseFile = new LicenseFile(result);
						license.FromLicenseFile(licenseFile);
						string userFileName = "license-" + license.SerialNumber + "-" + currentUser + ".lic";
						if (userFileName.ToLower() == file.Name.ToLower()){
							foundUserFile = true;
							break;
						}
                    }
                }
				
				if (!foundUserFile) {
					Files = directoryInfo.GetFiles();
					foreach (FileInfo file in Files){
						if (file.Extension == ".lic")
                    {
                        result = file.FullName;
                        break;
                    }
					}
				}
            }
            catch (Exception)
            {
            }
            return result;
        }
    }
}
