/*
 * Asks the Google Maps Distance Matrix service for the driving distance between two free-text
 * addresses and returns it in kilometres with a message. A successful reply gives the distance and
 * an empty message. A non-OK status or any thrown exception gives -1 and the reason.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GoogleApi;
using GoogleApi.Entities.Common.Enums;
using GoogleApi.Entities.Maps.Common;
using GoogleApi.Entities.Maps.Common.Enums;
using GoogleApi.Entities.Maps.DistanceMatrix.Request;

namespace SelvoFen.Helpers
{
    public static class DistanceMatrix
    {
        private const string KEY = "YOUR_GOOGLE_API_KEY";

        public async static Task<Tuple<double, string>> GetDistanceAsync(string from, string to)
        {
            try
            {
                var request = new DistanceMatrixRequest();
                request.Key = KEY;
                request.Language = Language.French;
                request.Units = Units.Metric;
                request.TravelMode = TravelMode.Driving;
                request.Origins = new List<LocationEx>() { new LocationEx(new GoogleApi.Entities.Common.Address(from)) };
                request.Destinations = new List<LocationEx>() { new LocationEx(new GoogleApi.Entities.Common.Address(to)) };

                var response = await GoogleMaps.DistanceMatrix.QueryAsync(request);
                if (response.Status == Status.Ok)
                {
                    // The distance value is in metres, so dividing by 1000.0 gives kilometres,
                    // e.g. 12500 becomes 12.5; a missing row, element or distance gives 0 rather
                    // than -1.
                    return Tuple.Create<double, string>((response.Rows?.FirstOrDefault()?.Elements?.FirstOrDefault()?.Distance?.Value ?? 0)/1000.0, string.Empty);
                }
                else
                {
                    return Tuple.Create<double, string>(-1, "Erreur : " + response.ErrorMessage);
                }
            }
            catch(Exception e)
            {
                // Network or request failures are turned into the -1 result instead of propagating
                // to the caller.
                return Tuple.Create<double, string>(-1, e.Message);
            }
        }
    }
}
