// STAND-IN for System.DirectoryServices with the WinNT:// provider, over the local account store
// in LocalAccountStore.cs: only the members that the program calls. An entry keeps its changed
// properties until CommitChanges; Rename, Children.Remove and a group's Invoke("Add") act at once.

using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace System.DirectoryServices
{
    public class DirectoryServicesCOMException : COMException
    {
        public DirectoryServicesCOMException(string message) : base(message) { }
    }

    public class DirectoryEntry : IDisposable
    {
        /// <summary>
        /// Null for the machine entry (WinNT://machine,computer) that holds the accounts.
        /// </summary>
        internal LocalAccount Account;

        /// <summary>
        /// The name the account has in the store; null until a new entry is committed.
        /// </summary>
        private string strStoredName;

        private readonly HashSet<string> ChangedProperties = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The path is ignored and the entry is always the machine entry that holds the accounts,
        /// whereas the real DirectoryEntry binds to whatever object the path names.
        /// </summary>
        public DirectoryEntry(string path)
        {
        }

        internal DirectoryEntry(LocalAccount objAccount, bool blnStored)
        {
            Account = objAccount;
            strStoredName = blnStored ? objAccount.Name : null;
        }

        public string Name
        {
            get { return Account == null ? Environment.MachineName : Account.Name; }
        }

        public string Path
        {
            get { return "WinNT://" + Environment.MachineName + (Account == null ? ",computer" : "/" + Account.Name); }
        }

        public string SchemaClassName
        {
            get { return Account == null ? "Computer" : Account.SchemaClassName; }
        }

        /// <summary>
        /// Lists every account in the store whichever entry it is asked on, whereas the real
        /// Children holds only the children of this entry.
        /// </summary>
        public DirectoryEntries Children
        {
            get { return new DirectoryEntries(); }
        }

        public PropertyCollection Properties
        {
            get { return new PropertyCollection(this); }
        }

        internal void SetProperty(string strProperty, object objValue)
        {
            Account.SetValue(strProperty, objValue);
            ChangedProperties.Add(strProperty);
        }

        public void Rename(string newName)
        {
            if (strStoredName != null)
            {
                LocalAccountStore objStore = LocalAccountStore.Load();
                LocalAccount objStored = objStore.Get(strStoredName, SchemaClassName);
                LocalAccount objOther = objStore.Find(newName, SchemaClassName);
                if (objOther != null && objOther != objStored)
                    throw new DirectoryServicesCOMException("The account already exists.");
                objStored.Name = newName;
                if (SchemaClassName == "User") objStore.RenameMember(strStoredName, newName);
                objStore.Save();
                strStoredName = newName;
            }
            Account.Name = newName;
        }

        public void CommitChanges()
        {
            LocalAccountStore objStore = LocalAccountStore.Load();
            if (strStoredName == null)
            {
                if (objStore.Find(Account.Name, SchemaClassName) != null)
                    throw new DirectoryServicesCOMException("The account already exists.");
                objStore.Accounts.Add(Account.Copy());
            }
            else
            {
                LocalAccount objStored = objStore.Get(strStoredName, SchemaClassName);
                foreach (string strProperty in ChangedProperties)
                {
                    if (strProperty == "Password") objStored.PasswordHash = Account.PasswordHash;
                    else objStored.SetValue(strProperty, Account.GetValue(strProperty));
                }
            }
            objStore.Save();
            strStoredName = Account.Name;
            ChangedProperties.Clear();
        }

        /// <summary>
        /// Does nothing in this stub, whereas the real Dispose releases the underlying ADSI object.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// "Put" sets a property, "SetPassword" the password; on a group "Add" makes the user
        /// named by the path's last part a member.
        /// </summary>
        public object Invoke(string methodName, params object[] args)
        {
            switch (methodName)
            {
                case "Put":
                    SetProperty(args[0].ToString(), args[1]);
                    break;
                case "SetPassword":
                    Account.SetPassword(args[0].ToString());
                    ChangedProperties.Add("Password");
                    break;
                case "Add":
                    LocalAccountStore objStore = LocalAccountStore.Load();
                    string strUser = objStore.Get(args[0].ToString().Split('/').Last(), "User").Name;
                    LocalAccount objGroup = objStore.Get(Name, "Group");
                    if (!objGroup.Members.Contains(strUser, StringComparer.OrdinalIgnoreCase)) objGroup.Members.Add(strUser);
                    objStore.Save();
                    break;
                // Any other method name throws NotSupportedException here, whereas the real Invoke
                // passes the name on to the ADSI object.
                default:
                    throw new NotSupportedException(methodName);
            }
            return null;
        }
    }

    public class DirectoryEntries : IEnumerable
    {
        public IEnumerator GetEnumerator()
        {
            return LocalAccountStore.Load().Accounts.Select(a => new DirectoryEntry(a, true)).GetEnumerator();
        }

        /// <summary>
        /// Throws when the store has no such account.
        /// </summary>
        public DirectoryEntry Find(string name, string schemaClassName)
        {
            return new DirectoryEntry(LocalAccountStore.Load().Get(name, schemaClassName), true);
        }

        /// <summary>
        /// The new account is stored by its CommitChanges.
        /// </summary>
        public DirectoryEntry Add(string name, string schemaClassName)
        {
            return new DirectoryEntry(new LocalAccount { Name = name, SchemaClassName = LocalAccountStore.ClassName(schemaClassName) }, false);
        }

        /// <summary>
        /// Deletes at once; a deleted user leaves its groups.
        /// </summary>
        public void Remove(DirectoryEntry entry)
        {
            LocalAccountStore objStore = LocalAccountStore.Load();
            objStore.Accounts.Remove(objStore.Get(entry.Name, entry.SchemaClassName));
            if (entry.SchemaClassName == "User") objStore.RenameMember(entry.Name, null);
            objStore.Save();
        }
    }

    public class PropertyCollection
    {
        private readonly DirectoryEntry objEntry;

        internal PropertyCollection(DirectoryEntry entry)
        {
            objEntry = entry;
        }

        public PropertyValueCollection this[string propertyName]
        {
            get { return new PropertyValueCollection(objEntry, propertyName); }
        }
    }

    /// <summary>
    /// The properties used here are single-valued, so Add sets the value.
    /// </summary>
    public class PropertyValueCollection
    {
        private readonly DirectoryEntry objEntry;
        private readonly string strProperty;

        internal PropertyValueCollection(DirectoryEntry entry, string propertyName)
        {
            objEntry = entry;
            strProperty = propertyName;
        }

        public object Value
        {
            get { return objEntry.Account.GetValue(strProperty); }
            set { objEntry.SetProperty(strProperty, value); }
        }

        public void Add(object value)
        {
            Value = value;
        }
    }
}
