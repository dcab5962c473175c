// Stand-in for GoogleApi (Google Maps web services client): request and response entities of
// the distance matrix, only the members SelvoFen calls.
using System.Collections.Generic;
using GoogleApi.Entities.Common;
using GoogleApi.Entities.Common.Enums;
using GoogleApi.Entities.Maps.Common;
using GoogleApi.Entities.Maps.Common.Enums;

namespace GoogleApi.Entities.Common
{
    public class Address
    {
        public string String { get; }

        public Address(string address)
        {
            String = address;
        }

        public override string ToString() => String;
    }
}

namespace GoogleApi.Entities.Common.Enums
{
    /// <summary>
    /// Only three languages here; GoogleApi's Language enum lists many more.
    /// </summary>
    public enum Language
    {
        English,
        French,
        Spanish
    }

    /// <summary>
    /// Only three statuses here; GoogleApi defines more, such as ZeroResults.
    /// </summary>
    public enum Status
    {
        Ok,
        InvalidRequest,
        UnknownError
    }
}

namespace GoogleApi.Entities.Maps.Common
{
    public class LocationEx
    {
        public Address Address { get; }

        public LocationEx(Address address)
        {
            Address = address;
        }

        public override string ToString() => Address?.ToString();
    }
}

namespace GoogleApi.Entities.Maps.Common.Enums
{
    public enum Units
    {
        Metric,
        Imperial
    }

    public enum TravelMode
    {
        Driving,
        Walking,
        Bicycling,
        Transit
    }
}

namespace GoogleApi.Entities.Maps.DistanceMatrix.Request
{
    public class DistanceMatrixRequest
    {
        public string Key { get; set; }
        public Language Language { get; set; }
        public Units Units { get; set; }
        public TravelMode TravelMode { get; set; }
        public IEnumerable<LocationEx> Origins { get; set; }
        public IEnumerable<LocationEx> Destinations { get; set; }
    }
}

namespace GoogleApi.Entities.Maps.DistanceMatrix.Response
{
    public class DistanceMatrixResponse
    {
        public Status Status { get; set; }
        public string ErrorMessage { get; set; }
        public IEnumerable<Row> Rows { get; set; } = new List<Row>();
    }

    public class Row
    {
        public IEnumerable<Element> Elements { get; set; }
    }

    public class Element
    {
        public Distance Distance { get; set; }
    }

    public class Distance
    {
        /// <summary>Metres.</summary>
        public int Value { get; set; }
    }
}
