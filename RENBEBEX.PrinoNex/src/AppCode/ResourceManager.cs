/*
 * Builds a JSON object of string resources for one culture. GetResourceFile picks the culture's
 * .resx path, falling back step by step, and ResourceFileToJson reads that file and then fills in
 * missing keys from the base String.resx. The constructor with bAutoBuild true runs both and keeps
 * the output in resAsJson, while the paths used and the merged dictionary stay in the public
 * properties. Both methods call MapPath on HttpContext.Current, so they need a live request.
 */
namespace RENBEBEX.PrinoNex.AppCode
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Resources;
    using System.Web;
    using System.Web.Script.Serialization;

    public class ResourceManager
    {
        public String sBaseResourceFilePath { get; set; }

        public string sCultureResourceFilePath { get; set; }

        public Dictionary<string, string> res { get; set; }

        public string resAsJson { get; set; }

        public ResourceManager()
        {
        }

        public ResourceManager(bool bAutoBuild, string sCultureCode)
        {
            if (bAutoBuild)
            {
                this.resAsJson = this.ResourceFileToJson(this.GetResourceFile(sCultureCode));
            }
        }

        /// <summary>
        /// Creates a JavaScript array from the resource file.
        /// </summary>
        /// <param name="sResourceFile">Resource file to create JSON file from</param>
        /// <returns>JavaScript array of keys and values from resource file</returns>
        public string ResourceFileToJson(string sResourceFile)
        {
            ResXResourceReader res_reader = new ResXResourceReader(sResourceFile);
            JavaScriptSerializer json_serilizer = new JavaScriptSerializer();

            #region Load Default File First
            string sBaseResourceFile = HttpContext.Current.Server.MapPath(@"~\App_GlobalResources\String.resx");
            this.sBaseResourceFilePath = sBaseResourceFile;
            this.res = new Dictionary<string, string>();

            // Create JSON from selected resource file
            foreach (DictionaryEntry entry in res_reader)
            {
                // Dictionary.Add throws on a repeated key, so each key in the selected file must
                // be unique.
                this.res.Add(entry.Key.ToString(), entry.Value.ToString());
            }

            res_reader.Close();

            // Add items from Default file not in selected resource file
            ResXResourceReader ResXBaseReader = new ResXResourceReader(sBaseResourceFile);
            foreach (DictionaryEntry entry in ResXBaseReader)
            {
                // Keys already read from the culture file win, and the base file only supplies the
                // missing ones. When the selected file is String.resx itself, every key is already
                // present and nothing is added.
                if (!res.ContainsKey(entry.Key.ToString()))
                {
                    res.Add(entry.Key.ToString(), entry.Value.ToString());
                }
            }

            ResXBaseReader.Close();

            #endregion Load Default File First

            return json_serilizer.Serialize(this.res);
        }

        public string GetResourceFile(string culture)
        {
            string sBaseFilePath = @"~\App_GlobalResources\String.";
            string sFilePath;

            //BL-6778 - en-GB will be set if no session exists, return default string file which is en-GB.
            if (string.Equals(culture, "en-GB", System.StringComparison.InvariantCultureIgnoreCase))
            {
                sFilePath = HttpContext.Current.Server.MapPath(sBaseFilePath + "resx");
                sCultureResourceFilePath = sFilePath;
                return sFilePath;
            }

            sFilePath = HttpContext.Current.Server.MapPath(sBaseFilePath + culture + ".resx");

            if (!File.Exists(sFilePath))
            {
                // For example, "de-AT" with no String.de-AT.resx tries String.de.resx next. A
                // null, empty or one-character culture gives an empty short code and the path
                // "String..resx", which then falls through to the base file.
                var sShortCultureCode = string.IsNullOrEmpty(culture) || culture.Length < 2 ? string.Empty : culture.Substring(0, 2);
                sFilePath = HttpContext.Current.Server.MapPath(sBaseFilePath + sShortCultureCode + ".resx");
            }

            if (!File.Exists(sFilePath))
            {
                // This is the last fallback, so the method always returns a path even when no
                // culture file exists.
                sFilePath = HttpContext.Current.Server.MapPath(sBaseFilePath + "resx");
            }

            sCultureResourceFilePath = sFilePath;
            return sFilePath;
        }
    }
}
