// STAND-IN for the Windows local account database (the SAM that the WinNT ADSI provider and
// System.DirectoryServices.AccountManagement reach on a real machine), which Mono does not have.
// The machine's users and groups are kept in LocalAccounts.xml in the program's folder, so that
// what one run creates the next one finds; a new store holds the group Administrators with the
// user Administrator in it, as a fresh machine does. Nothing here logs anyone on.

using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace System.DirectoryServices
{
    /// <summary>
    /// One local user or group; Userflags holds the WinNT bits (2 disabled, 0x10 locked out, 64
    /// cannot change password, 65536 password never expires).
    /// </summary>
    internal class LocalAccount
    {
        public string Name;
        public string SchemaClassName;
        public string PasswordHash = string.Empty;
        public int Userflags;
        public Dictionary<string, string> Properties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public List<string> Members = new List<string>();

        public object GetValue(string strProperty)
        {
            if (strProperty.Equals("Name", StringComparison.OrdinalIgnoreCase)) return Name;
            if (strProperty.Equals("Userflags", StringComparison.OrdinalIgnoreCase)) return Userflags;
            string strValue;
            return Properties.TryGetValue(strProperty, out strValue) ? strValue : null;
        }

        public void SetValue(string strProperty, object objValue)
        {
            if (strProperty.Equals("Userflags", StringComparison.OrdinalIgnoreCase)) Userflags = Convert.ToInt32(objValue);
            else Properties[strProperty] = Convert.ToString(objValue);
        }

        public void SetPassword(string strPassword)
        {
            using (SHA256 sha = SHA256.Create())
                PasswordHash = Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(strPassword)));
        }

        public LocalAccount Copy()
        {
            LocalAccount objCopy = (LocalAccount)MemberwiseClone();
            objCopy.Properties = new Dictionary<string, string>(Properties, StringComparer.OrdinalIgnoreCase);
            objCopy.Members = new List<string>(Members);
            return objCopy;
        }
    }

    internal class LocalAccountStore
    {
        public List<LocalAccount> Accounts = new List<LocalAccount>();

        private static string FilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LocalAccounts.xml"); }
        }

        /// <summary>
        /// The class names "User" and "Group" compare without case, as the WinNT provider does.
        /// </summary>
        public static string ClassName(string strSchemaClassName)
        {
            return strSchemaClassName.Equals("Group", StringComparison.OrdinalIgnoreCase) ? "Group" : "User";
        }

        public static LocalAccountStore Load()
        {
            LocalAccountStore objStore = new LocalAccountStore();
            if (!File.Exists(FilePath))
            {
                LocalAccount objAdministrator = new LocalAccount { Name = "Administrator", SchemaClassName = "User", Userflags = 0x10200 };
                objAdministrator.Properties["FullName"] = string.Empty;
                objAdministrator.Properties["Description"] = "Built-in account for administering the computer";
                LocalAccount objAdministrators = new LocalAccount { Name = "Administrators", SchemaClassName = "Group" };
                objAdministrators.Properties["Description"] = "Administrators have complete and unrestricted access to the computer";
                objAdministrators.Members.Add(objAdministrator.Name);
                objStore.Accounts.Add(objAdministrator);
                objStore.Accounts.Add(objAdministrators);
                return objStore;
            }
            foreach (XElement xAccount in XDocument.Load(FilePath).Root.Elements())
            {
                LocalAccount objAccount = new LocalAccount { SchemaClassName = xAccount.Name.LocalName };
                foreach (XAttribute xAttribute in xAccount.Attributes())
                {
                    if (xAttribute.Name == "Name") objAccount.Name = xAttribute.Value;
                    else if (xAttribute.Name == "PasswordHash") objAccount.PasswordHash = xAttribute.Value;
                    else objAccount.SetValue(xAttribute.Name.LocalName, xAttribute.Value);
                }
                objAccount.Members.AddRange(xAccount.Elements("Member").Select(x => x.Value));
                objStore.Accounts.Add(objAccount);
            }
            return objStore;
        }

        public void Save()
        {
            XElement xRoot = new XElement("LocalAccounts");
            foreach (LocalAccount objAccount in Accounts)
            {
                XElement xAccount = new XElement(objAccount.SchemaClassName, new XAttribute("Name", objAccount.Name));
                if (objAccount.SchemaClassName == "User")
                {
                    xAccount.Add(new XAttribute("PasswordHash", objAccount.PasswordHash), new XAttribute("Userflags", objAccount.Userflags));
                }
                foreach (KeyValuePair<string, string> kvProperty in objAccount.Properties)
                    xAccount.Add(new XAttribute(kvProperty.Key, kvProperty.Value));
                foreach (string strMember in objAccount.Members)
                    xAccount.Add(new XElement("Member", strMember));
                xRoot.Add(xAccount);
            }
            new XDocument(xRoot).Save(FilePath);
        }

        /// <summary>
        /// Null when the store has no account of that name and class.
        /// </summary>
        public LocalAccount Find(string strName, string strSchemaClassName)
        {
            return Accounts.FirstOrDefault(a => a.SchemaClassName == ClassName(strSchemaClassName) && a.Name.Equals(strName, StringComparison.OrdinalIgnoreCase));
        }

        public LocalAccount Get(string strName, string strSchemaClassName)
        {
            LocalAccount objAccount = Find(strName, strSchemaClassName);
            if (objAccount == null)
                throw new DirectoryServicesCOMException("The " + ClassName(strSchemaClassName).ToLower() + " name could not be found.");
            return objAccount;
        }

        /// <summary>
        /// A user's name changes in the groups that hold it too; null as the new name takes it out.
        /// </summary>
        public void RenameMember(string strOldName, string strNewName)
        {
            foreach (LocalAccount objGroup in Accounts.Where(a => a.SchemaClassName == "Group"))
            {
                int intIndex = objGroup.Members.FindIndex(m => m.Equals(strOldName, StringComparison.OrdinalIgnoreCase));
                if (intIndex < 0) continue;
                if (strNewName == null) objGroup.Members.RemoveAt(intIndex);
                else objGroup.Members[intIndex] = strNewName;
            }
        }
    }
}
