using SelvoFen.Entities;

namespace SelvoFen.InternalEntities
{
    /// <summary>
    /// Groups the three security layers checked for a user: the user's own, the user's group's, and
    /// the public 'everyone' entry.
    /// </summary>
    public class GlobalSecurity
    {
        #region PROPERTIES
        /// <summary>
        /// Sécurité de l'utilisateur
        /// </summary>
        public Security UserSecurity { get; set; }
        /// <summary>
        /// Sécurité du groupe de l'utilisateur
        /// </summary>
        public Security_Group UserGroupSecurity { get; set; }
        /// <summary>
        /// Sécurité du groupe 'tout le monde' pour le module.
        /// </summary>
        public Security PublicSecurity { get; set; }
        #endregion

        #region OVERRIDES
        /// <summary>
        /// The parameter order differs from the property order: group security comes last.
        /// </summary>
        public GlobalSecurity(Security userSecurity, Security publicSecurity, Security_Group userGroupSecurity)
        {
            UserSecurity = userSecurity;
            PublicSecurity = publicSecurity;
            UserGroupSecurity = userGroupSecurity;
        }

        #endregion
    }
}
