/*
 * Holds process-wide code-completion state for the report editors. The static constructor builds
 * one registry and one default project content that references mscorlib and the three listed
 * assemblies. Editor forms read Registry and DefaultProjectContent when they set up completion.
 * Three further per-assembly content slots start as null and are read or written by name through
 * the two lookup methods; the static constructor does not fill them.
 */
using System.Windows.Forms;
using Synelix.Report;
using Synelix.CSharp.Dom;

namespace Synelix.Report.Design
{
    public static class ReportProjectContents
    {
        /// <summary>
        /// The static constructor and both name switches use these three names. A name added here
        /// also needs a case in each switch to get a slot.
        /// </summary>
        static string[] FReferencedAssemblies = new string[] { "Synelix.Enterprise", "Synelix.Database", "Synelix.Report" };

        /// <summary>
        /// Creates the registry and the default project content, which refers to the framework
        /// and to each of ReferencedAssemblies, before any editor form reads them.
        /// </summary>
        static ReportProjectContents()
        {
            FRegistry = new SynelixProjectContentRegistry();
            FCurrentProjectContent = new SynelixDefaultProjectContent();
            FCurrentProjectContent.AddReferencedContent(FRegistry.Mscorlib);
            foreach (string AssemblyName in FReferencedAssemblies)
            {
                FCurrentProjectContent.AddReferencedContent(FRegistry.GetProjectContentForReference(AssemblyName));
            }
        }

        /// <summary>
        /// Returns null for any name other than the three, and also for a slot that has not been
        /// set yet.
        /// </summary>
        public static ISynelixProjectContent GetProjectContentByAssemblyName(string AssemblyName)
        {
            switch (AssemblyName)
            {
                case "Synelix.Enterprise":
                    return ReportProjectContents.SynelixEnterprise;
                case "Synelix.Database":
                    return ReportProjectContents.SynelixDatabase;
                case "Synelix.Report":
                    return ReportProjectContents.SynelixReport;
            }
            return null;
        }

        /// <summary>
        /// An unknown name matches no case, so nothing is stored.
        /// </summary>
        public static void SetProjectContentByAssemblyName(string AssemblyName, ISynelixProjectContent AContent)
        {
            switch (AssemblyName)
            {
                case "Synelix.Enterprise":
                    ReportProjectContents.SynelixEnterprise = AContent;
                    break;
                case "Synelix.Database":
                    ReportProjectContents.SynelixDatabase = AContent;
                    break;
                case "Synelix.Report":
                    ReportProjectContents.SynelixReport = AContent;
                    break;
            }
        }
        static SynelixProjectContentRegistry FRegistry;
        static SynelixDefaultProjectContent FCurrentProjectContent;
        static ISynelixProjectContent FSynelixEnterprise = null;
        static ISynelixProjectContent FSynelixDatabase = null;
        static ISynelixProjectContent FSynelixReport = null;
        public static string[] ReferencedAssemblies { get => FReferencedAssemblies; }
        /// <summary>
        /// A new value is seen only by forms that read this property afterwards. Forms already set
        /// up keep the instance they copied into their completion parameters.
        /// </summary>
        public static SynelixDefaultProjectContent DefaultProjectContent { get => FCurrentProjectContent; set => FCurrentProjectContent = value; }
        public static SynelixProjectContentRegistry Registry { get => FRegistry; set => FRegistry = value; }
        public static ISynelixProjectContent SynelixEnterprise { get => FSynelixEnterprise; set => FSynelixEnterprise = value; }
        public static ISynelixProjectContent SynelixDatabase { get => FSynelixDatabase; set => FSynelixDatabase = value; }
        public static ISynelixProjectContent SynelixReport { get => FSynelixReport; set => FSynelixReport = value; }
    }
}
