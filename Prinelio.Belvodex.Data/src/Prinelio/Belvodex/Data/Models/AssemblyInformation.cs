/*
 * Holds an assembly's name, full name and version as plain settable strings.
 */
namespace Prinelio.Belvodex.Data.Models
{
    public class AssemblyInformation
    {
        #region Properties

        public string Name { get; set; }

        public string FullName { get; set; }

        public string Version { get; set; }

        #endregion
    }
}
