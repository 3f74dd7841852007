/*
 * Loads the shared Config.json into a RetailCamModuleConfigVM. When IsLocalDebug() is true it
 * reads C:\RetailCamModulesConfig\Config.json, and otherwise it reads Config.json under
 * RetailCamModulesConfigDirPath(). Both members read and parse the file again on every call, with
 * no caching. Both swallow every exception and return null instead.
 */
using FensaTix.Database.Helper;
using FensaTix.Database.ViewModel;
using System;

namespace FensaTix.Database
{
    public class Config
    {
        /// <summary>
        /// Returns only the DataManagerJwt section. Null comes back when reading fails, and also
        /// when that section is itself null in an otherwise readable file.
        /// </summary>
        public static JwtTokenObject GetJwtToken()
        {
            JwtTokenObject Result = null;

            try
            {
                var Config = new RetailCamModuleConfigVM();
                var _ConvertToObjects = new DatabaseUtility.ConvertFileContentToObjects<RetailCamModuleConfigVM>();

                // Unlike the path choice in DBConnection, this one has no KubernetesEnv() branch,
                // so only the local-debug flag picks the file.
                Config = DatabaseUtility.IsLocalDebug() ? _ConvertToObjects.MapContentToObject(@"C:\RetailCamModulesConfig\Config.json") :
                                                          _ConvertToObjects.MapContentToObject($"{DatabaseUtility.RetailCamModulesConfigDirPath()}Config.json");

                if (Config != null)
                {
                    Result = new JwtTokenObject();
                    Result = Config.DataManagerJwt;
                }
            }
            catch (Exception ex)
            {

            }



            return Result;
        }

        /// <summary>
        /// Being a property, every get reads and parses the file again, so accessing it repeatedly
        /// in a loop repeats the disk read each time.
        /// </summary>
        public static RetailCamModuleConfigVM GetConfigurationObject
        {
            get
            {
                RetailCamModuleConfigVM Result = null;

                try
                {

                    var Config = new RetailCamModuleConfigVM();
                    var _ConvertToObjects = new DatabaseUtility.ConvertFileContentToObjects<RetailCamModuleConfigVM>();

                    Config = DatabaseUtility.IsLocalDebug() ? _ConvertToObjects.MapContentToObject(@"C:\RetailCamModulesConfig\Config.json") :
                                                              _ConvertToObjects.MapContentToObject($"{DatabaseUtility.RetailCamModulesConfigDirPath()}Config.json");

                    if (Config != null)
                    {
                        Result = Config;
                    }
                }
                catch (Exception ex)
                {

                }


                return Result;
            }
        }

    }
}
