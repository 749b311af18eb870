/*
 * Maps an application, which API rows point to through ApplicationId, to the am_Application table,
 * and defines the string values its State may take. A new instance starts with State set to
 * DEPLOYED, and the optional PolicyId links it to an AmPolicy.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.APIGateway.Admin.Infrastructure.Context.AM
{
    /// <summary>
    /// These values are static string fields rather than constants, so they are read at run time
    /// and cannot serve as switch case labels or attribute arguments.
    /// </summary>
    public static class ApplicationState
    {
        public static string DRAFT = "DRAFT";
        public static string DEPLOYED = "DEPLOYED";
        public static string REGISTERED = "REGISTERED";
    }
    [Table("am_Application")]
    public partial class AmApplication : BaseTableGw<AmApplication>
    {
        [Required]
        public string Name { get; set; }
        [Required]
        public string BasePath { get; set; }
        public string Description { get; set; }
        [ForeignKey("am_Policy")]
        public Guid? PolicyId { get; set; }
        public virtual AmPolicy Policy { get; set; }
        public string DocumentConfig { get; set; }
        public string MetadataContent { get; set; }
        public string Region { get; set; }
        public string Type { get; set; }
        public string TRANGTHAIDANGKY { get; set; }

        [Required]
        public string State { get; set; } = ApplicationState.DEPLOYED;
        public string ServiceAuthorization { get; set; }
        public string ServiceScheme { get; set; }
        public string ServiceHostAndPorts { get; set; }

        public string ApiAdvancedConfig { get; set; }

    }
}
