/*
 * Declares the WCF contract for CASTINGHARDNES records: a header keyed by Casting_Id with
 * CASTINGHARDNESItems rows beneath it. Headers are created or edited together with their item list
 * in one call, or items are added and edited one at a time against an existing Casting_Id. Every
 * write returns an int and passes error text back through errorDesc.
 */
using System.Collections.Generic;
using System.ServiceModel;
using LORVENEXClassLibrary;
namespace SoldaFen
{
    [ServiceContract]
    public interface ICASTINGHARDNESServices
    {
        /// <summary>
        /// Sends the header and its item rows together, and the new header id comes back through
        /// ref Casting_Id.
        /// </summary>
        [OperationContract]
        int CreateNewCASTINGHARDNES(string Date, string Unit, string ProcessName, string IsActive, string UserID, string FinalYear, string Status,ref int Casting_Id, List<CASTINGHARDNESItems> ListCASTINGHARDNESItems, ref string errorDesc);
        [OperationContract]
        List<CASTINGHARDNES> GetAllCASTINGHARDNES(int Casting_Id);
        [OperationContract]
        List<CASTINGHARDNESItems> GetAllCASTINGHARDNESItems(int CastingHardnessItem_ID, int Casting_Id);
        [OperationContract]
        int EditNewCASTINGHARDNES(int Casting_Id, string Date, string Unit, string ProcessName, string IsActive, string UserID, string FinalYear, string Status,  List<CASTINGHARDNESItems> ListCASTINGHARDNESItems, ref string errorDesc);

        /// <summary>
        /// Adds a single row to a header that already exists, so Casting_Id must come from an
        /// earlier create or read.
        /// </summary>
        [OperationContract]
        int CreateNewCASTINGHARDNESItem(

          int Casting_Id,

          string Item,
          string ProductionDate,
          string TotalProductionpcs,
          string RequiredHardness,
          string AvgCheckPoint,
          string HeatNo,
          string Sample1,
          string Sample2,
          string Sample3,
          string Sample4,
          string Sample5,
          string Sample6,
          ref string errorDesc);
        /// <summary>
        /// Edits a row by its own id and, unlike the create call, also takes Remarks; the parent
        /// Casting_Id is not passed, so a row cannot be moved to another header.
        /// </summary>
        [OperationContract]
        int CASTINGHARDNESItem_edit(
           int CastingHardnessItem_ID,
           string Item,
           string ProductionDate,
           string TotalProductionpcs,
           string RequiredHardness,
           string AvgCheckPoint,
           string HeatNo,
           string Sample1,
           string Sample2,
           string Sample3,
           string Sample4,
           string Sample5,
           string Sample6,
           string Remarks,
           ref string errorDesc);
    }
}
