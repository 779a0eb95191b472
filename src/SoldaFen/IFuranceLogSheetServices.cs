/*
 * Declares the WCF contract for FuranceLogSheet records: a header keyed by FuranceId with
 * FuranceLogSheetIRN1, FuranceLogSheetIRN2 and IRN2 rows beneath it. Create and edit send the
 * header together with all three row lists in one call. Rows can also be edited one at a time or
 * sent as a list for an existing FuranceId. Reads take a row id and the parent FuranceId, and
 * writes return an int with errors in errorDesc.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using LORVENEXClassLibrary;
namespace SoldaFen
{
    [ServiceContract]
    public interface IFuranceLogSheetServices
    {
        
        /// <summary>
        /// Sends the header, three row lists, ShiftMasterid and BunchWeight at once. The new id
        /// comes back through ref FuranceId, placed after Status and before NetProduction, so
        /// positional callers must keep that order.
        /// </summary>
        [OperationContract]
        int CreateNewFuranceLogSheet(string UnitName, DateTime Date, string DayShiftOperator, string Shift, string StartMeterReading, string StopMeterReading,
            string TotalUnits, string TotalMelting, string UnitPerKg, string IsActive, string UserID, string FinalYear, string Status, ref int FuranceId,
            string NetProduction,
            string FloorMetal,
            string Rejection,
            string Riserweight,
            string SlagWeight,
            List<FuranceLogSheetIRN1> ListSalesFuranceLogSheetIRN1, List<FuranceLogSheetIRN2> ListSalesFuranceLogSheetIRN2, List<IRN2> ListIRN2
            , int ShiftMasterid,  decimal BunchWeight, ref string errorDesc);
        [OperationContract]
        List<FuranceLogSheet> GetAllFuranceLogSheet(int FuranceId);

        [OperationContract]
        List<IRN2> GetAllItemIRN2(int ItemIRN2_ID, int FuranceId);
        /// <summary>
        /// Takes the same two ids and returns the same IRN2 type as GetAllItemIRN2.
        /// </summary>
        [OperationContract]
        List<IRN2> GetAllItemIRN2S(int ItemIRN2_ID, int FuranceId);
        /// <summary>
        /// Takes FuranceId first instead of as a ref argument; otherwise it follows the create
        /// order and also carries all three lists.
        /// </summary>
        [OperationContract]
        int EditFuranceLogSheet(int FuranceId, string UnitName, DateTime Date, string DayShiftOperator, string Shift, string StartMeterReading, string StopMeterReading,
           string TotalUnits, string TotalMelting, string UnitPerKg, string IsActive, string UserID, string FinalYear, string Status,
           string NetProduction,
            string FloorMetal,
            string Rejection,
            string Riserweight,
            string SlagWeight,
           List<FuranceLogSheetIRN1> ListSalesFuranceLogSheetIRN1, List<FuranceLogSheetIRN2> ListSalesFuranceLogSheetIRN2, List<IRN2> ListIRN2,int ShiftMasterid,
           decimal  BunchWeight, ref string errorDesc);
        [OperationContract]
        List<FuranceLogSheetIRN1> GetAllFuranceLogSheetIRN1(int IRN1ID, int FuranceId);
        /// <summary>
        /// Edits one IRN1 row by IRN1ID. The dates and totals are strings, while the added carbon,
        /// ferro silicon, CRC scrap and bunch weight are decimals.
        /// </summary>
        [OperationContract]
        int Irnone_Edit(

               int IRN1ID,
                string HeatNo,
                string CuNo,
                string MetalGrade,
                string LiningHtNo,
                string StartNo,
                string StopTime,
                string VoltageInPanel,
                string KWInPanel,
                string CE,
                string Carbon,
                string Silicon,
                string AddedSilicon,
                string PouredBoxNo,
                string DrgNo,
                string TappingTemp, 
                 
                string Other1,
                string Other2,
                string Other3,
                string Other4,
                string startdate,
                string enddate,
                string totaltime,
                string totalminit,
                decimal AddedCarbon,
                decimal AddedFerroSilicon,
                decimal BunchWeight,
                decimal AddedCrcScrap,

                ref String errorDesc);
        /// <summary>
        /// Edits one IRN2 row by ItemIRN2_ID; Bunchweight is an int here, whereas the sheet-level
        /// BunchWeight is a decimal.
        /// </summary>
        [OperationContract]
        int Irntwo_Edit(
             int ItemIRN2_ID,
                int ItemId,
                string ItemValue,
                string HeatNo,
                string CUNo,
                string Remarks,
                string CRCScarp,
                string Riser,
                string FloorMetal,
                string Turning,
                string RejectionScarp,
                string Carburiser,
                string FERROSILICON,
                string FeSiMagnesium,
                string Innoculant,
                string MsScrap,
                string Cooper,
                string FeManganase,
                string OtherMetal,
                string ChargeInKG,

                string Other1,
                string Other2,
                string Other3,
                string Other4,
                 int Bunchweight,
                string Carbon,
                string Nikal,
                string Boron,
                string BismuthMetal,
                string SorelMetal,
                ref String errorDesc);
        /// <summary>
        /// Sends a list of IRN2 rows for an existing sheet named by FuranceId, apart from the full
        /// header edit.
        /// </summary>
        [OperationContract]

        int furchaselogsheeteditListIRN2_AddNew(int FuranceId, List<IRN2> ListIRN2, ref string errorDesc);

        /// <summary>
        /// Does the same for FuranceLogSheetIRN1 rows.
        /// </summary>
        [OperationContract]
        int furchaselogsheeteditListIRN1_AddNew(int FuranceId, List<FuranceLogSheetIRN1> ListSalesFuranceLogSheetIRN1, ref string errorDesc);
    }
}
