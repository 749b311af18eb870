/*
 * Describes per-API advanced routing options. The dictionaries carry key and value pairs for path,
 * query, claim and header transforms, and LoadBalancerOptions reuses the Ocelot file configuration
 * type. Unlike the table classes, this class has no Table attribute and no BaseTableGw base.
 */
using Ocelot.Configuration.File;
using System.Collections.Generic;

namespace GALREVAN.APIGateway.Admin.Infrastructure.Context.AM
{
    public class ApiAdvancedConfigModel
    {
        public string RequestIdKey { get; set; }
        public string ServiceAuthorization { get; set; }
        //Transform Api Routing
        public Dictionary<string, string> ChangeDownstreamPathTemplate { get; set; }
        public Dictionary<string, string> AddQueriesToRequest { get; set; }
        public Dictionary<string, string> RouteClaimsRequirement { get; set; }
        public Dictionary<string, string> AddClaimsToRequest { get; set; }
        public Dictionary<string, string> AddHeadersToRequest { get; set; }
        public Dictionary<string, string> DownstreamHeaderTransform { get; set; }
        public Dictionary<string, string> UpstreamHeaderTransform { get; set; }

        /// <summary>
        /// Both bools default to false and Timeout defaults to 0, so an instance built without
        /// these values accepts no unchecked certificates and matches routes case-insensitively.
        /// </summary>
        public bool DangerousAcceptAnyServerCertificateValidator { get; set; }
        public int Timeout { get; set; }
        public bool RouteIsCaseSensitive { get; set; }
        public FileLoadBalancerOptions LoadBalancerOptions { get; set; }
    }
}
