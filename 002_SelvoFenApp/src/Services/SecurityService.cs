/*
 * Answers whether a security key is granted, from a GlobalSecurity object stored by Initialize.
 * Three levels are checked in order: public, user group, then user. A grant at an earlier level
 * wins; the user level alone can produce a refusal after the others.
 */
using System;
using SelvoFen.Constants;
using SelvoFen.InternalEntities;

namespace SelvoFen.App.Services
{
    public class SecurityService : IDisposable
    {
        #region Singleton

        private static readonly Lazy<SecurityService> Instance = new Lazy<SecurityService>(
            () => new SecurityService(), System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);

        public static SecurityService Current { get { return Instance.Value; } }

        #endregion

        GlobalSecurity globalSecurity;

        public void Initialize(GlobalSecurity _globalSecurity)
        {
            globalSecurity = _globalSecurity;
        }

        /// <summary>
        /// A null key means "no restriction" and returns true. For example, with public false,
        /// group null and user true, the group check is skipped and the user level returns true. If
        /// every level is null, or Initialize never ran, the result is false.
        /// </summary>
        public bool GetSecurity(SecurityKeys? _securityKey)
        {
            if (_securityKey == null)
            {
                return true;
            }
            else
            {
                var securityKey = _securityKey.Value;

                if (this.globalSecurity != null)
                {
                    if (this.globalSecurity.PublicSecurity != null
                        && this.globalSecurity.PublicSecurity.GetProperty(securityKey))
                    {
                        return true;
                    }
                    else if (this.globalSecurity.UserGroupSecurity != null
                        && this.globalSecurity.UserGroupSecurity.GetProperty(securityKey))
                    {
                        return true;
                    }
                    else if (this.globalSecurity.UserSecurity != null)
                    {
                        return this.globalSecurity.UserSecurity.GetProperty(securityKey);
                    }

                }

                return false;
            }
        }

        #region IDisposable

        public void Dispose()
        {
        }

        #endregion
    }
}
