/*
 * Creates, updates, lists, gets and permanently deletes sample types; add and update return an int
 * and take an optional updating user id.
 */
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BusinessLayer;
using RENBEBEX.BusinessLayer.Builder;
using RENBEBEX.DAL;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Interfaces
{
    public interface ILegacySampleTypeRepository
    {
        //Legacy SampleType methods
        int AddSampleType(SampleType sampleType, int? updateUserId);
        int UpdateSampleType(SampleType sampleType, int? updateUserId);
        List<SampleType> ListSampleTypes();
        SampleType GetSampleType(int sampleTypeId);
        void DeleteSampleTypePermanently(int sampleTypeId);
    }
}
