/*
 * Turns a pipe-delimited log file into list view rows, keeping only entries newer than a stored
 * cursor. LoadFile splits the text into rows and fields, and ReadEventLog passes each row to
 * GenerateListViewItem, which checks the row against the cursor and advances the cursor when it
 * emits the row. The cursor stays on the instance, so a later ReadEventLog on the same growing
 * file returns only rows added since the previous call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace RENBEBEX.MPService.Manager
{
    public class LogFileParser
    {
        #region Properties

        /// <summary>
        /// Timestamp of the last row whose date parsed, kept across calls; the branch for rows
        /// without five fields compares it with the cursor.
        /// </summary>
        private DateTime _lastSuccessfulReadDateTime;
        /// <summary>
        /// With LastDisplayLogNumber this forms the cursor: a row is shown only if it is later than
        /// this time, or at the same time with a higher number.
        /// </summary>
        public DateTime LastDisplayLogTime { get; set; }
        public int LastDisplayLogNumber { get; set; }
        private readonly char _delimiter = '|';

        #endregion

        #region Constructor

        public LogFileParser(DateTime lastDisplayLogTime, int lastDisplayLogNumber)
        {
            LastDisplayLogTime = lastDisplayLogTime;
            LastDisplayLogNumber = lastDisplayLogNumber;
        }

        #endregion

        #region Methods

        public string[][] LoadFile(string fullFilePath)
        {
            // Turning every \n into \r and dropping empty entries gives one row per line for \r\n,
            // \n or \r endings, with no blank rows.
            var fileText = File.ReadAllText(fullFilePath).Replace('\n', '\r').Split(new[]{'\r'}, StringSplitOptions.RemoveEmptyEntries);
            int rowCount = fileText.Length;
            string[][] result = new string[rowCount][];
            for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
            {
                // Split keeps empty fields, so "a||c|d|e" still counts as five fields.
                result[rowIndex] = fileText[rowIndex].Split(_delimiter);
            }

            return result;
        }

        public IEnumerable<ListViewItem> ReadEventLog(string fullFilePath)
        {
            IList<ListViewItem> result = new List<ListViewItem>();
            var x = LoadFile(fullFilePath);
            foreach (string[] row in x)
            {
                var item = GenerateListViewItem(row);
                if (item != null)
                {
                    result.Add(item);
                }
            }

            return result;
        }

        private ListViewItem GenerateListViewItem(string[] row)
        {
            // Field 0 is the sequence number, field 1 the timestamp, field 2 the level and field 4
            // the message.
            if (row.Length == 5)
            {
                // An unparsable number leaves iterator at 0, so such a row at the cursor's exact
                // time is never shown, and the number cursor is not moved.
                var processIterator = int.TryParse(row[0], out int iterator);
                DateTime dateAndTime = DateTime.Parse(row[1], CultureInfo.InvariantCulture);
                _lastSuccessfulReadDateTime = dateAndTime;
                // With the cursor at 10:00:00 and 4, a row at 10:00:00 numbered 5 is shown and
                // moves the number to 5, while number 4 or 09:59:59 is skipped; the cursor
                // advances in the same pass, so a row earlier than one already accepted is skipped
                // too.
                if (dateAndTime > LastDisplayLogTime || 
                   (dateAndTime == LastDisplayLogTime && iterator > LastDisplayLogNumber))
                {
                    string messageType; 
                    // Any other level text, including an empty field, falls back to Information.
                    switch (row[2])
                    {
                        case "WARN":
                            messageType = "Warning";
                            break;
                        case "ERROR":
                            messageType = "Error";
                            break;
                        case "DEBUG":
                            messageType = "Debugging";
                            break;
                        case "TRACE":
                            messageType = "Trace";
                            break;
                        default:
                            messageType = "Information";
                            break;
                    }

                    // The second constructor argument is the image key, so the level picks the
                    // icon; the message becomes the first subitem.
                    ListViewItem item = new ListViewItem(dateAndTime.ToString(CultureInfo.CurrentCulture),messageType);
                    item.SubItems.Add(row[4]);

                    if (processIterator)
                    {
                        LastDisplayLogNumber = iterator;
                    }

                    LastDisplayLogTime = dateAndTime;

                    return item;
                }
            }
            else
            {
                //Read the file successfully up to a point return that and let it try and read the file again
                if (_lastSuccessfulReadDateTime > LastDisplayLogTime)
                {
                    //This error belongs to the last successful row - DateTime of logging and last log number are not updated
                    return new ListViewItem(LastDisplayLogTime.ToString(CultureInfo.CurrentCulture), "Error")
                    {
                        SubItems =
                        {
                            row[0]
                        }
                    };
                }
                //It was the first row that failed - no match for the display date time so no point returning anything.
                return null;
            }

            return null;
        }
        
        #endregion
    }
}
