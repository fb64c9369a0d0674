// STAND-IN for System.DirectoryServices.AccountManagement with ContextType.Machine, over the local
// account store in LocalAccountStore.cs: only the members that the program calls. An account is
// locked out only where the store says so (the 0x10 bit); UnlockAccount clears it at once.

using System.Collections.Generic;
using System.Linq;

namespace System.DirectoryServices.AccountManagement
{
    public enum ContextType
    {
        Machine
    }

    public enum IdentityType
    {
        SamAccountName
    }

    public class PrincipalContext : IDisposable
    {
        /// <summary>
        /// Both constructors ignore their arguments and open nothing. In the library a Machine
        /// context binds to the local computer's account store; here every lookup goes to
        /// LocalAccountStore instead.
        /// </summary>
        public PrincipalContext(ContextType contextType)
        {
        }

        public PrincipalContext(ContextType contextType, string name)
        {
        }

        public void Dispose()
        {
        }
    }

    public abstract class Principal : IDisposable
    {
        public string SamAccountName { get; set; }

        public override string ToString()
        {
            return SamAccountName;
        }

        public void Dispose()
        {
        }
    }

    public class UserPrincipal : Principal
    {
        private int intUserflags;

        public UserPrincipal(PrincipalContext context)
        {
        }

        internal UserPrincipal(LocalAccount objAccount)
        {
            SamAccountName = objAccount.Name;
            intUserflags = objAccount.Userflags;
        }

        public bool? Enabled
        {
            get { return (intUserflags & 0x0002) == 0; }
        }

        public bool UserCannotChangePassword
        {
            get { return (intUserflags & 0x0040) != 0; }
        }

        public bool PasswordNeverExpires
        {
            get { return (intUserflags & 0x10000) != 0; }
        }

        public bool IsAccountLockedOut()
        {
            return (intUserflags & 0x0010) != 0;
        }

        public void UnlockAccount()
        {
            LocalAccountStore objStore = LocalAccountStore.Load();
            objStore.Get(SamAccountName, "User").Userflags &= ~0x0010;
            objStore.Save();
            intUserflags &= ~0x0010;
        }

        public IEnumerable<Principal> GetGroups()
        {
            return LocalAccountStore.Load().Accounts
                .Where(a => a.SchemaClassName == "Group" && a.Members.Contains(SamAccountName, StringComparer.OrdinalIgnoreCase))
                .Select(a => new GroupPrincipal(a)).ToList();
        }
    }

    public class GroupPrincipal : Principal
    {
        public PrincipalCollection Members { get; private set; }

        internal GroupPrincipal(LocalAccount objAccount)
        {
            SamAccountName = objAccount.Name;
            Members = new PrincipalCollection(objAccount.Members);
        }

        /// <summary>
        /// Null when the machine has no group of that name.
        /// </summary>
        public static GroupPrincipal FindByIdentity(PrincipalContext context, string identityValue)
        {
            LocalAccount objAccount = LocalAccountStore.Load().Find(identityValue, "Group");
            return objAccount == null ? null : new GroupPrincipal(objAccount);
        }

        public void Save()
        {
            LocalAccountStore objStore = LocalAccountStore.Load();
            objStore.Get(SamAccountName, "Group").Members = Members.MemberNames;
            objStore.Save();
        }
    }

    /// <summary>
    /// A group's members by name; changes are stored by the group's Save.
    /// </summary>
    public class PrincipalCollection
    {
        internal List<string> MemberNames;

        internal PrincipalCollection(IEnumerable<string> members)
        {
            MemberNames = new List<string>(members);
        }

        /// <summary>
        /// Throws when the machine has no user of that name.
        /// </summary>
        public void Add(PrincipalContext context, IdentityType identityType, string identityValue)
        {
            // The context and identity type are not used, and the name is looked up only among
            // local users.
            string strName = LocalAccountStore.Load().Get(identityValue, "User").Name;
            if (!MemberNames.Contains(strName, StringComparer.OrdinalIgnoreCase)) MemberNames.Add(strName);
        }

        public bool Remove(PrincipalContext context, IdentityType identityType, string identityValue)
        {
            return MemberNames.RemoveAll(m => m.Equals(identityValue, StringComparison.OrdinalIgnoreCase)) > 0;
        }
    }

    public class PrincipalSearcher : IDisposable
    {
        private readonly Principal objQueryFilter;

        public PrincipalSearcher(Principal queryFilter)
        {
            objQueryFilter = queryFilter;
        }

        /// <summary>
        /// The user whose SamAccountName the query filter holds, or null.
        /// </summary>
        public Principal FindOne()
        {
            // Only the filter's SamAccountName is matched, whereas the library filters on every
            // property set on the query filter. Here a filter with no name finds nothing.
            LocalAccount objAccount = LocalAccountStore.Load().Find(objQueryFilter.SamAccountName, "User");
            return objAccount == null ? null : new UserPrincipal(objAccount);
        }

        public void Dispose()
        {
        }
    }
}
