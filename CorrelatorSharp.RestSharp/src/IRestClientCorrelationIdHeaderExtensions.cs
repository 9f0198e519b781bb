/*
 * Attaches correlation headers to a RestSharp client as default headers, so they apply to its
 * requests; it reuses the current activity scope or starts one named after the base URL.
 */
using System;
using RestSharp;

namespace CorrelatorSharp.RestSharp {
    public static class IRestClientCorrelationIdHeaderExtensions {
        public static void AddCorrelationHeader(this IRestClient client) {
            var activity = ActivityScope.Current ?? ActivityScope.New(client.BaseUrl.ToString());

            client.AddDefaultHeader(Headers.CorrelationId, activity.Id);

            // Blank or whitespace-only parent ids and names are left out, so only the id header is
            // always added.
            if (!String.IsNullOrWhiteSpace(activity.ParentId)) {
                client.AddDefaultHeader(Headers.CorrelationParentId, activity.ParentId);
            }

            if (!String.IsNullOrWhiteSpace(activity.Name)) {
                client.AddDefaultHeader(Headers.CorrelationName, activity.Name);
            }
        }
    }
}
