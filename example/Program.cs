using System;
using System.IO;
using MELSALIO.FXM.ConfigurationDataTypes;
using MELSALIO.FXM.UtilityLib;

namespace MELSALIO.FXM.PrmFileGenerator.Example
{
    /// <summary>
    /// Plays the library's caller: reads a project file, writes its .prm file and keeps the CCOTF
    /// counter in the project file, so that it goes on from run to run.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("Usage: dotnet run --project example -- <project.xml> <output.prm>");
                return 1;
            }

            var prmDataSource = FxmXmlSerializer.Deserialize<PrmDataSource>(File.ReadAllText(args[0]));
            var prmGenerator = new PrmGenerator(prmDataSource, new ProjectFileDataHelper(prmDataSource, args[0]));
            if (!prmGenerator.GenerateBinary(out var configurationBytes, out var errorInfo))
            {
                Console.WriteLine(errorInfo);
                return 1;
            }

            File.WriteAllBytes(args[1], configurationBytes);
            Console.WriteLine($"Wrote {configurationBytes.Length} bytes to {args[1]}, CCOTF counter {prmDataSource.ExtendParameters.CcotfCounter}");
            return 0;
        }
    }

    /// <summary>
    /// Stores the parameters it is handed in the data source and writes the data source back to
    /// the project file.
    /// </summary>
    internal class ProjectFileDataHelper : IPrmDataHelper
    {
        private readonly PrmDataSource _prmDataSource;
        private readonly string _projectPath;

        public ProjectFileDataHelper(PrmDataSource prmDataSource, string projectPath)
        {
            _prmDataSource = prmDataSource;
            _projectPath = projectPath;
        }

        public void SetPrmGeneratorParameter(PrmGeneratorExtendParameter prmGeneratorExtendParameter)
        {
            _prmDataSource.ExtendParameters = prmGeneratorExtendParameter;
            File.WriteAllText(_projectPath, FxmXmlSerializer.Serialize(_prmDataSource));
        }
    }
}
