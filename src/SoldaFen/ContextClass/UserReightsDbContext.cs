/*
 * Entity Framework 6 context that writes and reads per-employee rights records through SQL Server
 * stored procedures rather than generated SQL. The constructor turns off database initialization
 * and points the connection at a connection string named in configuration. The add and edit
 * methods bind one SqlParameter per right, run their procedure inside a transaction on the
 * context's connection, and read the procedure's integer return code. A non-negative code commits;
 * a negative one rolls back and fetches error text through GetErrorDescription. Any exception
 * yields -1 with the exception message. The two query methods map procedure result sets onto
 * UserRight lists.
 */
using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Configuration;
using System.Data.SqlClient;

namespace SoldaFen.ContextClass
{
    public class UserReightsDbContext : DbContext
    {
        public UserReightsDbContext()
        {
            // Passing null means EF neither creates nor migrates the database nor checks the model
            // against it, so the tables and procedures must already exist. The setting is per
            // context type, so repeating it on every construction has no further effect.
            Database.SetInitializer<UserReightsDbContext>(null);
            // The connection string is replaced before the connection is first opened. If the
            // configuration has no entry under this name, the indexer returns null and reading
            // ConnectionString throws, so the context cannot be constructed.
            Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }
        /// <summary>
        /// The set is named User but holds UserRight entities; all writes made through it follow
        /// the stored-procedure mapping below.
        /// </summary>
        public DbSet<UserRight> User { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // With this mapping, inserts, updates and deletes of UserRight issued by SaveChanges
            // call EF's convention-named insert, update and delete procedures instead of generated
            // INSERT, UPDATE and DELETE statements.
            modelBuilder.Entity<UserRight>().MapToStoredProcedures();

        }
        /// <summary>
        /// Looks up the text for a numeric error code, such as the negative codes returned by the
        /// add and edit procedures. The text comes back through the ref argument, which is
        /// overwritten on every call.
        /// </summary>
        public void GetErrorDescription(int ErrorNo, ref string ErrorDesc)
        {
            SqlParameter paramErrorNo = new SqlParameter("pErrorNo", ErrorNo);
            // The output parameter is declared as varchar of size 200, so the description read
            // back holds at most 200 characters.
            SqlParameter paramErrorDesc = new SqlParameter("pErrorDesc", System.Data.SqlDbType.VarChar, 200);
            paramErrorDesc.Direction = System.Data.ParameterDirection.Output;
            paramErrorDesc.Value = "";
            // The "out" marker in the command text is what makes SQL Server send pErrorDesc back.
            // The call joins no explicit transaction: the add and edit methods call it only after
            // their own rollback.
            Database.ExecuteSqlCommand("spErrors_GetErrorDesc @pErrorNo, @pErrorDesc out", paramErrorNo, paramErrorDesc);
            // If the procedure leaves the output as SQL NULL, the value is DBNull, and
            // Convert.ToString turns that into an empty string instead of throwing.
            ErrorDesc = Convert.ToString(paramErrorDesc.Value);
        }

