/*
 * Adds the same correlation headers to a single RestSharp request instead of a client; with no
 * current scope, it starts an activity named after the request's resource.
 */
using System;
using RestSharp;
using RestSharp.Extensions;

namespace CorrelatorSharp.RestSharp {
    public static class IRestRequestCorrelationIdHeaderExtensions {
        public static void AddCorrelationHeader(this IRestRequest request) {
            var activity = ActivityScope.Current ?? ActivityScope.New(request.Resource);

            request.AddHeader(Headers.CorrelationId, activity.Id);

            // The parent id and name headers are skipped when blank or whitespace-only, so only
            // the id is always sent.
            if (!String.IsNullOrWhiteSpace(activity.ParentId)) {
                request.AddHeader(Headers.CorrelationParentId, activity.ParentId);
            }

            if (!String.IsNullOrWhiteSpace(activity.Name)) {
                request.AddHeader(Headers.CorrelationName, activity.Name);
            }
        }
    }
}
