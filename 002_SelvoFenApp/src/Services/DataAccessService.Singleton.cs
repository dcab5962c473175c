/*
 * Keeps one DataAccessService, created on first access; ExecutionAndPublication makes concurrent
 * first readers share a single construction.
 */
using System;
using SelvoFen.Entities;

namespace SelvoFen.App.Services
{
    public partial class DataAccessService
    {
        #region Singleton

        private static readonly Lazy<DataAccessService> Instance = new Lazy<DataAccessService>(
            () => new DataAccessService(), System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);
        #endregion
    }
}
