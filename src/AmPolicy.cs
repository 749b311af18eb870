/*
 * Holds a reusable gateway policy in am_Policy, which AmApi and AmApplication rows reference
 * through PolicyId. The settings fall into authentication, rate limit, quality of service, IP
 * security and caching groups. Each group is switched by its own Enabled flag, and the group's
 * other fields are stored whatever that flag says.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.APIGateway.Admin.Infrastructure.Context.AM
{
    [Table("am_Policy")]
    public partial class AmPolicy : BaseTableGw<AmPolicy>
    {
        [Required]
        public string Name { get;set;}
        public string Description { get; set; }
        // Authen - Author
        public bool AuthEnabled { get; set; }
        public string AuthScheme { get; set; }
        public string AuthAllowedScopes { get; set; }
        public string AuthClaimsRequirement { get; set; }
        // Quota - Rate limit
        public bool RatelimitEnabled { get; set; }
        public string RatelimitClientWhitelist { get; set; } //ClientWhitelist
        public string RatelimitPeriod { get; set; }//Period
        /// <summary>
        /// The period timespan is a double and the limit is a long, so both are 0 when a policy
        /// leaves them unset.
        /// </summary>
        public double RatelimitPeriodTimespan { get; set; } // PeriodTimespan
        public long RatelimitLimit { get; set; } // Limit
        // QOS
        public bool QOSEnabled { get; set; }
        public int QOSExceptionsAllowedBeforeBreaking { get; set; }
        public int QOSDurationOfBreak { get; set; }
        public int QOSTimeoutValue { get; set; }
        // Security
        public bool SecurityEnabled { get; set; }
        public string SecurityIPAllowedList { get; set; }
        public string SecurityIPBlockedList { get; set; }
        // Caching
        public bool CacheEnabled { get; set; }
        public int CacheTtlSeconds { get; set; }
        public string CacheRegion { get; set; }

    }
}