        /// <summary>
        /// Inserts one rights row for EmployId, with one string per screen or report. It returns
        /// the procedure's return code: zero or more means success and errorDesc stays empty. A
        /// negative code means the row was rolled back and errorDesc holds the looked-up text. Any
        /// exception gives -1 with the exception message.
        /// </summary>
        public virtual int Userreight_AddNew(int EmployId, string ItemTypeMaster, string MetalMaster, string MetalGradeMaster, string ShiftMaster, string ProductionUnitMaster
            , string StageProcessMaster, string RejectionReasonMaster, string ItemMaster, string CustomerMaster, string EmployeeMaster, string VendorMaster, string ChangePassword, string HeatTreatment, string DailyFoundryProduction, string MeltingPlanning, string MaterialPurchaseInward, string OrderIRNForProductionPlaning, string OtherMetalIssue, string FuranceLogSheet, string CastingHardness, string RejectionEntry, string DisposalEntry, string DespatchEntry, string IRNforProductionPlaning, string IRNeightCastingHardness, string IRNoneFurnaceLogSheet, string IRNtwoFurnaceLogSheet, string IRNsixPageone, string IRNsixPagetwo, string IRNnineRejectionEntry, string DailyProductionSummary, string materialIssue, string IrnsevenDailyItemSummary, string CastingMonth, string DespatchReport, string MonthStocktotalUnit, ref string errorDesc)
        {
            // The ref argument is cleared first so a caller reusing a variable never sees a
            // message from an earlier call after a success.
            errorDesc = "";
            // Declared as Output and assigned by "Exec @ReturnValue = ..." in the command text,
            // this parameter receives the procedure's RETURN value.
            var returnValue = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            returnValue.Direction = ParameterDirection.Output;
            SqlParameter paramEmployId = new SqlParameter("pEmployId", EmployId);
            SqlParameter paramItemTypeMaster = new SqlParameter("pItemTypeMaster", ItemTypeMaster);
            SqlParameter paramMetalMaster = new SqlParameter("pMetalMaster", MetalMaster);
            SqlParameter paramMetalGradeMaster = new SqlParameter("pMetalGradeMaster", MetalGradeMaster);
            SqlParameter paramShiftMaster = new SqlParameter("pShiftMaster", ShiftMaster);
            SqlParameter paramProductionUnitMaster = new SqlParameter("pProductionUnitMaster", ProductionUnitMaster);
            SqlParameter paramStageProcessMaster = new SqlParameter("pStageProcessMaster", StageProcessMaster);
            SqlParameter paramRejectionReasonMaster = new SqlParameter("pRejectionReasonMaster", RejectionReasonMaster);
            SqlParameter paramItemMaster = new SqlParameter("pItemMaster", ItemMaster);
            SqlParameter paramCustomerMaster = new SqlParameter("pCustomerMaster", CustomerMaster);
            SqlParameter paramEmployeeMaster = new SqlParameter("pEmployeeMaster", EmployeeMaster);
            SqlParameter paramVendorMaster = new SqlParameter("pVendorMaster", VendorMaster);
            SqlParameter paramChangePassword = new SqlParameter("pChangePassword", ChangePassword);
            SqlParameter paramHeatTreatment = new SqlParameter("pHeatTreatment", HeatTreatment);
            SqlParameter paramDailyFoundryProduction = new SqlParameter("pDailyFoundryProduction", DailyFoundryProduction);
            SqlParameter paramMeltingPlanning = new SqlParameter("pMeltingPlanning", MeltingPlanning);
            SqlParameter paramMaterialPurchaseInward = new SqlParameter("pMaterialPurchaseInward", MaterialPurchaseInward);
            SqlParameter paramOrderIRNForProductionPlaning = new SqlParameter("pOrderIRNForProductionPlaning", OrderIRNForProductionPlaning);
            SqlParameter paramOtherMetalIssue = new SqlParameter("pOtherMetalIssue", OtherMetalIssue);
            SqlParameter paramFuranceLogSheet = new SqlParameter("pFuranceLogSheet", FuranceLogSheet);
            SqlParameter pCastingHardness = new SqlParameter("pCastingHardness", CastingHardness);
            SqlParameter pRejectionEntry = new SqlParameter("pRejectionEntry", RejectionEntry);
            SqlParameter pDisposalEntry = new SqlParameter("pDisposalEntry", DisposalEntry);
            SqlParameter pDespatchEntry = new SqlParameter("pDespatchEntry", DespatchEntry);
            SqlParameter pIRNforProductionPlaning = new SqlParameter("pIRNforProductionPlaning", IRNforProductionPlaning);
            SqlParameter pIRNeightCastingHardness = new SqlParameter("pIRNeightCastingHardness", IRNeightCastingHardness);
            SqlParameter pIRNoneFurnaceLogSheet = new SqlParameter("pIRNoneFurnaceLogSheet", IRNoneFurnaceLogSheet);
            SqlParameter pIRNtwoFurnaceLogSheet = new SqlParameter("pIRNtwoFurnaceLogSheet", IRNtwoFurnaceLogSheet);
            SqlParameter pIRNsixPageone = new SqlParameter("pIRNsixPageone", IRNsixPageone);
            SqlParameter pIRNsixPagetwo = new SqlParameter("pIRNsixPagetwo", IRNsixPagetwo);
            SqlParameter pIRNnineRejectionEntry = new SqlParameter("pIRNnineRejectionEntry", IRNnineRejectionEntry);
            SqlParameter pDailyProductionSummary = new SqlParameter("pDailyProductionSummary", DailyProductionSummary);
            SqlParameter pmaterialIssue = new SqlParameter("pmaterialIssue", materialIssue);
            SqlParameter pIrnsevenDailyItemSummary = new SqlParameter("pIrnsevenDailyItemSummary", IrnsevenDailyItemSummary);
            SqlParameter pCastingMonth = new SqlParameter("pCastingMonth", CastingMonth);
            SqlParameter pDespatchReport = new SqlParameter("pDespatchReport", DespatchReport);
            // The C# variable name differs from the others, but only the parameter name string
            // must match the @pMonthStocktotalUnit reference in the command text.
            SqlParameter MonthStocktotalUnit1 = new SqlParameter("pMonthStocktotalUnit", MonthStocktotalUnit);
            // BeginTransaction opens the context's connection and keeps it open for the
            // transaction's lifetime. Disposing at the end of the using block rolls back anything
            // neither committed nor rolled back.
            using (DbContextTransaction transaction = Database.BeginTransaction())
            {
                // k holds the status returned to the caller on every path out of the try.
                int k = 0;
                try
                {
                    // The EXEC passes values by position, so the order in this text must match the
                    // procedure's declared parameter order. The C# argument list after it is
                    // matched by parameter name, so its order does not matter.
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_userright_AddNew  @pEmployId,@pItemTypeMaster,@pMetalMaster,@pMetalGradeMaster,@pShiftMaster,@pProductionUnitMaster,@pStageProcessMaster,@pRejectionReasonMaster,@pItemMaster, @pCustomerMaster,@pEmployeeMaster,@pVendorMaster,@pChangePassword,@pHeatTreatment,@pDailyFoundryProduction,@pMeltingPlanning,@pMaterialPurchaseInward,@pOrderIRNForProductionPlaning, @pOtherMetalIssue,@pFuranceLogSheet,@pCastingHardness,@pRejectionEntry,@pDisposalEntry,@pDespatchEntry,@pIRNforProductionPlaning, @pIRNeightCastingHardness,@pIRNoneFurnaceLogSheet,@pIRNtwoFurnaceLogSheet,@pIRNsixPageone,@pIRNsixPagetwo,@pIRNnineRejectionEntry,@pDailyProductionSummary,@pmaterialIssue,@pIrnsevenDailyItemSummary,@pCastingMonth,@pDespatchReport,@pMonthStocktotalUnit",
                        returnValue, paramEmployId
                        , paramItemTypeMaster, paramMetalMaster, paramMetalGradeMaster, paramShiftMaster, paramProductionUnitMaster, paramStageProcessMaster, paramRejectionReasonMaster, paramItemMaster, paramCustomerMaster, paramEmployeeMaster, paramVendorMaster, paramChangePassword, paramHeatTreatment, paramDailyFoundryProduction, paramMeltingPlanning, paramMaterialPurchaseInward, paramOrderIRNForProductionPlaning, paramOtherMetalIssue, paramFuranceLogSheet, pCastingHardness, pRejectionEntry, pDisposalEntry, pDespatchEntry, pIRNforProductionPlaning, pIRNeightCastingHardness, pIRNoneFurnaceLogSheet, pIRNtwoFurnaceLogSheet, pIRNsixPageone, pIRNsixPagetwo, pIRNnineRejectionEntry,
                        pDailyProductionSummary, pmaterialIssue, pIrnsevenDailyItemSummary, pCastingMonth, pDespatchReport, MonthStocktotalUnit1);
                    // A procedure that ends without an explicit RETURN yields 0, which the check
                    // below treats as success.
                    k = Convert.ToInt32(returnValue.Value);
                    if (k >= 0)
                    {
                        // Commit comes before SaveChanges. Any entities tracked by this context
                        // are therefore written afterwards, outside the committed transaction,
                        // through the mapped procedures.
                        transaction.Commit();
                        SaveChanges();
                    }
                    else
                    {
                        // The rollback happens before the error lookup, so the lookup runs on the
                        // connection with no transaction open.
                        transaction.Rollback();
                        GetErrorDescription(k, ref errorDesc);
                    }
                }
                catch (Exception e)
                {
                    // After Commit or Rollback the underlying SqlTransaction's Connection becomes
                    // null. This check stops a second rollback when, for example, SaveChanges
                    // throws after the commit or GetErrorDescription throws after the rollback.
                    if (transaction.UnderlyingTransaction.Connection != null) transaction.Rollback();
                    // This is the same -1 a procedure could return itself. In this branch
                    // errorDesc carries the exception message rather than text from
                    // spErrors_GetErrorDesc.
                    k = -1;
                    errorDesc = Convert.ToString(e.Message);
                }
                // Returning inside the using block still disposes the transaction before control
                // reaches the caller.
                return k;

            }
        }
        /// <summary>
        /// Updates the rights row identified by Id. It follows the same transaction, return-code
        /// and error-text flow as Userreight_AddNew, with the same success rule (zero or more) and
        /// the same -1 on exception.
        /// </summary>
        public virtual int Userreight_EditNew(int Id, int EmployId, string ItemTypeMaster, string MetalMaster, string MetalGradeMaster, string ShiftMaster, string ProductionUnitMaster
            , string StageProcessMaster, string RejectionReasonMaster, string ItemMaster, string CustomerMaster, string EmployeeMaster, string VendorMaster, string ChangePassword, string HeatTreatment, string DailyFoundryProduction, string MeltingPlanning, string MaterialPurchaseInward, string OrderIRNForProductionPlaning, string OtherMetalIssue, string FuranceLogSheet, string CastingHardness, string RejectionEntry, string DisposalEntry, string DespatchEntry, string IRNforProductionPlaning, string IRNeightCastingHardness, string IRNoneFurnaceLogSheet, string IRNtwoFurnaceLogSheet, string IRNsixPageone, string IRNsixPagetwo, string IRNnineRejectionEntry, string DailyProductionSummary, string materialIssue, string IrnsevenDailyItemSummary, string CastingMonth, string DespatchReport, string MonthStocktotalUnit, ref string errorDesc)
        {

            // Cleared up front, as in the add method, so a success leaves an empty description.
            errorDesc = "";
            // Receives the RETURN value of Sp_userright_EditNew through the "Exec @ReturnValue ="
            // assignment.
            var returnValue = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            returnValue.Direction = ParameterDirection.Output;
            SqlParameter paramEmployId = new SqlParameter("pEmployId", EmployId);
            SqlParameter paramItemTypeMaster = new SqlParameter("pItemTypeMaster", ItemTypeMaster);
            SqlParameter paramMetalMaster = new SqlParameter("pMetalMaster", MetalMaster);
            SqlParameter paramMetalGradeMaster = new SqlParameter("pMetalGradeMaster", MetalGradeMaster);
            SqlParameter paramShiftMaster = new SqlParameter("pShiftMaster", ShiftMaster);
            SqlParameter paramProductionUnitMaster = new SqlParameter("pProductionUnitMaster", ProductionUnitMaster);
            SqlParameter paramStageProcessMaster = new SqlParameter("pStageProcessMaster", StageProcessMaster);
            SqlParameter paramRejectionReasonMaster = new SqlParameter("pRejectionReasonMaster", RejectionReasonMaster);
            SqlParameter paramItemMaster = new SqlParameter("pItemMaster", ItemMaster);
            SqlParameter paramCustomerMaster = new SqlParameter("pCustomerMaster", CustomerMaster);
            SqlParameter paramEmployeeMaster = new SqlParameter("pEmployeeMaster", EmployeeMaster);
            SqlParameter paramVendorMaster = new SqlParameter("pVendorMaster", VendorMaster);
            SqlParameter paramChangePassword = new SqlParameter("pChangePassword", ChangePassword);
            SqlParameter paramHeatTreatment = new SqlParameter("pHeatTreatment", HeatTreatment);
            SqlParameter paramDailyFoundryProduction = new SqlParameter("pDailyFoundryProduction", DailyFoundryProduction);
            SqlParameter paramMeltingPlanning = new SqlParameter("pMeltingPlanning", MeltingPlanning);
            SqlParameter paramMaterialPurchaseInward = new SqlParameter("pMaterialPurchaseInward", MaterialPurchaseInward);
            SqlParameter paramOrderIRNForProductionPlaning = new SqlParameter("pOrderIRNForProductionPlaning", OrderIRNForProductionPlaning);
            SqlParameter paramOtherMetalIssue = new SqlParameter("pOtherMetalIssue", OtherMetalIssue);
            SqlParameter paramFuranceLogSheet = new SqlParameter("pFuranceLogSheet", FuranceLogSheet);
            SqlParameter pCastingHardness = new SqlParameter("pCastingHardness", CastingHardness);
            SqlParameter pRejectionEntry = new SqlParameter("pRejectionEntry", RejectionEntry);
            SqlParameter pDisposalEntry = new SqlParameter("pDisposalEntry", DisposalEntry);
            SqlParameter pDespatchEntry = new SqlParameter("pDespatchEntry", DespatchEntry);
            SqlParameter pIRNforProductionPlaning = new SqlParameter("pIRNforProductionPlaning", IRNforProductionPlaning);
            SqlParameter pIRNeightCastingHardness = new SqlParameter("pIRNeightCastingHardness", IRNeightCastingHardness);
            SqlParameter pIRNoneFurnaceLogSheet = new SqlParameter("pIRNoneFurnaceLogSheet", IRNoneFurnaceLogSheet);
            SqlParameter pIRNtwoFurnaceLogSheet = new SqlParameter("pIRNtwoFurnaceLogSheet", IRNtwoFurnaceLogSheet);
            SqlParameter pIRNsixPageone = new SqlParameter("pIRNsixPageone", IRNsixPageone);
            SqlParameter pIRNsixPagetwo = new SqlParameter("pIRNsixPagetwo", IRNsixPagetwo);
            SqlParameter pIRNnineRejectionEntry = new SqlParameter("pIRNnineRejectionEntry", IRNnineRejectionEntry);
            SqlParameter pDailyProductionSummary = new SqlParameter("pDailyProductionSummary", DailyProductionSummary);
            SqlParameter pmaterialIssue = new SqlParameter("pmaterialIssue", materialIssue);
            SqlParameter pIrnsevenDailyItemSummary = new SqlParameter("pIrnsevenDailyItemSummary", IrnsevenDailyItemSummary);
            SqlParameter pCastingMonth = new SqlParameter("pCastingMonth", CastingMonth);
            SqlParameter pDespatchReport = new SqlParameter("pDespatchReport", DespatchReport);
            SqlParameter MonthStocktotalUnit1 = new SqlParameter("pMonthStocktotalUnit", MonthStocktotalUnit);
            // Although pId is built last, it is the first value in the EXEC text below. Only the
            // position in the text, not the creation order, decides which procedure parameter
            // receives it.
            SqlParameter paramId = new SqlParameter("pId", Id);
            // Opens and holds the connection for the edit, exactly as in the add method.
            using (DbContextTransaction transaction = Database.BeginTransaction())
            {
                int k = 0;
                try
                {
                    // pId comes before pEmployId here. Every later value must keep the same order
                    // as the add method's list, or values shift into the wrong rights.
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_userright_EditNew  @pId,@pEmployId,@pItemTypeMaster,@pMetalMaster,@pMetalGradeMaster,@pShiftMaster,@pProductionUnitMaster,@pStageProcessMaster,@pRejectionReasonMaster,@pItemMaster, @pCustomerMaster,@pEmployeeMaster,@pVendorMaster,@pChangePassword,@pHeatTreatment,@pDailyFoundryProduction,@pMeltingPlanning,@pMaterialPurchaseInward,@pOrderIRNForProductionPlaning, @pOtherMetalIssue,@pFuranceLogSheet,@pCastingHardness,@pRejectionEntry,@pDisposalEntry,@pDespatchEntry,@pIRNforProductionPlaning, @pIRNeightCastingHardness,@pIRNoneFurnaceLogSheet,@pIRNtwoFurnaceLogSheet,@pIRNsixPageone,@pIRNsixPagetwo,@pIRNnineRejectionEntry,@pDailyProductionSummary,@pmaterialIssue,@pIrnsevenDailyItemSummary,@pCastingMonth,@pDespatchReport,@pMonthStocktotalUnit",
                        returnValue, paramId, paramEmployId
                        , paramItemTypeMaster, paramMetalMaster, paramMetalGradeMaster, paramShiftMaster, paramProductionUnitMaster, paramStageProcessMaster, paramRejectionReasonMaster, paramItemMaster, paramCustomerMaster, paramEmployeeMaster, paramVendorMaster, paramChangePassword, paramHeatTreatment, paramDailyFoundryProduction, paramMeltingPlanning, paramMaterialPurchaseInward, paramOrderIRNForProductionPlaning, paramOtherMetalIssue, paramFuranceLogSheet, pCastingHardness, pRejectionEntry, pDisposalEntry, pDespatchEntry, pIRNforProductionPlaning, pIRNeightCastingHardness, pIRNoneFurnaceLogSheet, pIRNtwoFurnaceLogSheet, pIRNsixPageone, pIRNsixPagetwo, pIRNnineRejectionEntry,
                        pDailyProductionSummary, pmaterialIssue, pIrnsevenDailyItemSummary, pCastingMonth, pDespatchReport, MonthStocktotalUnit1);
                    // A NULL or missing return converts to 0 and counts as success.
                    k = Convert.ToInt32(returnValue.Value);
                    if (k >= 0)
                    {
                        // As in the add method, tracked entity changes are saved only after the
                        // commit.
                        transaction.Commit();
                        SaveChanges();
                    }
                    else
                    {
                        // Rolls back first, so the error text lookup does not run inside the
                        // failed transaction.
                        transaction.Rollback();
                        GetErrorDescription(k, ref errorDesc);
                    }
                }
                catch (Exception e)
                {
                    // Rolls back only if neither Commit nor Rollback has already ended the
                    // transaction.
                    if (transaction.UnderlyingTransaction.Connection != null) transaction.Rollback();
                    k = -1;
                    // The exception message replaces anything the lookup may already have written
                    // into errorDesc.
                    errorDesc = Convert.ToString(e.Message);
                }
                return k;

            }
        }
        /// <summary>
        /// Returns the rows produced by Sp_Userright_GetAll for one employee. SqlQuery maps result
        /// columns to UserRight properties by name and does not attach the results to the context.
        /// ToList runs the query at once, giving an empty list when there are no rows.
        /// </summary>
        public virtual List<UserRight> UserRight_GetAll(int EmployId)
        {
            // The name "pEmployId" must match the @pEmployId reference in the query text.
            SqlParameter paramEmployId = new SqlParameter("pEmployId", EmployId);

            return Database.SqlQuery<UserRight>("Sp_Userright_GetAll @pEmployId", paramEmployId).ToList();
        }
        /// <summary>
        /// Runs Sp_Userright_GetAlluser with the given Id and maps the rows the same way as
        /// UserRight_GetAll. The returned entities are not tracked, so changing them and calling
        /// SaveChanges writes nothing.
        /// </summary>
        public virtual List<UserRight> UserRight_GetAlluser(int Id)
        {
            // Bound under the name "pId", which the @pId reference in the query text below uses.
            SqlParameter paramId = new SqlParameter("pId", Id);

            // Columns the procedure returns without a matching UserRight property are ignored. A
            // property with no matching column makes the query throw.
            return Database.SqlQuery<UserRight>("Sp_Userright_GetAlluser @pId", paramId).ToList();
        }
    }
}
