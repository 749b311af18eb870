/*
 * Records in am_SubscriberMapApi which subscriber is linked to which API through which token, with
 * each row holding three required Guid keys.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.APIGateway.Admin.Infrastructure.Context.AM
{
    [Table("am_SubscriberMapApi")]
    public partial class AmSubscriberMapApi: BaseTableGw<AmSubscriberMapApi>
    {

        /// <summary>
        /// The navigation property named AmApplication is typed AmApi, so this key ties the row to
        /// an API, not to an application.
        /// </summary>
        [Required]
        [Column(Order = 1)]
        [ForeignKey("AmApplication")]
        public Guid ApiId { get; set; }

        [Required]
        [Column(Order = 2)]
        [ForeignKey("AmSubscriber")]
        public Guid SubscriberId { get; set; }
        [Required]
        [Column(Order = 3)]
        [ForeignKey("AmToken")]
        public Guid TokenId { get; set; }

        public virtual AmApi AmApplication { get; set; }
        public virtual AmSubscriber AmSubscriber { get; set; }
        public virtual AmToken AmToken { get; set; }
    }
}
