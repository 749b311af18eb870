/*
 * Records in am_SubscriberMapApplication which subscriber is linked to a whole application through
 * which token, and is keyed by ApplicationId where the API-level map uses ApiId.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace GALREVAN.APIGateway.Admin.Infrastructure.Context.AM
{
    [Table("am_SubscriberMapApplication")]
    public partial class AmSubscriberMapApplication : BaseTableGw<AmSubscriberMapApplication>
    {
        [Required]
        [Column(Order = 1)]
        [ForeignKey("AmApplication")]
        public Guid ApplicationId { get; set; }

        [Required]
        [Column(Order = 2)]
        [ForeignKey("AmSubscriber")]
        public Guid SubscriberId { get; set; }
        /// <summary>
        /// Each row holds exactly one TokenId, so linking a subscriber to the same application with
        /// two tokens takes two rows.
        /// </summary>
        [Required]
        [Column(Order = 3)]
        [ForeignKey("AmToken")]
        public Guid TokenId { get; set; }

        public virtual AmApplication AmApplication { get; set; }
        public virtual AmSubscriber AmSubscriber { get; set; }
        public virtual AmToken AmToken { get; set; }
    }
}
