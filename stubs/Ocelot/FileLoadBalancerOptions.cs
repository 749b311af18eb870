// Stand-in for Ocelot's FileLoadBalancerOptions (no Ocelot package is served here): the per-route
// form of the load balancer settings that AmGlobalConfig holds gateway-wide.
namespace Ocelot.Configuration.File
{
    public class FileLoadBalancerOptions
    {
        public string Type { get; set; }
        public string Key { get; set; }
        public int Expiry { get; set; }
    }
}
