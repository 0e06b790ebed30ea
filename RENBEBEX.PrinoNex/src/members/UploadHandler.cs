namespace RENBEBEX.PrinoNex.members
{
	using System;
	using System.Globalization;
	using System.IO;
	using System.Web;
	using System.Web.Configuration;
	using System.Web.Helpers;
	using RENBEBEX.BOL;
	using RENBEBEX.BOL.Domain.FileUploader;
	using RENBEBEX.BOL.Interfaces;
	using RENBEBEX.BOL.Interfaces.Managers.FileUploader;
	using RENBEBEX.BOL.Services;
	using RENBEBEX.PrinoNex.AppCode;

	public class UploadHandler : IHttpHandler
	{
		#region Public Methods

		/// <summary>
		/// Processes the upload request coming into the application
		/// </summary>
		/// <param name="context">The current http context in this web application</param>
		public void ProcessRequest(HttpContext context)
		{
			AntiForgery.Validate();
			ISettings settings = new Settings();

			string response = @"{";

			try
			{
				int schemaId = Convert.ToInt32(context.Request.Form["lAutoImportID"] == null ? int.Parse(context.Request.Params["lAutoImportID"], CultureInfo.InvariantCulture) : int.Parse(context.Request.Form["lAutoImportID"], CultureInfo.InvariantCulture));

				// verify and create the upload directory
				string webAppFolder = context.Server.MapPath("~/App_Data/uploads");
				if (!Directory.Exists(webAppFolder))
				{
					Directory.CreateDirectory(webAppFolder);
				}

				// check and open the file to be loaded
				string filename = context.Request.QueryString["qqFile"] ?? Path.GetFileName(context.Request.Files[0].FileName);
				
				// append the current time and date to the end of the filename, so we don't overwrite existing txt files
				FileInfo fi = new FileInfo(filename);
				string exceptExtension = fi.Name;
				string newName = fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length) + DateTime.Now.ToString("[yyyy-MM-dd-HH-mm-ss]", CultureInfo.InvariantCulture) + fi.Extension;

				string fullPath = Path.Combine(webAppFolder, newName);

				Stream fileStream = context.Request.Files.Count > 0 ? context.Request.Files[0].InputStream : context.Request.InputStream;
				byte[] b = new byte[Convert.ToInt32(fileStream.Length - 1) + 1];
				fileStream.Read(b, 0, b.Length);

				if (b.Length == 0)
				{
					string errEmptyFile = TranslationExpressionBuilder.TranslateAndFill("ImportProcessor_FileWasEmpty");
					errEmptyFile = errEmptyFile.Replace("\r", "\\r");
					errEmptyFile = errEmptyFile.Replace("\n", "\\n");
					response = response + string.Format(CultureInfo.InvariantCulture, "\"error\":\"" + errEmptyFile + "\"", Array.Empty<object>()) + @"}";
					context.Response.Write(response);
					return;
				}

				// At this point there must be a valid file in context.Request.Files[0]
				File.WriteAllBytes(fullPath, b);

				// Determine the code page for this web application
				// Code page determines the translation based on the character set to use
				// for this specific website
				long batchID = 0;
				string pageString = WebConfigurationManager.AppSettings["CodePage"];
				int pageAsInt = 1252;
				if (pageString != null)
				{
					int.TryParse(pageString, out pageAsInt);
				}

				// Get the file into the pipeline
				try
				{
					WebFile uploadedFile = new WebFile(Path.GetFileName(fullPath), b);
					var manager = ServiceLocator.Current.Create<IWebFileUploadManager>();
					manager.AddAsync(schemaId, uploadedFile).GetAwaiter().GetResult();

				}
				catch
				{
					// This will only run if we try to use Web File Upload
					// on a system that does not support it
					batchID = -1;
				}

				response = response + "\"success\":true,";
				response = response + string.Format("\"lBatchID\":{0}", batchID);
			}
			catch (FileFormatException)
			{
				string errFileTypeNotSupported = WebHelpers.GetResource("UploadFile_FileTypeNotSupported");
				response = response + "\"error\":\"" + errFileTypeNotSupported + "\"";
			}
			catch (Exception ex)
			{
				string errFailedToImport = ex.Message == "MACROFAILED"
					? TranslationExpressionBuilder.TranslateAndFill("ImportMacroFailed")
					: WebHelpers.GetResource("UploadFile_FailedToImportFile");

				response = response + "\"error\":\"" + errFailedToImport + "\"";
			}

			response = response + @"}";

			context.Response.Write(response);
		}

		/// <summary>
		/// Determines whether the <see cref="IHttpHandler"/> instance is reusable.
		/// </summary>
		public bool IsReusable
		{
			get
			{
				return false;
			}
		}

		#endregion
	}
}
