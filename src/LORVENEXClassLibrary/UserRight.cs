/*
 * A plain data record with no behavior: an int Id, an int EmployId and one string property per
 * master screen, entry form and report. Nothing here checks the strings, so every right is free
 * text and may be null. Which value marks a right as granted is not fixed by this type.
 */
using System;

namespace LORVENEXClassLibrary
{
    public class UserRight
    {
        /// <summary>
        /// Id and EmployId are separate fields, so nothing in this type stops two records from
        /// carrying the same EmployId.
        /// </summary>
        public int Id { get; set; }
        public int EmployId { get; set; }
        public string ItemTypeMaster { get; set; }
        public string MetalMaster { get; set; }
        public string MetalGradeMaster { get; set; }
        public string ShiftMaster { get; set; }
        public string ProductionUnitMaster { get; set; }
        public string StageProcessMaster { get; set; }
        public string RejectionReasonMaster { get; set; }
        public string ItemMaster { get; set; }
        public string CustomerMaster { get; set; }
        public string EmployeeMaster { get; set; }
        public string VendorMaster { get; set; }
        public string ChangePassword { get; set; }
        public string HeatTreatment { get; set; }
        public string DailyFoundryProduction { get; set; }
        public string MeltingPlanning { get; set; }
        public string MaterialPurchaseInward { get; set; }
        public string OrderIRNForProductionPlaning { get; set; }
        public string OtherMetalIssue { get; set; }
        public string FuranceLogSheet { get; set; }
        public string CastingHardness { get; set; }
        public string RejectionEntry { get; set; }
        public string DisposalEntry { get; set; }
        public string DespatchEntry { get; set; }
        public string IRNforProductionPlaning { get; set; }
        public string IRNeightCastingHardness { get; set; }
        public string IRNoneFurnaceLogSheet { get; set; }
        public string IRNtwoFurnaceLogSheet { get; set; }
        public string IRNsixPageone { get; set; }
        public string IRNsixPagetwo { get; set; }
        public string IRNnineRejectionEntry { get; set; }
        public string DailyProductionSummary { get; set; }
        /// <summary>
        /// materialIssue is the only property that starts in lowercase. Reflection lookups and
        /// serializers that match names case-sensitively see it under exactly this spelling.
        /// </summary>
        public string materialIssue { get; set; }
        public string IrnsevenDailyItemSummary { get; set; }
        public string CastingMonth { get; set; }
        public string DespatchReport { get; set; }
        public string MonthStocktotalUnit { get; set; }
    }
}
