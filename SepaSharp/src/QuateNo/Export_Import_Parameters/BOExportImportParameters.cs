using System.Data;
using System.IO;

using LanvoRo;
using TalmeRex;

namespace QuateNo.Export_Import_Parameters
{
    /// <summary>
    /// Export takes precedence when both Export and Import are set. If neither is set, an error is
    /// thrown. The result carries only the XML response.
    /// </summary>
    internal class BOExportImportParameters : IAisBusinessObject
    {
        public AisBOResult Execute(LanvoRo_Cmd cmd, AisCustomData customData)
        {
            AEIRequest request = cmd.GetXmlParamAsObj<AEIRequest>();

            AEIResponse response = null;

            if (request.Export != null)
            {
                //Expotr params on request
                ExportParameters exportParameters = new ExportParameters();
                response = exportParameters.Export(request.Export, customData);
            }
            else if (request.Import != null)
            {
                //Import params on request
                ImportParameters importParameters = new ImportParameters();
                response = importParameters.Import(request.Import, customData);
            }
            else
            {
                throw new PridalinException(LanvoRoErrorTypesEnum.Execution, "ERR_OPERATION_NOT_ALLOWED", "Export and Import cannont be empty in the same time");
            }

            AisBOResult result = new AisBOResult()
            {
                DataSet = null,
                XmlObject = response
            };
            return result;

        }



        public void VerifyInputAndConfiguration(LanvoRo_Cmd cmd)
        {
        }
    }

    internal class ExportImportPaths
    {
        public enum PathType
        {
            Export = 0,
            Import = 1,
            SepaXml = 2,
        }

        /// <summary>
        /// Creates missing folders and returns SAVE url/ParametersExportImport/enum name, for
        /// example .../ParametersExportImport/Import. The folder name comes from the enum member
        /// name, so renaming a member changes the folder. A relative url is taken from the folder
        /// of the program.
        /// </summary>
        public static string GetBasePath(PathType pathType)
        {
            PathConfiguration pathConfiguration = PridalinConfigurationSection_Paths.GetConfigByName("SAVE");
            string basePath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, pathConfiguration.url, "ParametersExportImport");

            if (!Directory.Exists(basePath))
            {
                Directory.CreateDirectory(basePath);
            }

            basePath = Path.Combine(basePath, pathType.ToString());

            if (!Directory.Exists(basePath))
            {
                Directory.CreateDirectory(basePath);
            }

            return basePath;
        }
    }
}
