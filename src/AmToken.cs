/*
 * Stores an issued token with its secret key, issue and expiry dates, and host and IP allow and
 * block lists in am_Token. New instances start enabled.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.APIGateway.Admin.Infrastructure.Context.AM
{
    [Table("am_Token")]
    public partial class AmToken:BaseTableGw<AmToken>
    {
        [Required]
        public string Name { get; set; }
        public string Description { get; set; }
        [Required]
        public string Token { get; set; }
        [Required]
        public string SecretKey { get; set; }
        [Required]
        public DateTimeOffset IssuedDate { get; set; }
        [Required]
        public DateTimeOffset ExpriedDate { get; set; }
        /// <summary>
        /// Duration defaults to 432000 for new instances, and this class does not derive
        /// ExpriedDate from IssuedDate and Duration.
        /// </summary>
        [Required]
        public int Duration { get; set; } = 432000;
        [Required]
        public bool Enabled { get; set; } = true;
        public string AllowedHost { get; set; }
        public string AllowedIp { get; set; }
        public string BlockedHost { get; set; }
        public string BlockedIp { get; set; }

    }
}
