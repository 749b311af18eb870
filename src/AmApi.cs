/*
 * Maps one gateway API route to the am_Api table, with the Id and timestamps inherited from
 * BaseTableGw. Each row belongs to one application through ApplicationId and may point to a policy
 * through the nullable PolicyId. The upstream Path and HTTPMethod sit beside the downstream
 * Service fields, and the remaining settings are kept as plain strings.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.APIGateway.Admin.Infrastructure.Context.AM
{
    [Table("am_Api")]
    public partial class AmApi : BaseTableGw<AmApi>
    {
        [Required]
        public string Name { get; set; }
        [Required]
        public string SEQCODE { get; set; }
        public string Description { get; set; }
        [Required]
        public string Path { get; set; }
        [Required]
        public string HTTPMethod { get; set; }
        /// <summary>
        /// Priority is a plain int, so it is 0 when a row never sets it.
        /// </summary>
        public int Priority { get; set; }

        [Required]
        [ForeignKey("am_Application")]
        public Guid ApplicationId { get; set; }
        public virtual AmApplication Application { get; set; }

        [ForeignKey("am_Policy")]
        public Guid? PolicyId { get; set; }
        public virtual AmPolicy Policy { get; set; }

        public string ApiDocumentConfig { get; set; }
        public string MetadataContent { get; set; }
        public string TRANGTHAIDANGKY { get; set; }


        public bool IsAggregate { get; set; }
        public string AggregateFromIds { get; set; }
        public string Aggregator { get; set; }

        public string ServicePath { get; set; }
        public string ServiceHTTPMethod { get; set; }

        public string ServiceScheme { get; set; }

        public string ServiceHostAndPorts { get; set; }

        public string ApiAdvancedConfig { get; set; }
        public string ServiceAuthorization { get; set; }
    }
}
