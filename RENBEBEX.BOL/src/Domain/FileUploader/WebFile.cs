/*
 * Uploaded file record whose name and content are set by the constructor. Content is exposed as
 * IEnumerable of byte with a private setter, while the processing flag and times stay settable.
 */
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.FileUploader
{
    public class WebFile
    {
        public int Id { get; set; }

        public string FileName { get; set; }

        public IEnumerable<byte> FileContent { get; private set; }

        public bool HasBeenProcessed { get; set; }

        public DateTime AddedOn { get; set; }

        public int AutoImportId { get; set; }

        public WebFile(string fileName, byte[] fileContent)
        {
            FileName = fileName;
            FileContent = fileContent;
        }
    }
}
