/*
 * Maps a subscriber to am_Subscriber, where Name and Email are required and AllowedHost is an
 * optional string. The map tables reach a subscriber through SubscriberId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.APIGateway.Admin.Infrastructure.Context.AM
{
    [Table("am_Subscriber")]
    public partial class AmSubscriber:BaseTableGw<AmSubscriber>
    {
        [Required]
        public string Name { get; set; }
        [Required]
        public string Email { get; set; }
        public string Description { get; set; }
        public string AllowedHost { get; set; }
    }
}
