// Stand-in for GoogleApi (Google Maps web services client): only the members SelvoFen calls.
// It never touches the network: the distance matrix cannot be computed here, so every valid
// request is answered with a "not available" status and no rows.
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GoogleApi.Entities.Common.Enums;
using GoogleApi.Entities.Maps.DistanceMatrix.Request;
using GoogleApi.Entities.Maps.DistanceMatrix.Response;

namespace GoogleApi
{
    public static class GoogleMaps
    {
        public static readonly DistanceMatrixApi DistanceMatrix = new DistanceMatrixApi();

        public class DistanceMatrixApi
        {
            public Task<DistanceMatrixResponse> QueryAsync(DistanceMatrixRequest request, CancellationToken cancellationToken = default)
            {
                var response = new DistanceMatrixResponse();
                if (request == null || request.Origins == null || !request.Origins.Any() || request.Destinations == null || !request.Destinations.Any())
                {
                    response.Status = Status.InvalidRequest;
                    response.ErrorMessage = "Origins and destinations are required.";
                }
                else
                {
                    response.Status = Status.UnknownError;
                    response.ErrorMessage = "Google Distance Matrix is not available (offline stand-in).";
                }
                return Task.FromResult(response);
            }
        }
    }
}
