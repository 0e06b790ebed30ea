// Stand-in for LumenWorks.Framework.IO.Csv (not served): the CSV reader members this repo calls
// (001 CSVFileHandler and WebFileImporter, 015 FileImportManager), parsing handed on to Sylvan.Data.Csv.
using System;
using System.Data;
using System.Globalization;
using System.IO;
using Sylvan.Data.Csv;

namespace LumenWorks.Framework.IO.Csv
{
    /// <summary>Whether values are trimmed of white space.</summary>
    public enum ValueTrimmingOptions
    {
        None = 0,
        /// <summary>
        /// Only None and All are defined here, while LumenWorks also has UnquotedOnly and
        /// QuotedOnly. In this stub any option other than None trims every field, quoted or not,
        /// and it does so when the field is read instead of while parsing.
        /// </summary>
        All = 3
    }

    /// <summary>What a record shorter than <see cref="CsvReader.FieldCount"/> gives for its missing fields.</summary>
    public enum MissingFieldAction
    {
        ParseError = 0,
        ReplaceByEmpty = 1,
        ReplaceByNull = 2
    }

    /// <summary>Raised for data the reader cannot parse, such as an unclosed quote or a missing field.</summary>
    [Serializable]
    public class MalformedCsvException : Exception
    {
        public MalformedCsvException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Forward-only CSV reader. FieldCount is the field count of the first record (the header when
    /// hasHeaders); fields past a record's end follow MissingFieldAction, fields past FieldCount are not read.
    /// Blank lines and lines starting with the comment character are skipped.
    /// </summary>
    public class CsvReader : IDataReader
    {
        private readonly CsvDataReader _reader;
        private readonly bool _hasHeaders;
        private readonly bool _trim;
        private bool _hasRecord;

        public CsvReader(TextReader reader, bool hasHeaders, char delimiter, char quote, char escape, char comment, ValueTrimmingOptions trimmingOptions)
        {
            var options = new CsvDataReaderOptions
            {
                HasHeaders = hasHeaders,
                Delimiter = delimiter,
                Quote = quote,
                Escape = escape,
                Comment = comment
            };
            try
            {
                _reader = CsvDataReader.Create(reader, options);
            }
            catch (CsvFormatException ex)
            {
                throw new MalformedCsvException(ex.Message);
            }
            _hasHeaders = hasHeaders;
            _trim = trimmingOptions != ValueTrimmingOptions.None;
        }

        public MissingFieldAction MissingFieldAction { get; set; }

        public int FieldCount
        {
            get { return _reader.FieldCount; }
        }

        /// <summary>Empty lines are skipped.</summary>
        public bool ReadNextRecord()
        {
            try
            {
                do
                {
                    _hasRecord = _reader.Read();
                }
                while (_hasRecord && _reader.RowFieldCount <= 1 && _reader.GetString(0).Length == 0);
            }
            catch (CsvFormatException ex)
            {
                throw new MalformedCsvException(ex.Message);
            }
            return _hasRecord;
        }

        public string this[int field]
        {
            get
            {
                if (!_hasRecord || field < 0 || field >= FieldCount)
                {
                    throw new ArgumentOutOfRangeException(nameof(field));
                }
                if (field < _reader.RowFieldCount)
                {
                    string value = _reader.GetString(field);
                    return _trim ? value.Trim() : value;
                }

                switch (MissingFieldAction)
                {
                    case MissingFieldAction.ReplaceByEmpty:
                        return string.Empty;
                    case MissingFieldAction.ReplaceByNull:
                        return null;
                    default:
                        throw new MalformedCsvException("Row " + _reader.RowNumber + " has no field " + field + ".");
                }
            }
        }

        public void Dispose()
        {
            _reader.Dispose();
        }

        #region IDataReader (SqlBulkCopy.WriteToServer reads the records through it)

        bool IDataReader.Read()
        {
            return ReadNextRecord();
        }

        object IDataRecord.GetValue(int i)
        {
            return (object)this[i] ?? DBNull.Value;
        }

        int IDataRecord.GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < count; i++)
            {
                values[i] = ((IDataRecord)this).GetValue(i);
            }
            return count;
        }

        bool IDataRecord.IsDBNull(int i)
        {
            return this[i] == null;
        }

        string IDataRecord.GetString(int i)
        {
            return this[i];
        }

        string IDataRecord.GetName(int i)
        {
            return _hasHeaders ? _reader.GetName(i) : "Column" + i.ToString(CultureInfo.InvariantCulture);
        }

        int IDataRecord.GetOrdinal(string name)
        {
            for (int i = 0; i < FieldCount; i++)
            {
                if (string.Equals(((IDataRecord)this).GetName(i), name, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            throw new IndexOutOfRangeException(name);
        }

        Type IDataRecord.GetFieldType(int i)
        {
            return typeof(string);
        }

        string IDataRecord.GetDataTypeName(int i)
        {
            return typeof(string).Name;
        }

        object IDataRecord.this[int i] => ((IDataRecord)this).GetValue(i);

        object IDataRecord.this[string name] => ((IDataRecord)this).GetValue(((IDataRecord)this).GetOrdinal(name));

        int IDataReader.Depth => 0;

        /// <summary>
        /// This is always false, even after Close or Dispose, whereas LumenWorks reports the reader
        /// as closed once it has been closed.
        /// </summary>
        bool IDataReader.IsClosed => false;

        int IDataReader.RecordsAffected => -1;

        /// <summary>
        /// This does nothing here, unlike LumenWorks, where Close releases the reader.
        /// </summary>
        void IDataReader.Close()
        {
        }

        bool IDataReader.NextResult()
        {
            return false;
        }

        /// <summary>
        /// This stub throws, whereas LumenWorks builds a schema table describing the columns.
        /// </summary>
        DataTable IDataReader.GetSchemaTable() => throw new NotSupportedException();
        bool IDataRecord.GetBoolean(int i) => throw new NotSupportedException();
        byte IDataRecord.GetByte(int i) => throw new NotSupportedException();
        long IDataRecord.GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length) => throw new NotSupportedException();
        char IDataRecord.GetChar(int i) => throw new NotSupportedException();
        long IDataRecord.GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length) => throw new NotSupportedException();
        IDataReader IDataRecord.GetData(int i) => throw new NotSupportedException();
        DateTime IDataRecord.GetDateTime(int i) => throw new NotSupportedException();
        decimal IDataRecord.GetDecimal(int i) => throw new NotSupportedException();
        double IDataRecord.GetDouble(int i) => throw new NotSupportedException();
        float IDataRecord.GetFloat(int i) => throw new NotSupportedException();
        Guid IDataRecord.GetGuid(int i) => throw new NotSupportedException();
        short IDataRecord.GetInt16(int i) => throw new NotSupportedException();
        int IDataRecord.GetInt32(int i) => throw new NotSupportedException();
        long IDataRecord.GetInt64(int i) => throw new NotSupportedException();

        #endregion
    }
}
