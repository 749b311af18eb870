/*
 * Maps gateway-wide defaults to am_GlobalConfig and defines BaseTableGw, the generic base that the
 * table classes derive from. BaseTableGw supplies the Guid Id and two timestamps. Its InitCreate
 * and InitUpdate methods reset those timestamps and return the instance as its derived type, so
 * calls can be chained, as in new AmToken().InitCreate().
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.APIGateway.Admin.Infrastructure
{
    [Table("am_GlobalConfig")]
    public partial class AmGlobalConfig: BaseTableGw<AmGlobalConfig>
    {
        public AmGlobalConfig()
        {
        }

        public string RequestIdKey { get; set; }
        public string ServiceDiscoveryProvider { get; set; }
        public string RatelimitClientIdHeader { get; set; }
        public string RatelimitQuotaExceededMessage { get; set; }
        public string RatelimitRateLimitCounterPrefix { get; set; }
        public bool RatelimitDisableRateLimitHeaders { get; set; }
        public int RatelimitHttpStatusCode { get; set; }
        public int QOSExceptionsAllowedBeforeBreaking { get; set; }
        public int QOSDurationOfBreak { get; set; }
        public int QOSTimeoutValue { get; set; }
        public string LoadBalancerType { get; set; }
        public string LoadBalancerKey { get; set; }
        public int LoadBalancerExpiry { get; set; }
        public bool HttpHandlerOptionsAllowAutoRedirect { get; set; }
        public bool HttpHandlerOptionsUseCookieContainer { get; set; }
        public bool HttpHandlerOptionsUseTracing { get; set; }
        public bool HttpHandlerOptionsUseProxy { get; set; }
        public int HttpHandlerOptionsMaxConnectionsPerServer { get; set; }
        public string BaseUrl { get; set; }
        public string DownstreamScheme { get; set; }
        public string DownstreamHttpVersion { get; set; }

    }


    /// <summary>
    /// The constraint T : BaseTableGw&lt;T&gt; lets InitCreate and InitUpdate cast this to T, and
    /// that cast only succeeds when T is the deriving class itself.
    /// </summary>
    public  class BaseTableGw<T> where T : BaseTableGw<T>
    {
        public Guid Id { get; set; }

        /// <summary>
        /// Each initializer reads DateTimeOffset.Now separately, so the two values may differ
        /// slightly until InitCreate aligns them.
        /// </summary>
        public DateTimeOffset LastModifiedOnDate { get; set; } = DateTimeOffset.Now;
        public DateTimeOffset CreatedOnDate { get; set; } = DateTimeOffset.Now;

        public T InitCreate()
        {
            this.CreatedOnDate = DateTimeOffset.Now;
            // Copying CreatedOnDate instead of reading the clock again makes both timestamps
            // exactly equal on creation.
            this.LastModifiedOnDate = this.CreatedOnDate;
            return (T)this;
        }

        public T InitUpdate()
        {
            // Only LastModifiedOnDate moves here, so CreatedOnDate keeps its creation value.
            this.LastModifiedOnDate = DateTimeOffset.Now;
            return (T)this;
        }
    }
}
