namespace DrateFen.Utils
{
    /// <summary>Outcome of a BLL call; callers compare the names as text.</summary>
    public enum Result { Login, Access, Success, Sucess, Commit, Saved, Duplication, Error }

    public enum Status { InActive = 0, Active = 1, add = 1, Deleted = 2 }

    public enum MasterType { USState, State, StoreType }

    /// <summary>rx_user.UserType: 0 ADMIN, 1 TECH, 2 RPH.</summary>
    public enum NewUserType { ADMIN = 0, TECH = 1, RPH = 2 }

    public enum FormPermissionType { FullAccess, ReadOnly }
}
