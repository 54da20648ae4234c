/*
 * Town stage data: a stage id and a FacilityLevel map from facility type to an integer, created
 * empty so entries can be added without a null check.
 */
using System.Collections.Generic;

namespace MasterDataTown
{
    //-------------------------------------------------------------------------
    public class LcDataTownInfo
    {
        public int StageId { get; set; }
        public Dictionary<EFacilityType, int> FacilityLevel = new Dictionary<EFacilityType, int>();
    }
}
