/*
 * Describes authorization toward a backend service: a Type that defaults to Basic, a Token, and an
 * optional Request with path, method, body, query string and headers.
 */
using System;
using System.Collections.Generic;

namespace GALREVAN.APIGateway.Admin.Infrastructure.Context.AM
{
    public class ApiServiceAuthorizationModel
    {
        public string Type { get; set; } = "Basic";
        public string Token { get; set; }
        public ApiServiceAuthorizationRequestModel Request { get; set; }
    }
    public class ApiServiceAuthorizationRequestModel
    {
        public string Path { get; set; }
        public string Method { get; set; } = "GET";
        /// <summary>
        /// None of these dictionaries has an initializer, so each stays null unless it is set.
        /// </summary>
        public Dictionary<string,string> Body { get; set; }
        public Dictionary<string, string> Querystring { get; set; }
        public Dictionary<string, string> Header { get; set; }
        public string TokenResponseProp { get; set; } = "data";

    }
}
