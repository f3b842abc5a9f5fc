using System;

namespace qualelia
{
    /// <summary>
    /// the rights a UserAccount can have
    /// </summary>
    [Flags]
    public enum PdaServerRightsFlag
    {
        /// <summary>
        /// only administrator is allowed to add new UserAccount
        /// </summary>
        UserAdministration = 1,
        StopAcquisition = 2,
        SetNewIoConfig = 4,
        ChangeLockedModules = 8,
        SetNewDataStoreConfig = 0x10,
        ChangeLockedDataStores = 0x20,

        /// <summary>
        /// Every bit below the sign bit except UserAdministration, so 0x7ffffffe.
        /// </summary>
        AllNonAdmin = 0x7fffffff & ~UserAdministration,
        /// <summary>
        /// All 31 positive bits, so rights added later are granted automatically.
        /// </summary>
        Admin = 0x7fffffff,
        MaximumServerRights = Admin,
    }
}
