/*
 * Builds map pin payloads for a selection in a given database, in two shapes. Sample-point pins
 * come from per-variable summary rows grouped by sample point id. Data-point pins come from
 * individual readings grouped by a text label built from their latitude and longitude. The public
 * methods return pins whose fields are parallel string columns in a DataPointResponse. The
 * explicit IMapPinManager methods run the same queries but return typed per-row summaries. Data
 * and sample-point repositories are obtained per call from the database id, while the map area
 * repository is held for the manager's lifetime.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Mapping;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.PrinoNex.AppCode;
using RENBEBEX.PrinoNex.Managers.Locales;
using RENBEBEX.PrinoNex.Interfaces.Managers;
using RENBEBEX.PrinoNex.Models.Responses.Mapping;
using RENBEBEX.PrinoNex.Models.Mapping;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Mapping;
using ISamplePointRepository = RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints.ISamplePointRepository;

namespace RENBEBEX.PrinoNex.Managers
{
    public class MapPinManager : Interfaces.Managers.Mapping.IMapPinManager
    {
        /// <summary>
        /// Both factories take a database id and return a repository for that database, so one
        /// manager can serve any database; every method invokes the factory rather than caching its
        /// result.
        /// </summary>
        private readonly Func<int, IDataRepository> _dataRepositoryFactory;
        private readonly Func<int, ISamplePointRepository> _samplePointRepositoryFactory;
        private readonly IMapAreaRepository _mapAreaRepository;
        public MapPinManager(
            Func<int, IDataRepository> dataRepositoryFactory,
            Func<int, ISamplePointRepository> samplePointRepositoryFactory,
            IMapAreaRepository mapAreaRepository)
        {
            _dataRepositoryFactory = dataRepositoryFactory;
            _samplePointRepositoryFactory = samplePointRepositoryFactory;
            this._mapAreaRepository = mapAreaRepository;

        }

        /// <summary>
        /// Returns one pin per sample point in the selection: the summary rows are grouped by
        /// SamplePointId and each group is turned into a column-shaped pin by
        /// BuildSamplePointDataPoint.
        /// </summary>
        public async Task<DataDetails> GetSamplePointDataAsync(int selectionId, int databaseId)
        {
            var samplePointData = new DataDetails();

            var samplePointRepository = this._samplePointRepositoryFactory.Invoke(databaseId);

            var data = await samplePointRepository.ListSamplePointWithVariableSummaryAsync(selectionId).ConfigureAwait(false);

            samplePointData.Points = data
                .GroupBy(s => s.SamplePointId)
                .Select(s => BuildSamplePointDataPoint(s))
                .ToArray();
            return samplePointData;

        }

        /// <summary>
        /// Produces the same per-sample-point pins for the selection as GetSamplePointDataAsync,
        /// from the same summary query and the same pin builder.
        /// </summary>
        public async Task<DataDetails> GetAreaDataAsync(int databaseId, int selectionId, int areaId)
        {
            var samplePointData = new DataDetails();

            var samplePointRepository = this._samplePointRepositoryFactory.Invoke(databaseId);
            var area = await this._mapAreaRepository.GetAreaByIdAsync(areaId).ConfigureAwait(false);

            var data = await samplePointRepository.ListSamplePointWithVariableSummaryAsync(selectionId).ConfigureAwait(false);

            samplePointData.Points = data
                .GroupBy(s => s.SamplePointId)
                .Select(s => BuildSamplePointDataPoint(s))
                .ToArray();
            return samplePointData;

        }

        /// <summary>
        /// Groups raw readings into pins by a coordinate label, so readings at the same latitude
        /// and longitude share one pin whatever their Z value; unlike the sample-point path this
        /// call is synchronous.
        /// </summary>
        public DataDetails GetDataPointData(int selectionId, int databaseId)
        {
            var dataDetails = new DataDetails();
            var dataRepository = this._dataRepositoryFactory.Invoke(databaseId);

            // The label uses current-culture number formatting. If the translations come back as
            // Latitude and Longitude, a reading at X 151.2, Y -33.8 gets the key "Latitude -33.8 :
            // Longitude 151.2", and that text also becomes the pin Name.
            dataDetails.Points = dataRepository.GetDataWithCoordinates(selectionId)
                .GroupBy(x => $"{Translation.TranslateAndFill("Latitude")} {x.Coordinate.Y} : {Translation.TranslateAndFill("Longitude")} {x.Coordinate.X}")
                .Select(d =>
                {
                    // Six parallel columns hold variable id, ISO 8601 round-trip date, value,
                    // source id, sample type id and sample point id; position i in every column
                    // describes the same reading.
                    var arrays = new List<List<string>>{
                        new List<string>(),
                        new List<string>(),
                        new List<string>(),
                        new List<string>(),
                        new List<string>(),
                        new List<string>()
                    };

                    foreach (var value in d)
                    {
                        // Ids use the invariant culture so their text does not vary with the
                        // server culture.
                        arrays[0].Add(value.VariableId.ToString(CultureInfo.InvariantCulture));
                        arrays[1].Add(value.Date.ToString("o"));
                        arrays[2].Add(value.Value);
                        arrays[3].Add(value.SourceId.ToString(CultureInfo.InvariantCulture));
                        arrays[4].Add(value.SampleTypeId.ToString(CultureInfo.InvariantCulture));
                        arrays[5].Add(value.SamplePointId.ToString(CultureInfo.InvariantCulture));
                    }
                    // GroupBy only creates groups holding at least one row, so First always finds
                    // one; the pin takes its position, including Z, from that first reading only.
                    var dataWithCoordinate = d.First();

                    // HasData is always true on this path because every group contains at least
                    // one reading.
                    var response = new DataPointResponse(arrays)
                    {
                        Position = new CoordinateResponse()
                        {
                            X = dataWithCoordinate.Coordinate.X,
                            Y = dataWithCoordinate.Coordinate.Y,
                            Z = dataWithCoordinate.Coordinate.Z
                        },
                        Name = d.Key,
                        HasData = true
                    };

                    return response;
                }).ToArray();

            return dataDetails;
        }

        /// <summary>
        /// Turns all summary rows of one sample point into a pin with ten parallel columns:
        /// variable id, reading count, breach count, max, min, average, last reading, highest
        /// importance level, correlated flag and trend as an int. Rows without a VariableId add
        /// nothing to the columns, but the pin is still built, with HasData false when no row had
        /// one.
        /// </summary>
        public static DataPointResponse BuildSamplePointDataPoint(IGrouping<int, SamplePointWithVariableSummary> grouping)
        {
            var setData = new List<List<string>>()
                             {
                                 new List<string>(),
                                 new List<string>(),
                                 new List<string>(),
                                 new List<string>(),
                                 new List<string>(),
                                 new List<string>(),
                                 new List<string>(),
                                 new List<string>(),
                                 new List<string>(),
                                 new List<string>()
                             };

            foreach (var value in grouping)
            {
                // For a group of two rows where only one has VariableId 7, every column ends up
                // with exactly one entry and HasData is true.
                if (value.VariableId.HasValue)
                {
                    // These plain ToString calls format with the current culture, and a nullable
                    // with no value gives an empty string, so a missing count or reading shows as
                    // an empty cell rather than 0.
                    setData[0].Add(value.VariableId.ToString());
                    setData[1].Add(value.NumberOfReadings.ToString());
                    setData[2].Add(value.NumberOfBreaches.ToString());
                    setData[3].Add(value.MaxReading.ToString());
                    setData[4].Add(value.MinReading.ToString());
                    setData[5].Add(value.AvgReading.ToString());
                    setData[6].Add(value.LastReading);

                    // An absent importance level becomes an empty string, so this column still
                    // gets one entry per variable like the others.
                    var highestImportanceLevel = string.Empty;
                    if (value.HighestImportanceLevel.HasValue)
                    {
                        highestImportanceLevel = value.HighestImportanceLevel.GetValueOrDefault().ToString(CultureInfo.InvariantCulture);
                    }
                    setData[7].Add(highestImportanceLevel);
                    setData[8].Add(value.IsDataCorrelated.ToString());
                    // The trend is sent as its numeric value, not its name.
                    setData[9].Add(((int)value.DataTrend).ToString(CultureInfo.InvariantCulture));
                }

            }
            var response = new DataPointResponse(setData);
            // Pin-level fields come from the first row of the group; groups from GroupBy are never
            // empty, so this row is present.
            var samplePointResponse = grouping.FirstOrDefault();
            response.Position = new CoordinateResponse()
            {
                X = samplePointResponse.Coordinate.X,
                Y = samplePointResponse.Coordinate.Y,
                Z = samplePointResponse.Coordinate.Z
            };
            response.Name = samplePointResponse.SamplePointName;
            response.ShortName = samplePointResponse.SamplePointShortName;
            response.GroupId = samplePointResponse.SamplePointGroupId;
            response.GroupName = samplePointResponse.SamplePointGroupName;
            response.HasData = setData[0].Any();
            response.Id = grouping.Key;
            return response;
        }

        /// <summary>
        /// The shape MapApiController sends of <see cref="GetSamplePointDataAsync"/>: the same pins
        /// from the same rows, with one summary per variable instead of parallel columns.
        /// </summary>
        async Task<Models.Responses.Mapping.SamplePointDataDetailsResponse> Interfaces.Managers.Mapping.IMapPinManager.GetSamplePointDataAsync(int selectionId, int databaseId)
        {
            var details = new Models.Responses.Mapping.SamplePointDataDetailsResponse();
            var data = await this._samplePointRepositoryFactory.Invoke(databaseId).ListSamplePointWithVariableSummaryAsync(selectionId).ConfigureAwait(false);
            foreach (var grouping in data.GroupBy(s => s.SamplePointId))
            {
                var first = grouping.First();
                var point = new Models.Responses.Mapping.SamplePointDataPointResponse
                {
                    Id = grouping.Key,
                    Position = new Models.Responses.Mapping.CoordinateResponse { X = first.Coordinate.X, Y = first.Coordinate.Y, Z = first.Coordinate.Z },
                    Name = first.SamplePointName,
                    ShortName = first.SamplePointShortName,
                    GroupId = first.SamplePointGroupId,
                    GroupName = first.SamplePointGroupName
                };
                // As above, rows without a variable give the pin but no summary.
                foreach (var value in grouping.Where(v => v.VariableId.HasValue))
                {
                    // Unlike the column form, missing counts and readings become 0 here through
                    // GetValueOrDefault, an absent importance level becomes 0, and SumReadings is
                    // included.
                    point.Summary.Add(new Models.Responses.Mapping.SamplePointSummaryResponse
                    {
                        VariableId = value.VariableId.Value,
                        Readings = value.NumberOfReadings.GetValueOrDefault(),
                        Breaches = value.NumberOfBreaches.GetValueOrDefault(),
                        Max = value.MaxReading.GetValueOrDefault(),
                        Min = value.MinReading.GetValueOrDefault(),
                        Avg = value.AvgReading.GetValueOrDefault(),
                        Sum = value.SumReadings.GetValueOrDefault(),
                        LastReading = value.LastReading,
                        HighestBreachImportance = value.HighestImportanceLevel.GetValueOrDefault(),
                        IsCorrelated = value.IsDataCorrelated,
                        DataTrend = (int)value.DataTrend
                    });
                }
                // A sample point whose rows all lack a VariableId still appears, with an empty
                // Summary and HasData false.
                point.HasData = point.Summary.Any();
                details.Points.Add(point);
            }
            return details;
        }

        /// <summary>
        /// The shape MapApiController sends of <see cref="GetDataPointData"/>: readings grouped into
        /// pins by the same coordinate text, one summary per reading.
        /// </summary>
        Models.Responses.Mapping.DataPointDataDetailsResponse Interfaces.Managers.Mapping.IMapPinManager.GetDataPointData(int selectionId, int databaseId)
        {
            var details = new Models.Responses.Mapping.DataPointDataDetailsResponse();
            // The key text is the same as in GetDataPointData, so both shapes group readings into
            // the same pins with the same Name.
            var groups = this._dataRepositoryFactory.Invoke(databaseId).GetDataWithCoordinates(selectionId)
                .GroupBy(x => $"{Translation.TranslateAndFill("Latitude")} {x.Coordinate.Y} : {Translation.TranslateAndFill("Longitude")} {x.Coordinate.X}");
            foreach (var grouping in groups)
            {
                var first = grouping.First();
                var point = new Models.Responses.Mapping.DataPointDataResponse
                {
                    Position = new Models.Responses.Mapping.CoordinateResponse { X = first.Coordinate.X, Y = first.Coordinate.Y, Z = first.Coordinate.Z },
                    Name = grouping.Key,
                    HasData = true
                };
                foreach (var value in grouping)
                {
                    // The date stays a typed value here instead of the ISO text used by the column
                    // form.
                    point.Summary.Add(new Models.Responses.Mapping.DataPointSummaryResponse
                    {
                        VariableId = value.VariableId,
                        Date = value.Date,
                        Value = value.Value,
                        SourceId = value.SourceId,
                        SampleTypeId = value.SampleTypeId,
                        SamplePointId = value.SamplePointId
                    });
                }
                details.Points.Add(point);
            }
            return details;
        }
    }
}
