/*
 * Maps am_SubscriberCollection with three lower-case string columns and no Required attributes, so
 * any of them may be null.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.APIGateway.Admin.Infrastructure.Context.AM
{
    [Table("am_SubscriberCollection")]
    public partial class AmSubscriberCollection : BaseTableGw<AmSubscriberCollection>
    {
        public string appname { get; set; }
        public string domains { get; set; }
        public string seq_codes { get; set; }
    }
}
