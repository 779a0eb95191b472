/*
 * Declares the WCF contract for per-employee access settings: an add call for an EmployId, an edit
 * call addressed by Id that also carries EmployId, and two lookups that return UserRight lists,
 * one by EmployId and one by Id. Each write returns an int and passes errorDesc by reference so
 * text can come back to the caller.
 */
using LORVENEXClassLibrary;
using System.Collections.Generic;
using System.ServiceModel;

namespace SoldaFen
{
    /// <summary>
    /// Userreight_AddNew and Userreight_EditNew each take the same 36 string values in the same
    /// order. Because all of them are strings, a caller passing them by position gets no compiler
    /// error if two are swapped. Any new entry must be placed at the same position in both
    /// signatures.
    /// </summary>
    [ServiceContract()]
    public interface Iuserreight
    {
        /// <summary>
        /// Sp new Create Userreight
        /// </summary>
        [OperationContract]
        int Userreight_AddNew(int EmployId, string ItemTypeMaster, string MetalMaster, string MetalGradeMaster, string ShiftMaster, string ProductionUnitMaster, string StageProcessMaster, string RejectionReasonMaster, string ItemMaster, string CustomerMaster, string EmployeeMaster, string VendorMaster, string ChangePassword, string HeatTreatment, string DailyFoundryProduction, string MeltingPlanning, string MaterialPurchaseInward, string OrderIRNForProductionPlaning, string OtherMetalIssue, string FuranceLogSheet, string CastingHardness, string RejectionEntry, string DisposalEntry, string DespatchEntry, string IRNforProductionPlaning, string IRNeightCastingHardness, string IRNoneFurnaceLogSheet, string IRNtwoFurnaceLogSheet, string IRNsixPageone, string IRNsixPagetwo, string IRNnineRejectionEntry, string DailyProductionSummary, string materialIssue, string IrnsevenDailyItemSummary, string CastingMonth, string DespatchReport, string MonthStocktotalUnit, ref string errorDesc);
        /// <summary>
        /// Sp new Edit Userreight
        /// </summary>
        [OperationContract]
        int Userreight_EditNew(int Id, int EmployId, string ItemTypeMaster, string MetalMaster, string MetalGradeMaster, string ShiftMaster, string ProductionUnitMaster, string StageProcessMaster, string RejectionReasonMaster, string ItemMaster, string CustomerMaster, string EmployeeMaster, string VendorMaster, string ChangePassword, string HeatTreatment, string DailyFoundryProduction, string MeltingPlanning, string MaterialPurchaseInward, string OrderIRNForProductionPlaning, string OtherMetalIssue, string FuranceLogSheet, string CastingHardness, string RejectionEntry, string DisposalEntry, string DespatchEntry, string IRNforProductionPlaning, string IRNeightCastingHardness, string IRNoneFurnaceLogSheet, string IRNtwoFurnaceLogSheet, string IRNsixPageone, string IRNsixPagetwo, string IRNnineRejectionEntry, string DailyProductionSummary, string materialIssue, string IrnsevenDailyItemSummary, string CastingMonth, string DespatchReport, string MonthStocktotalUnit, ref string errorDesc);
        /// <summary>
        /// sp GetAll all Userreight
        /// </summary>
        [OperationContract]
        List<UserRight> UserRight_GetAll(int EmployId);
        /// <summary>
        /// Unlike UserRight_GetAll, which filters by EmployId, this lookup takes an Id, the
        /// parameter name Userreight_EditNew uses to address a record.
        /// </summary>
        [OperationContract]
        List<UserRight> UserRight_GetAlluser(int Id);
    }
}
