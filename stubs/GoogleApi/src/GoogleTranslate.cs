// Stand-in for GoogleApi (Google Translate client): only the members SelvoFen calls. It never
// touches the network: a request without text or target language is invalid, any other is
// answered with a "not available" status and no translation.
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GoogleApi.Entities.Common.Enums;
using GoogleApi.Entities.Translate.Translate.Request;
using GoogleApi.Entities.Translate.Translate.Response;

namespace GoogleApi
{
    public static class GoogleTranslate
    {
        public static readonly TranslateApi Translate = new TranslateApi();

        public class TranslateApi
        {
            /// <summary>
            /// The cancellation token is ignored, and no request is sent: the library sends it to
            /// Google Translate.
            /// </summary>
            public Task<TranslateResponse> QueryAsync(TranslateRequest request, CancellationToken cancellationToken = default)
            {
                var response = new TranslateResponse();
                if (request == null || request.Target == null || request.Qs == null || !request.Qs.Any())
                {
                    response.Status = Status.InvalidRequest;
                    response.ErrorMessage = "A text and a target language are required.";
                }
                else
                {
                    // Every valid request ends here with an error and Data left null, so no
                    // translated text is returned.
                    response.Status = Status.UnknownError;
                    response.ErrorMessage = "Google Translate is not available (offline stand-in).";
                }
                return Task.FromResult(response);
            }
        }
    }
}

namespace GoogleApi.Entities.Translate.Translate.Request
{
    public class TranslateRequest
    {
        public string Key { get; set; }

        public Language? Source { get; set; }

        public Language? Target { get; set; }

        public IEnumerable<string> Qs { get; set; }
    }
}

namespace GoogleApi.Entities.Translate.Translate.Response
{
    public class TranslateResponse
    {
        public Status Status { get; set; }

        public string ErrorMessage { get; set; }

        public Data Data { get; set; }
    }

    public class Data
    {
        public IEnumerable<Translation> Translations { get; set; }
    }

    public class Translation
    {
        public string TranslatedText { get; set; }
    }
}
