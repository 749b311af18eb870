/*
 * Links applications to categories in am_CategoryMapApplication, and each ForeignKey attribute
 * names the navigation property that carries its key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.APIGateway.Admin.Infrastructure.Context.AM
{
    [Table("am_CategoryMapApplication")]
    public partial class AmCategoryMapApplication: BaseTableGw<AmCategoryMapApplication>
    {
        /// <summary>
        /// Both keys are non-nullable Guids, so every link row pairs one application with one
        /// category.
        /// </summary>
        [Required]
        [Column(Order = 1)]
        [ForeignKey("AmApplication")]
        public Guid ApplicationId { get; set; }

        [Required]
        [Column(Order = 2)]
        [ForeignKey("AmCategory")]
        public Guid CategoryId { get; set; }

        public virtual AmApplication AmApplication { get; set; }
        public virtual AmCategory AmCategory { get; set; }
    }
}
