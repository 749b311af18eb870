/*
 * Maps a category tree to the am_Category table, where each row may point to a parent row of the
 * same table through the nullable ParentId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.APIGateway.Admin.Infrastructure.Context.AM
{
    [Table("am_Category")]
    public partial class AmCategory:BaseTableGw<AmCategory>
    {
        [Required]
        public  string Name { get; set; }
        public int Order { get; set; }
        [ForeignKey("am_Category")]
        public Guid? ParentId { get; set; }
        /// <summary>
        /// Level starts at 1, and this class never derives it from Parent.
        /// </summary>
        public int Level { get; set; } = 1;
        public string IdPath { get; set; }
        public string Path { get; set; }
        public virtual AmCategory Parent { get; set; }
        public string Description { get; set; }
    }
}
