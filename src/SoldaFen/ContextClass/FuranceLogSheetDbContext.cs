/*
 * Stores and reads furnace log sheets and their detail rows through SQL Server stored procedures,
 * using an Entity Framework 6 context only for its connection, transactions and raw SQL calls.
 * Each write method builds named SqlParameter objects, opens a transaction, runs a header
 * procedure, a loop of detail procedures or both through Database.ExecuteSqlCommand, and reads
 * each procedure's RETURN code through an output parameter. A code of zero or more leads to Commit
 * and then SaveChanges; a negative code leads to Rollback and a lookup of its text through
 * GetErrorDescription, and an exception yields -1 with the exception message. Callers get the code
 * as the return value and the text through the ref errorDesc string. The read methods run the
 * matching GetAll procedures and map their rows onto FuranceLogSheet, FuranceLogSheetIRN1 or IRN2.
 */
using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Data.Entity;
using System.Configuration;
using System.Data.SqlClient;

namespace SoldaFen.ContextClass
{
    /// <summary>
    /// Derives from DbContext so that every method can use the inherited Database property for its
    /// connection, transactions and raw SQL. One instance holds one connection and one transaction
    /// at a time, and a DbContext is not thread safe, so calls on the same instance must not
    /// overlap.
    /// </summary>
    public class FuranceLogSheetDbContext : DbContext
    {
        public FuranceLogSheetDbContext()
        {
            // Passing null turns off Entity Framework's database initializer for this context
            // type, so EF never tries to create, check or migrate the schema. The tables and
            // stored procedures must therefore already exist in the target database.
            Database.SetInitializer<FuranceLogSheetDbContext>(null);
            // The connection string is read from the application configuration on every
            // construction. If the entry named here is missing, the indexer returns null and
            // reading ConnectionString throws NullReferenceException, so the context cannot be
            // built at all. Setting it here works because the connection object exists but has not
            // been opened yet.
            Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }
        /// <summary>
        /// The only entity set in the model; none of the methods in this class read or write it,
        /// since every query and write below goes through raw stored procedure calls.
        /// </summary>
        public DbSet<FuranceLogSheet> User { get; set; }
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Tells EF to send inserts, updates and deletes of FuranceLogSheet entities through
            // stored procedures named by EF's convention instead of generated SQL. This only
            // affects changes saved through SaveChanges, not the explicit ExecuteSqlCommand calls
            // in the methods below.
            modelBuilder.Entity<FuranceLogSheet>().MapToStoredProcedures();
        }
        /// <summary>
        /// Turns a negative return code into readable text by calling a lookup procedure and
        /// copying its output into ErrorDesc. Every write method calls it only after Rollback, so
        /// the lookup runs outside the discarded transaction and cannot be undone with it.
        /// </summary>
        public void GetErrorDescription(int ErrorNo, ref string ErrorDesc)
        {
            SqlParameter param1 = new SqlParameter("pErrorNo", ErrorNo);
            // The output size is fixed at 200 characters, so the description that comes back is
            // never longer than that.
            SqlParameter param2 = new SqlParameter("pErrorDesc", System.Data.SqlDbType.VarChar, 200);
            param2.Direction = System.Data.ParameterDirection.Output;
            // The parameter starts with an empty string so that it carries a value when it is
            // sent; the procedure's value replaces it after the call.
            param2.Value = "";

            // The out keyword marks the parameter as OUTPUT in T-SQL, which is what makes the
            // procedure's value flow back into param2.Value.
            Database.ExecuteSqlCommand("spErrors_GetErrorDesc @pErrorNo, @pErrorDesc out", param1, param2);
            // A NULL from the procedure comes back as DBNull, which Convert.ToString turns into an
            // empty string, so ErrorDesc is never set to null here.
            ErrorDesc = Convert.ToString(param2.Value);
        }

        /// <summary>
        /// Inserts a log sheet header and then, in the same transaction, its FuranceLogSheetIRN1
        /// rows, its FuranceLogSheetIRN2 rows and its IRN2 rows, in that order. The new header id
        /// is written to FuranceId. The result is the last return code read: for example a header
        /// code 0 followed by two IRN1 rows returning 0 and 0 gives 0 and a commit, while a second
        /// IRN1 row returning -5 gives -5, a rollback and the text for -5 in errorDesc.
        /// </summary>
        public virtual int FuranceLogSheet_AddNew(string UnitName, DateTime Date, string DayShiftOperator, string Shift, string StartMeterReading, string StopMeterReading, string TotalUnits, string TotalMelting, string UnitPerKg, string IsActive, string UserID, string FinalYear,string Status,ref int FuranceId, string NetProduction, string FloorMetal, string Rejection, string Riserweight, string SlagWeight, List<FuranceLogSheetIRN1> ListSalesFuranceLogSheetIRN1, List<FuranceLogSheetIRN2> ListSalesFuranceLogSheetIRN2, List<IRN2> ListIRN2,int ShiftMasterid,decimal BunchWeight, ref string errorDesc)
        {
            // Cleared first so that a successful call always leaves an empty string, never text
            // from an earlier call.
            errorDesc = "";
            // Receives the procedure's RETURN value through the "Exec @ReturnValue = ..." form of
            // the command; the Output direction is what makes the value flow back after execution.
            SqlParameter rval = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            rval.Direction = System.Data.ParameterDirection.Output;
            // Parameters are bound by name to the matching placeholders in the command text, so
            // the order of the argument list after the SQL does not decide which value goes where.
            SqlParameter param1 = new SqlParameter("pUnitName", UnitName);
            // The SQL type of each input is inferred from its .NET value, so Date goes as a date
            // and time and the string fields go as text.
            SqlParameter param2 = new SqlParameter("pDate", Date);
            SqlParameter param3 = new SqlParameter("pDayShiftOperator", DayShiftOperator);
            SqlParameter param4 = new SqlParameter("pShift", Shift);
            SqlParameter param5 = new SqlParameter("pStartMeterReading", StartMeterReading);
            SqlParameter param6 = new SqlParameter("pStopMeterReading", StopMeterReading);
            SqlParameter param7 = new SqlParameter("pTotalUnits", TotalUnits);
            SqlParameter param8 = new SqlParameter("pTotalMelting", TotalMelting);
            SqlParameter param9 = new SqlParameter("pUnitPerKg", UnitPerKg);
            SqlParameter param10 = new SqlParameter("pIsActive", IsActive);
            SqlParameter param11 = new SqlParameter("pUserID", UserID);
            SqlParameter param12 = new SqlParameter("pFinalYear", FinalYear);
            SqlParameter param13 = new SqlParameter("pStatus", Status);
            // Created with a type but no value because the procedure fills it; the new header id
            // is read from it after the call.
            SqlParameter param14 = new SqlParameter("pFuranceId", System.Data.SqlDbType.Int);
            param14.Direction = System.Data.ParameterDirection.Output;

            SqlParameter param15 = new SqlParameter("pNetProduction", NetProduction);
            SqlParameter param16 = new SqlParameter("pFloorMetal", FloorMetal);
            SqlParameter param17 = new SqlParameter("pRejection", Rejection);
            SqlParameter param18 = new SqlParameter("pRiserweight", Riserweight);
            SqlParameter param19 = new SqlParameter("pSlagWeight", SlagWeight);
            SqlParameter param20 = new SqlParameter("pShiftMasterid", ShiftMasterid);
            // BunchWeight is a decimal, so it goes to the procedure as a decimal value, unlike
            // most other header fields which are strings.
            SqlParameter param21 = new SqlParameter("pBunchWeight", BunchWeight);

            // BeginTransaction opens the connection and starts a transaction that every
            // ExecuteSqlCommand on this context joins until it ends. Leaving the using block
            // disposes it, and disposing a transaction that was neither committed nor rolled back
            // rolls it back.
            using (var Transaction = Database.BeginTransaction())
            {
                // Shared by the header call and every detail call: each call overwrites it, so it
                // always holds the most recent code and decides whether the later blocks and the
                // commit run.
                int return_Value = 0;

                try
                {
                    // Runs the header insert; the id comes back in param14 and the status in rval.
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_FuranceLogSheet_AddNew @pUnitName, @pDate, @pDayShiftOperator,@pShift,@pStartMeterReading,@pStopMeterReading,@pTotalUnits, @pTotalMelting,@pUnitPerKg,@pIsActive,@pUserID,@pFinalYear,@pStatus,@pFuranceId OUT,@pNetProduction,@pFloorMetal,@pRejection,@pRiserweight,@pSlagWeight,@pShiftMasterid,@pBunchWeight", rval, param1, param2, param3, param4, param5, param6, param7, param8, param9, param10, param11, param12, param13, param14, param15, param16, param17,param18,param19,param20,param21);

                    // A NULL return code would make Convert.ToInt32 throw on DBNull; the catch
                    // below then turns that into -1.
                    return_Value = Convert.ToInt32(rval.Value);
                    // Zero or more counts as success here and everywhere else in this class; only
                    // negative codes are treated as errors.
                    if (return_Value >= 0)
                    {
                        // The id is written to the caller's ref variable at once, so the caller
                        // keeps it even if a later detail call rolls the whole transaction back.
                        FuranceId = Convert.ToInt32(param14.Value);
                        // Detail rows need a positive header id and a non-null list; with a
                        // success code but an id of zero or less, every detail block is skipped
                        // and the header alone is committed.
                        if (FuranceId > 0 && ListSalesFuranceLogSheetIRN1 != null)
                        {
                            if (ListSalesFuranceLogSheetIRN1.Count > 0)
                            {
                                foreach (FuranceLogSheetIRN1 salesFuranceLogSheetIRN1 in ListSalesFuranceLogSheetIRN1)
                                {
                                    // Each row gets fresh SqlParameter objects because a parameter
                                    // object can belong to only one command's parameter collection
                                    // at a time, and every ExecuteSqlCommand builds a new command.
                                    SqlParameter rval1 = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
                                    rval1.Direction = System.Data.ParameterDirection.Output;
                                    // Links each detail row to the header just inserted.
                                    SqlParameter param1s = new SqlParameter("pFuranceId", FuranceId);
                                    SqlParameter param2s = new SqlParameter("pHeatNo", salesFuranceLogSheetIRN1.HeatNo);
                                    SqlParameter param3s = new SqlParameter("pCuNo", salesFuranceLogSheetIRN1.CuNo);
                                    SqlParameter param4s = new SqlParameter("pMetalGrade", salesFuranceLogSheetIRN1.MetalGrade);
                                    SqlParameter param5s = new SqlParameter("pLiningHtNo", salesFuranceLogSheetIRN1.LiningHtNo);
                                    SqlParameter param6s = new SqlParameter("pStartNo", salesFuranceLogSheetIRN1.StartNo);
                                    SqlParameter param7s = new SqlParameter("pStopTime", salesFuranceLogSheetIRN1.StopTime);
                                    SqlParameter param8s = new SqlParameter("pVoltageInPanel", salesFuranceLogSheetIRN1.VoltageInPanel);
                                    SqlParameter param9s = new SqlParameter("pKWInPanel", salesFuranceLogSheetIRN1.KWInPanel);
                                    SqlParameter param10s = new SqlParameter("pCE", salesFuranceLogSheetIRN1.CE);
                                    SqlParameter param11s = new SqlParameter("pCarbon", salesFuranceLogSheetIRN1.Carbon);
                                    SqlParameter param12s = new SqlParameter("pSilicon", salesFuranceLogSheetIRN1.Silicon);
                                    SqlParameter param13s = new SqlParameter("pAddedSilicon", salesFuranceLogSheetIRN1.AddedSilicon);
                                    SqlParameter param14s = new SqlParameter("pPouredBoxNo", salesFuranceLogSheetIRN1.PouredBoxNo);
                                    SqlParameter param15s = new SqlParameter("pDrgNo", salesFuranceLogSheetIRN1.DrgNo);
                                    SqlParameter param16s = new SqlParameter("pTappingTemp", salesFuranceLogSheetIRN1.TappingTemp);
                                    SqlParameter param17s = new SqlParameter("pOther1", salesFuranceLogSheetIRN1.Other1);
                                    SqlParameter param18s = new SqlParameter("pOther2", salesFuranceLogSheetIRN1.Other2);
                                    SqlParameter param19s = new SqlParameter("pOther3", salesFuranceLogSheetIRN1.Other3);
                                    SqlParameter param20s = new SqlParameter("pOther4", salesFuranceLogSheetIRN1.Other4);

                                    // The start and end values, total time and total minutes are
                                    // passed as the row object holds them; no conversion or
                                    // calculation happens in this method.
                                    SqlParameter param21s = new SqlParameter("pstartdate", salesFuranceLogSheetIRN1.startdate);
                                    SqlParameter param22s = new SqlParameter("penddate", salesFuranceLogSheetIRN1.enddate);
                                    SqlParameter param23s = new SqlParameter("ptotaltime", salesFuranceLogSheetIRN1.totaltime);
                                    SqlParameter param24s = new SqlParameter("ptotalminit", salesFuranceLogSheetIRN1.totalminit);
                                    SqlParameter param25s = new SqlParameter("pAddedCarbon", salesFuranceLogSheetIRN1.AddedCarbon);
                                    SqlParameter param26s = new SqlParameter("pAddedFerroSilicon", salesFuranceLogSheetIRN1.AddedFerroSilicon);
                                    SqlParameter param27s = new SqlParameter("pBunchWeight", salesFuranceLogSheetIRN1.BunchWeight);
                                    SqlParameter param28s = new SqlParameter("pAddedCrcScrap", salesFuranceLogSheetIRN1.AddedCrcScrap);
                                    
                                    // Inserts one FuranceLogSheetIRN1 row with 28 values inside
                                    // the open transaction.
                                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_FuranceLogSheetIRN1_AddNew @pFuranceId,@pHeatNo,@pCuNo, @pMetalGrade,@pLiningHtNo, @pStartNo,@pStopTime,@pVoltageInPanel,@pKWInPanel,@pCE,@pCarbon,@pSilicon,@pAddedSilicon,@pPouredBoxNo,@pDrgNo,@pTappingTemp,@pOther1,@pOther2,@pOther3,@pOther4,@pstartdate,@penddate,@ptotaltime,@ptotalminit,@pAddedCarbon,@pAddedFerroSilicon,@pBunchWeight,@pAddedCrcScrap", rval1, param1s, param2s, param3s, param4s, param5s, param6s, param7s, param8s, param9s, param10s, param11s, param12s, param13s, param14s, param15s, param16s, param17s, param18s, param19s, param20s,param21s,param22s,param23s,param24s,param25s,param26s,param27s,param28s);

                                    return_Value = Convert.ToInt32(rval1.Value);
                                    // A negative code stops the whole save: the transaction is
                                    // rolled back at once, the text is looked up and the loop
                                    // ends. Because return_Value stays negative, the two later
                                    // detail blocks and the commit are skipped, and that code is
                                    // what the method returns.
                                    if (return_Value < 0)
                                    {
                                        Transaction.Rollback();
                                        GetErrorDescription(return_Value, ref errorDesc);
                                        break;
                                    }
                                }
                            }
                        }
                        // The return_Value check keeps this block from running after an IRN1
                        // failure; with no IRN1 rows it still holds the header's code.
                        if (return_Value >= 0 && FuranceId > 0 && ListSalesFuranceLogSheetIRN2 != null)
                        {
                            if (ListSalesFuranceLogSheetIRN2.Count > 0)
                            {
                                // Each FuranceLogSheetIRN2 row is inserted through its own
                                // procedure with 21 values, tied to the header by pFuranceId.
                                foreach (FuranceLogSheetIRN2 salesFuranceLogSheetIRN2 in ListSalesFuranceLogSheetIRN2)
                                {
                                    SqlParameter rval2 = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
                                    rval2.Direction = System.Data.ParameterDirection.Output;
                                    SqlParameter param1s = new SqlParameter("pFuranceId", FuranceId);
                                    SqlParameter param2s = new SqlParameter("pHeatNo", salesFuranceLogSheetIRN2.HeatNo);
                                    SqlParameter param3s = new SqlParameter("pCuNo", salesFuranceLogSheetIRN2.CuNo);
                                    SqlParameter param4s = new SqlParameter("pCRCScarp", salesFuranceLogSheetIRN2.CRCScarp);
                                    SqlParameter param5s = new SqlParameter("pRiser", salesFuranceLogSheetIRN2.Riser);
                                    SqlParameter param6s = new SqlParameter("pFloorMetal", salesFuranceLogSheetIRN2.FloorMetal);
                                    SqlParameter param7s = new SqlParameter("pTurning", salesFuranceLogSheetIRN2.Turning);
                                    SqlParameter param8s = new SqlParameter("pRejectionScarp", salesFuranceLogSheetIRN2.RejectionScarp);
                                    SqlParameter param9s = new SqlParameter("pCarburiser", salesFuranceLogSheetIRN2.Carburiser);
                                    SqlParameter param10s = new SqlParameter("pFesilicon", salesFuranceLogSheetIRN2.Fesilicon);
                                    SqlParameter param11s = new SqlParameter("pFeSiMagnesium", salesFuranceLogSheetIRN2.FeSiMagnesium);
                                    SqlParameter param12s = new SqlParameter("pInnoculant", salesFuranceLogSheetIRN2.Innoculant);
                                    SqlParameter param13s = new SqlParameter("pMsScrap", salesFuranceLogSheetIRN2.MsScrap);
                                    SqlParameter param14s = new SqlParameter("pCooper", salesFuranceLogSheetIRN2.Cooper);
                                    SqlParameter param15s = new SqlParameter("pFeManganase", salesFuranceLogSheetIRN2.FeManganase);
                                    SqlParameter param16s = new SqlParameter("pOtherMetal", salesFuranceLogSheetIRN2.OtherMetal);
                                    SqlParameter param17s = new SqlParameter("pChargeInKG", salesFuranceLogSheetIRN2.ChargeInKG);
                                    SqlParameter param18s = new SqlParameter("pNikal", salesFuranceLogSheetIRN2.Nikal);
                                    SqlParameter param19s = new SqlParameter("pBoron", salesFuranceLogSheetIRN2.Boron);
                                    SqlParameter param20s = new SqlParameter("pBismuthMetal", salesFuranceLogSheetIRN2.BismuthMetal);
                                    SqlParameter param21s = new SqlParameter("pSorelMetal", salesFuranceLogSheetIRN2.SorelMetal);                                

                                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_FuranceLogSheetIRN2_AddNew @pFuranceId,@pHeatNo,@pCuNo, @pCRCScarp,@pRiser, @pFloorMetal,@pTurning,@pRejectionScarp,@pCarburiser,@pFesilicon,@pFeSiMagnesium,@pInnoculant,@pMsScrap,@pCooper,@pFeManganase,@pOtherMetal,@pChargeInKG,@pNikal,@pBoron,@pBismuthMetal,@pSorelMetal", rval2, param1s, param2s, param3s, param4s, param5s, param6s, param7s, param8s, param9s, param10s, param11s, param12s, param13s, param14s, param15s, param16s, param17s, param18s, param19s, param20s,param21s);

                                    return_Value = Convert.ToInt32(rval2.Value);
                                    // Same failure handling as the IRN1 loop: rollback now, look
                                    // up the text, leave the loop with a negative code so nothing
                                    // later runs.
                                    if (return_Value < 0)
                                    {
                                        Transaction.Rollback();
                                        GetErrorDescription(return_Value, ref errorDesc);
                                        break;
                                    }
                                }
                            }
                        }

                        // Runs only if the header and every earlier detail row succeeded, since
                        // any failure leaves return_Value negative.
                        if (return_Value >= 0 && FuranceId > 0 && ListIRN2 != null)
                        {
                            if (ListIRN2.Count > 0)
                            {
                                // Each IRN2 row is inserted with 30 values, including its item id
                                // and value, tied to the header by pFuranceId.
                                foreach (IRN2 irn2 in ListIRN2)
                                {
                                    SqlParameter rval3 = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
                                    rval3.Direction = System.Data.ParameterDirection.Output;
                                    SqlParameter param1s = new SqlParameter("pFuranceId", FuranceId);
                                    SqlParameter param2s = new SqlParameter("pItemId", irn2.ItemId);
                                    SqlParameter param3s = new SqlParameter("pItemValue", irn2.ItemValue);
                                    SqlParameter param4s = new SqlParameter("pHeatNo", irn2.HeatNo);
                                    SqlParameter param5s = new SqlParameter("pCUNo", irn2.CUNo);
                                    SqlParameter param6s = new SqlParameter("pRemarks", irn2.Remarks);
                                    SqlParameter param7s = new SqlParameter("pCRCScarp", irn2.CRCScarp);
                                    SqlParameter param8s = new SqlParameter("pRiser", irn2.Riser);
                                    SqlParameter param9s = new SqlParameter("pFloorMetal", irn2.FloorMetal);
                                    SqlParameter param10s = new SqlParameter("pTurning", irn2.Turning);
                                    SqlParameter param11s = new SqlParameter("pRejectionScarp", irn2.RejectionScarp);
                                    SqlParameter param12s = new SqlParameter("pCarburiser", irn2.Carburiser);
                                    SqlParameter param13s = new SqlParameter("pFERROSILICON", irn2.FERROSILICON);
                                    SqlParameter param14s = new SqlParameter("pFeSiMagnesium", irn2.FeSiMagnesium);
                                    SqlParameter param15s = new SqlParameter("pInnoculant", irn2.Innoculant);
                                    SqlParameter param16s = new SqlParameter("pMsScrap", irn2.MsScrap);
                                    SqlParameter param17s = new SqlParameter("pCooper", irn2.Cooper);
                                    SqlParameter param18s = new SqlParameter("pFeManganase", irn2.FeManganase);
                                    SqlParameter param19s = new SqlParameter("pOtherMetal", irn2.OtherMetal);
                                    SqlParameter param20s = new SqlParameter("pChargeInKG", irn2.ChargeInKG);
                                    SqlParameter param21s = new SqlParameter("pOther1", irn2.Other1);
                                    SqlParameter param22s = new SqlParameter("pOther2", irn2.Other2);
                                    SqlParameter param23s = new SqlParameter("pOther3", irn2.Other3);
                                    SqlParameter param24s = new SqlParameter("pOther4", irn2.Other4);
                                    SqlParameter param25s = new SqlParameter("pBunchweight", irn2.Bunchweight);
                                    SqlParameter param26s = new SqlParameter("pCarbon", irn2.Carbon);
                                    SqlParameter param27s = new SqlParameter("pNikal", irn2.Nikal);
                                    SqlParameter param28s = new SqlParameter("pBoron", irn2.Boron);
                                    SqlParameter param29s = new SqlParameter("pBismuthMetal", irn2.BismuthMetal);
                                    SqlParameter param30s = new SqlParameter("pSorelMetal", irn2.SorelMetal);
                                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_ItemIRN2_AddNew @pFuranceId,@pItemId,@pItemValue, @pHeatNo,@pCUNo,@pRemarks,@pCRCScarp,@pRiser,@pFloorMetal,@pTurning,@pRejectionScarp,@pCarburiser,@pFERROSILICON,@pFeSiMagnesium,@pInnoculant,@pMsScrap,@pCooper,@pFeManganase,@pOtherMetal,@pChargeInKG,@pOther1,@pOther2,@pOther3,@pOther4,@pBunchweight,@pCarbon,@pNikal,@pBoron,@pBismuthMetal,@pSorelMetal", rval3, param1s, param2s, param3s, param4s, param5s, param6s, param7s, param8s, param9s, param10s, param11s, param12s, param13s, param14s, param15s, param16s, param17s, param18s, param19s, param20s, param21s, param22s, param23s, param24s, param25s, param26s, param27s, param28s, param29s, param30s);

                                    return_Value = Convert.ToInt32(rval3.Value);
                                    // Same failure handling as the other detail loops; the
                                    // negative code from this row becomes the method's result.
                                    if (return_Value < 0)
                                    {
                                        Transaction.Rollback();
                                        GetErrorDescription(return_Value, ref errorDesc);
                                        break;
                                    }
                                }
                            }
                        }
                        // Commit happens only when the last code is not negative; any loop that
                        // already rolled back leaves a negative code, so a finished transaction is
                        // never committed. SaveChanges runs after the commit, outside the
                        // transaction, and flushes whatever entity changes this context is
                        // tracking.
                        if (return_Value >= 0)
                        {
                            Transaction.Commit();
                            this.SaveChanges();
                        }
                    }
                    else
                    {
                        // The header procedure itself failed, so no detail rows were attempted;
                        // FuranceId keeps the value the caller passed in because it is only
                        // assigned on success.
                        Transaction.Rollback();
                        GetErrorDescription(return_Value, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    // The underlying SqlTransaction's Connection becomes null once it has been
                    // committed or rolled back, so this check avoids a second Rollback. That
                    // happens, for example, when GetErrorDescription throws after a loop has
                    // already rolled back, or when SaveChanges throws after Commit.
                    if (Transaction.UnderlyingTransaction.Connection != null) Transaction.Rollback();
                    // Forces a negative result so callers can treat every failure the same way,
                    // whatever code the last procedure returned.
                    return_Value = -1;
                    // Here the text is the exception message itself, not a lookup through
                    // GetErrorDescription.
                    errorDesc = Convert.ToString(ex.Message);
                }
                // The return runs inside the using block, so the transaction is disposed after the
                // value is chosen.
                return return_Value;
            }
        }


        /// <summary>
        /// Adds IRN2 rows to an existing header, all in one transaction, with no header call. If
        /// FuranceId is zero or less, or the list is null or empty, nothing is sent, return_Value
        /// stays 0 and an empty transaction is committed, so the method returns 0.
        /// </summary>
        public virtual int furchaselogsheeteditListIRN2_AddNew(int FuranceId, List<IRN2> ListIRN2, ref string errorDesc)
        {
            errorDesc = "";
            SqlParameter rval = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            rval.Direction = System.Data.ParameterDirection.Output;

            using (var Transaction = Database.BeginTransaction())
            {
                int return_Value = 0;

                try
                {
                    if (FuranceId > 0 && ListIRN2 != null)
                    {
                        if (ListIRN2.Count > 0)
                        {
                            foreach (IRN2 irn2 in ListIRN2)
                            {
                                // Fresh parameter objects per row, since a SqlParameter cannot be
                                // added to a second command's collection.
                                SqlParameter rval3 = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
                                rval3.Direction = System.Data.ParameterDirection.Output;
                                SqlParameter param1s = new SqlParameter("pFuranceId", FuranceId);
                                SqlParameter param2s = new SqlParameter("pItemId", irn2.ItemId);
                                SqlParameter param3s = new SqlParameter("pItemValue", irn2.ItemValue);
                                SqlParameter param4s = new SqlParameter("pHeatNo", irn2.HeatNo);
                                SqlParameter param5s = new SqlParameter("pCUNo", irn2.CUNo);
                                SqlParameter param6s = new SqlParameter("pRemarks", irn2.Remarks);
                                SqlParameter param7s = new SqlParameter("pCRCScarp", irn2.CRCScarp);
                                SqlParameter param8s = new SqlParameter("pRiser", irn2.Riser);
                                SqlParameter param9s = new SqlParameter("pFloorMetal", irn2.FloorMetal);
                                SqlParameter param10s = new SqlParameter("pTurning", irn2.Turning);
                                SqlParameter param11s = new SqlParameter("pRejectionScarp", irn2.RejectionScarp);
                                SqlParameter param12s = new SqlParameter("pCarburiser", irn2.Carburiser);
                                SqlParameter param13s = new SqlParameter("pFERROSILICON", irn2.FERROSILICON);
                                SqlParameter param14s = new SqlParameter("pFeSiMagnesium", irn2.FeSiMagnesium);
                                SqlParameter param15s = new SqlParameter("pInnoculant", irn2.Innoculant);
                                SqlParameter param16s = new SqlParameter("pMsScrap", irn2.MsScrap);
                                SqlParameter param17s = new SqlParameter("pCooper", irn2.Cooper);
                                SqlParameter param18s = new SqlParameter("pFeManganase", irn2.FeManganase);
                                SqlParameter param19s = new SqlParameter("pOtherMetal", irn2.OtherMetal);
                                SqlParameter param20s = new SqlParameter("pChargeInKG", irn2.ChargeInKG);
                                SqlParameter param21s = new SqlParameter("pOther1", irn2.Other1);
                                SqlParameter param22s = new SqlParameter("pOther2", irn2.Other2);
                                SqlParameter param23s = new SqlParameter("pOther3", irn2.Other3);
                                SqlParameter param24s = new SqlParameter("pOther4", irn2.Other4);
                                SqlParameter param25s = new SqlParameter("pBunchweight", irn2.Bunchweight);
                                SqlParameter param26s = new SqlParameter("pCarbon", irn2.Carbon);
                                SqlParameter param27s = new SqlParameter("pNikal", irn2.Nikal);
                                SqlParameter param28s = new SqlParameter("pBoron", irn2.Boron);
                                SqlParameter param29s = new SqlParameter("pBismuthMetal", irn2.BismuthMetal);
                                SqlParameter param30s = new SqlParameter("pSorelMetal", irn2.SorelMetal);
                                // Inserts one IRN2 row through the same procedure that
                                // FuranceLogSheet_AddNew uses for its IRN2 list.
                                Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_ItemIRN2_AddNew @pFuranceId,@pItemId,@pItemValue, @pHeatNo,@pCUNo,@pRemarks,@pCRCScarp,@pRiser,@pFloorMetal,@pTurning,@pRejectionScarp,@pCarburiser,@pFERROSILICON,@pFeSiMagnesium,@pInnoculant,@pMsScrap,@pCooper,@pFeManganase,@pOtherMetal,@pChargeInKG,@pOther1,@pOther2,@pOther3,@pOther4,@pBunchweight,@pCarbon,@pNikal,@pBoron,@pBismuthMetal,@pSorelMetal", rval3, param1s, param2s, param3s, param4s, param5s, param6s, param7s, param8s, param9s, param10s, param11s, param12s, param13s, param14s, param15s, param16s, param17s, param18s, param19s, param20s, param21s, param22s, param23s, param24s, param25s, param26s, param27s, param28s, param29s, param30s);

                                return_Value = Convert.ToInt32(rval3.Value);
                                // Unlike FuranceLogSheet_AddNew, the loop only stops here; the
                                // single rollback and error lookup happen after the loop.
                                if (return_Value < 0)
                                {
                                    break;
                                }
                            }
                        }
                    }

                    // Reached with 0 when no rows were sent, or with the last row's code after the
                    // loop.
                    if (return_Value >= 0)
                    {
                        Transaction.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        // Undoes every row inserted before the failing one; for example, if three
                        // rows are sent and the third returns -2, the first two are rolled back,
                        // errorDesc holds the text for -2, and the method returns -2.
                        Transaction.Rollback();
                        GetErrorDescription(return_Value, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    // Skips Rollback when the transaction has already ended, such as when
                    // SaveChanges throws after Commit.
                    if (Transaction.UnderlyingTransaction.Connection != null) Transaction.Rollback();
                    return_Value = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return return_Value;
            }
        }

        /// <summary>
        /// Adds FuranceLogSheetIRN1 rows to an existing header in one transaction, with the same
        /// flow as furchaselogsheeteditListIRN2_AddNew: zero or more codes commit, the first
        /// negative code stops the loop and rolls back every row sent so far. An id of zero or
        /// less, or a null or empty list, commits nothing and returns 0.
        /// </summary>
        public virtual int furchaselogsheeteditListIRN1_AddNew(int FuranceId,List<FuranceLogSheetIRN1> ListSalesFuranceLogSheetIRN1, ref string errorDesc)
        {
            errorDesc = "";
            SqlParameter rval = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            rval.Direction = System.Data.ParameterDirection.Output;
            using (var Transaction = Database.BeginTransaction())
            {
                int return_Value = 0;

                try
                {
                    // Both the id and the list are checked before any database call, so invalid
                    // input never reaches the procedure.
                    if (FuranceId>0 && ListSalesFuranceLogSheetIRN1!=null)
                    {
                        if (ListSalesFuranceLogSheetIRN1.Count > 0)
                        {
                            foreach (FuranceLogSheetIRN1 salesFuranceLogSheetIRN1 in ListSalesFuranceLogSheetIRN1)
                            {
                                // New parameter objects for each row, because each execution
                                // builds a new command that must own its own parameters.
                                SqlParameter rval1 = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
                                rval1.Direction = System.Data.ParameterDirection.Output;
                                SqlParameter param1s = new SqlParameter("pFuranceId", FuranceId);
                                SqlParameter param2s = new SqlParameter("pHeatNo", salesFuranceLogSheetIRN1.HeatNo);
                                SqlParameter param3s = new SqlParameter("pCuNo", salesFuranceLogSheetIRN1.CuNo);
                                SqlParameter param4s = new SqlParameter("pMetalGrade", salesFuranceLogSheetIRN1.MetalGrade);
                                SqlParameter param5s = new SqlParameter("pLiningHtNo", salesFuranceLogSheetIRN1.LiningHtNo);
                                SqlParameter param6s = new SqlParameter("pStartNo", salesFuranceLogSheetIRN1.StartNo);
                                SqlParameter param7s = new SqlParameter("pStopTime", salesFuranceLogSheetIRN1.StopTime);
                                SqlParameter param8s = new SqlParameter("pVoltageInPanel", salesFuranceLogSheetIRN1.VoltageInPanel);
                                SqlParameter param9s = new SqlParameter("pKWInPanel", salesFuranceLogSheetIRN1.KWInPanel);
                                SqlParameter param10s = new SqlParameter("pCE", salesFuranceLogSheetIRN1.CE);
                                SqlParameter param11s = new SqlParameter("pCarbon", salesFuranceLogSheetIRN1.Carbon);
                                SqlParameter param12s = new SqlParameter("pSilicon", salesFuranceLogSheetIRN1.Silicon);
                                SqlParameter param13s = new SqlParameter("pAddedSilicon", salesFuranceLogSheetIRN1.AddedSilicon);
                                SqlParameter param14s = new SqlParameter("pPouredBoxNo", salesFuranceLogSheetIRN1.PouredBoxNo);
                                SqlParameter param15s = new SqlParameter("pDrgNo", salesFuranceLogSheetIRN1.DrgNo);
                                SqlParameter param16s = new SqlParameter("pTappingTemp", salesFuranceLogSheetIRN1.TappingTemp);
                                SqlParameter param17s = new SqlParameter("pOther1", salesFuranceLogSheetIRN1.Other1);
                                SqlParameter param18s = new SqlParameter("pOther2", salesFuranceLogSheetIRN1.Other2);
                                SqlParameter param19s = new SqlParameter("pOther3", salesFuranceLogSheetIRN1.Other3);
                                SqlParameter param20s = new SqlParameter("pOther4", salesFuranceLogSheetIRN1.Other4);

                                SqlParameter param21s = new SqlParameter("pstartdate", salesFuranceLogSheetIRN1.startdate);
                                SqlParameter param22s = new SqlParameter("penddate", salesFuranceLogSheetIRN1.enddate);
                                SqlParameter param23s = new SqlParameter("ptotaltime", salesFuranceLogSheetIRN1.totaltime);
                                SqlParameter param24s = new SqlParameter("ptotalminit", salesFuranceLogSheetIRN1.totalminit);
                                SqlParameter param25s = new SqlParameter("pAddedCarbon", salesFuranceLogSheetIRN1.AddedCarbon);
                                SqlParameter param26s = new SqlParameter("pAddedFerroSilicon", salesFuranceLogSheetIRN1.AddedFerroSilicon);
                                SqlParameter param27s = new SqlParameter("pBunchWeight", salesFuranceLogSheetIRN1.BunchWeight);
                                SqlParameter param28s = new SqlParameter("pAddedCrcScrap", salesFuranceLogSheetIRN1.AddedCrcScrap);

                                // Same insert procedure and 28 values as the IRN1 loop in
                                // FuranceLogSheet_AddNew.
                                Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_FuranceLogSheetIRN1_AddNew @pFuranceId,@pHeatNo,@pCuNo, @pMetalGrade,@pLiningHtNo, @pStartNo,@pStopTime,@pVoltageInPanel,@pKWInPanel,@pCE,@pCarbon,@pSilicon,@pAddedSilicon,@pPouredBoxNo,@pDrgNo,@pTappingTemp,@pOther1,@pOther2,@pOther3,@pOther4,@pstartdate,@penddate,@ptotaltime,@ptotalminit,@pAddedCarbon,@pAddedFerroSilicon,@pBunchWeight,@pAddedCrcScrap", rval1, param1s,param2s,param3s,param4s,param5s,param6s,param7s,param8s,param9s,param10s,param11s,param12s,param13s,param14s,param15s,param16s,param17s,param18s,param19s,param20s, param21s, param22s, param23s, param24s, param25s, param26s, param27s,param28s);

                                return_Value = Convert.ToInt32(rval1.Value);
                                // Leaves the loop on the first failing row; the rollback and error
                                // lookup below handle it once.
                                if (return_Value < 0)
                                {
                                    break;
                                }
                            }
                        }
                    }

                    // Commits when every row returned zero or more, or when no rows were sent.
                    if (return_Value >= 0)
                    {
                        Transaction.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        // Rolls back every row inserted in this call and turns the failing code
                        // into text for the caller.
                        Transaction.Rollback();
                        GetErrorDescription(return_Value, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    // Rolls back only if the transaction is still open; a transaction that has
                    // already committed or rolled back has a null connection.
                    if (Transaction.UnderlyingTransaction.Connection != null) Transaction.Rollback();
                    return_Value = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return return_Value;
            }
        }

        /// <summary>
        /// Updates one FuranceLogSheetIRN1 row, chosen by IRN1ID, with every field passed as an
        /// argument rather than from an object. The last four values are decimals and the rest are
        /// strings. The single procedure call runs in its own transaction, so the result is that
        /// procedure's code, or -1 with the exception text.
        /// </summary>
        public virtual int Irnone_Edit(int IRN1ID, string HeatNo, string CuNo, string MetalGrade, string LiningHtNo, string StartNo, string StopTime, string VoltageInPanel, string KWInPanel, string CE, string Carbon, string Silicon, string AddedSilicon, string PouredBoxNo, string DrgNo, string TappingTemp, string Other1, string Other2, string Other3, string Other4, string startdate, string enddate, string totaltime, string totalminit, decimal AddedCarbon, decimal AddedFerroSilicon, decimal BunchWeight, decimal AddedCrcScrap, ref string errorDesc)
        {
            errorDesc = "";
            // Captures the update procedure's RETURN value through the Exec assignment in the
            // command text.
            SqlParameter rval = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            rval.Direction = System.Data.ParameterDirection.Output;
            SqlParameter param1 = new SqlParameter("pIRN1ID", IRN1ID);
            SqlParameter param2 = new SqlParameter("pHeatNo", HeatNo);
            SqlParameter param3 = new SqlParameter("pCuNo", CuNo);
            SqlParameter param4 = new SqlParameter("pMetalGrade", MetalGrade);
            SqlParameter param5 = new SqlParameter("pLiningHtNo", LiningHtNo);
            SqlParameter param6 = new SqlParameter("pStartNo", StartNo);
            SqlParameter param7 = new SqlParameter("pStopTime", StopTime);
            SqlParameter param8 = new SqlParameter("pVoltageInPanel", VoltageInPanel);
            SqlParameter param9 = new SqlParameter("pKWInPanel", KWInPanel);
            SqlParameter param10 = new SqlParameter("pCE", CE);
            SqlParameter param11 = new SqlParameter("pCarbon", Carbon);
            SqlParameter param12 = new SqlParameter("pSilicon", Silicon);
            SqlParameter param13 = new SqlParameter("pAddedSilicon", AddedSilicon);
            SqlParameter param14 = new SqlParameter("pPouredBoxNo", PouredBoxNo);
            SqlParameter param15 = new SqlParameter("pDrgNo", DrgNo);
            SqlParameter param16 = new SqlParameter("pTappingTemp", TappingTemp);
            SqlParameter param17 = new SqlParameter("pOther1", Other1);
            SqlParameter param18 = new SqlParameter("pOther2", Other2);
            SqlParameter param19 = new SqlParameter("pOther3", Other3);
            SqlParameter param20 = new SqlParameter("pOther4", Other4);

            SqlParameter param21 = new SqlParameter("pstartdate", startdate);
            SqlParameter param22 = new SqlParameter("penddate", enddate);
            SqlParameter param23 = new SqlParameter("ptotaltime", totaltime);
            SqlParameter param24 = new SqlParameter("ptotalminit", totalminit);
            SqlParameter param25 = new SqlParameter("pAddedCarbon", AddedCarbon);
            SqlParameter param26 = new SqlParameter("pAddedFerroSilicon", AddedFerroSilicon);
            SqlParameter param27 = new SqlParameter("pBunchWeight", BunchWeight);
            SqlParameter param28 = new SqlParameter("pAddedCrcScrap", AddedCrcScrap);

            using (var Transaction = Database.BeginTransaction())
            {
                int return_Value = 0;

                try
                {
                    // One update call; all 28 inputs are bound by name, so a new field needs both
                    // a parameter here and a placeholder in the text.
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_Irnone_Edit @pIRN1ID,@pHeatNo,@pCuNo, @pMetalGrade,@pLiningHtNo, @pStartNo,@pStopTime,@pVoltageInPanel,@pKWInPanel,@pCE,@pCarbon,@pSilicon,@pAddedSilicon,@pPouredBoxNo,@pDrgNo,@pTappingTemp,@pOther1,@pOther2,@pOther3,@pOther4,@pstartdate,@penddate,@ptotaltime,@ptotalminit,@pAddedCarbon,@pAddedFerroSilicon,@pBunchWeight,@pAddedCrcScrap", rval, param1, param2, param3, param4, param5, param6, param7, param8, param9, param10, param11, param12, param13, param14, param15, param16, param17, param18, param19, param20, param21, param22, param23, param24, param25, param26, param27, param28);

                    return_Value = Convert.ToInt32(rval.Value);
                    // Same rule as the other writes: zero or more commits, a negative code rolls
                    // back.
                    if (return_Value >= 0)
                    {
                        Transaction.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        Transaction.Rollback();
                        // The negative code is handed on to the caller unchanged, with its text
                        // placed in errorDesc.
                        GetErrorDescription(return_Value, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    // Skips Rollback when the transaction has already completed, such as when
                    // SaveChanges throws after Commit.
                    if (Transaction.UnderlyingTransaction.Connection != null) Transaction.Rollback();
                    return_Value = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return return_Value;
            }
        }

        /// <summary>
        /// Updates one IRN2 row, chosen by ItemIRN2_ID, with 30 values taken from separate
        /// arguments; Bunchweight is an int here, so it goes to the procedure as an integer. Runs
        /// in its own transaction with the same commit, rollback and error-text rules as the other
        /// writes.
        /// </summary>
        public virtual int Irntwo_Edit(int ItemIRN2_ID, int ItemId, string ItemValue, string HeatNo, string CUNo, string Remarks, string CRCScarp, string Riser, string FloorMetal, string Turning, string RejectionScarp, string Carburiser, string FERROSILICON, string FeSiMagnesium, string Innoculant, string MsScrap, string Cooper, string FeManganase, string OtherMetal, string ChargeInKG, string Other1, string Other2, string Other3, string Other4, int Bunchweight, string Carbon, string Nikal, string Boron, string BismuthMetal, string SorelMetal, ref string errorDesc)
        {
            errorDesc = "";
            SqlParameter rval = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            rval.Direction = System.Data.ParameterDirection.Output;
            SqlParameter param1 = new SqlParameter("pItemIRN2_ID", ItemIRN2_ID);
            SqlParameter param2 = new SqlParameter("pItemId", ItemId);
            SqlParameter param3 = new SqlParameter("pItemValue", ItemValue);
            SqlParameter param4 = new SqlParameter("pHeatNo", HeatNo);
            SqlParameter param5 = new SqlParameter("pCUNo", CUNo);
            SqlParameter param6 = new SqlParameter("pRemarks", Remarks);
            SqlParameter param7 = new SqlParameter("pCRCScarp", CRCScarp);
            SqlParameter param8 = new SqlParameter("pRiser", Riser);
            SqlParameter param9 = new SqlParameter("pFloorMetal", FloorMetal);
            SqlParameter param10 = new SqlParameter("pTurning", Turning);
            SqlParameter param11 = new SqlParameter("pRejectionScarp", RejectionScarp);
            SqlParameter param12 = new SqlParameter("pCarburiser", Carburiser);
            SqlParameter param13 = new SqlParameter("pFERROSILICON", FERROSILICON);
            SqlParameter param14 = new SqlParameter("pFeSiMagnesium", FeSiMagnesium);
            SqlParameter param15 = new SqlParameter("pInnoculant", Innoculant);
            SqlParameter param16 = new SqlParameter("pMsScrap", MsScrap);
            SqlParameter param17 = new SqlParameter("pCooper", Cooper);
            SqlParameter param18 = new SqlParameter("pFeManganase", FeManganase);
            SqlParameter param19 = new SqlParameter("pOtherMetal", OtherMetal);
            SqlParameter param20 = new SqlParameter("pChargeInKG", ChargeInKG);
            SqlParameter param21 = new SqlParameter("pOther1", Other1);
            SqlParameter param22 = new SqlParameter("pOther2", Other2);
            SqlParameter param23 = new SqlParameter("pOther3", Other3);
            SqlParameter param24 = new SqlParameter("pOther4", Other4);
            SqlParameter param25 = new SqlParameter("pBunchweight", Bunchweight);
            SqlParameter param26 = new SqlParameter("pCarbon", Carbon);
            SqlParameter param27 = new SqlParameter("pNikal", Nikal);
            SqlParameter param28 = new SqlParameter("pBoron", Boron);
            SqlParameter param29 = new SqlParameter("pBismuthMetal", BismuthMetal);
            SqlParameter param30 = new SqlParameter("pSorelMetal", SorelMetal);
            // Opens the transaction after all parameters are built, so an error while building
            // them would never leave a transaction open.
            using (var Transaction = Database.BeginTransaction())
            {
                int return_Value = 0;

                try
                {
                    // The same update procedure that FuranceLogSheet_Edit calls for each IRN2 row.
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_ItemIRN2_Edit @pItemIRN2_ID,@pItemId,@pItemValue,@pHeatNo,@pCUNo,@pRemarks,@pCRCScarp,@pRiser,@pFloorMetal,@pTurning,@pRejectionScarp,@pCarburiser,@pFERROSILICON,@pFeSiMagnesium,@pInnoculant,@pMsScrap,@pCooper,@pFeManganase,@pOtherMetal,@pChargeInKG,@pOther1,@pOther2,@pOther3,@pOther4,@pBunchweight,@pCarbon,@pNikal,@pBoron,@pBismuthMetal,@pSorelMetal", rval, param1, param2, param3, param4, param5, param6, param7, param8, param9, param10, param11, param12, param13, param14, param15, param16, param17, param18, param19, param20, param21, param22, param23, param24, param25, param26, param27, param28, param29, param30);

                    return_Value = Convert.ToInt32(rval.Value);
                    // Commits when the update code is zero or more.
                    if (return_Value >= 0)
                    {
                        Transaction.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        Transaction.Rollback();
                        // The lookup runs after the rollback, so it uses the connection outside
                        // the discarded transaction.
                        GetErrorDescription(return_Value, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    // The exception path: rolls back only if the transaction is still open, then
                    // reports -1 with the exception message.
                    if (Transaction.UnderlyingTransaction.Connection != null) Transaction.Rollback();
                    return_Value = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return return_Value;
            }
        }

        /// <summary>
        /// Updates an existing header and then, in the same transaction, inserts the given
        /// FuranceLogSheetIRN1 and FuranceLogSheetIRN2 rows through the insert procedures and
        /// updates the given IRN2 rows in place through the edit procedure. The sequence, the
        /// gating on return_Value and the way failures are handled match FuranceLogSheet_AddNew,
        /// except that the header id comes in as an ordinary argument instead of a ref output.
        /// </summary>
        public virtual int FuranceLogSheet_Edit(int FuranceId, string UnitName, DateTime Date, string DayShiftOperator, string Shift, string StartMeterReading, string StopMeterReading, string TotalUnits, string TotalMelting, string UnitPerKg, string IsActive, string UserID, string FinalYear, string Status, string NetProduction, string FloorMetal, string Rejection, string Riserweight, string SlagWeight, List<FuranceLogSheetIRN1> ListSalesFuranceLogSheetIRN1, List<FuranceLogSheetIRN2> ListSalesFuranceLogSheetIRN2, List<IRN2> ListIRN2, int ShiftMasterid, decimal BunchWeight, ref string errorDesc)
        {
            errorDesc = "";
            SqlParameter rval = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            rval.Direction = System.Data.ParameterDirection.Output;
            // Unlike FuranceLogSheet_AddNew, the id is an input here that names the header to
            // update.
            SqlParameter param1 = new SqlParameter("pFuranceId", FuranceId);
            SqlParameter param2 = new SqlParameter("pUnitName", UnitName); 
            SqlParameter param3 = new SqlParameter("pDate", Date);
            SqlParameter param4 = new SqlParameter("pDayShiftOperator", DayShiftOperator);
            SqlParameter param5 = new SqlParameter("pShift", Shift);
            SqlParameter param6 = new SqlParameter("pStartMeterReading", StartMeterReading);
            SqlParameter param7 = new SqlParameter("pStopMeterReading", StopMeterReading);
            SqlParameter param8 = new SqlParameter("pTotalUnits", TotalUnits);
            SqlParameter param9 = new SqlParameter("pTotalMelting", TotalMelting);
            SqlParameter param10 = new SqlParameter("pUnitPerKg", UnitPerKg);
            SqlParameter param11 = new SqlParameter("pIsActive", IsActive);
            SqlParameter param12 = new SqlParameter("pUserID", UserID);
            SqlParameter param13 = new SqlParameter("pFinalYear", FinalYear);
            SqlParameter param14 = new SqlParameter("pStatus", Status);

            SqlParameter param15 = new SqlParameter("pNetProduction", NetProduction);
            SqlParameter param16 = new SqlParameter("pFloorMetal", FloorMetal);
            SqlParameter param17 = new SqlParameter("pRejection", Rejection);
            SqlParameter param18 = new SqlParameter("pRiserweight", Riserweight);
            SqlParameter param19 = new SqlParameter("pSlagWeight", SlagWeight);
            SqlParameter param20 = new SqlParameter("pShiftMasterid", ShiftMasterid);
            SqlParameter param21 = new SqlParameter("pBunchWeight", BunchWeight);

            using (var Transaction = Database.BeginTransaction())
            {
                int return_Value = 0;
                try
                {
                    // Runs the header update; only its return code comes back, in rval.
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_FuranceLogSheet_Edit @pFuranceId,@pUnitName, @pDate, @pDayShiftOperator,@pShift,@pStartMeterReading,@pStopMeterReading,@pTotalUnits, @pTotalMelting,@pUnitPerKg,@pIsActive,@pUserID,@pFinalYear,@pStatus,@pNetProduction,@pFloorMetal,@pRejection,@pRiserweight,@pSlagWeight,@pShiftMasterid,@pBunchWeight", rval, param1, param2, param3, param4, param5, param6, param7, param8, param9, param10, param11, param12, param13, param14, param15, param16, param17, param18, param19, param20, param21);

                    return_Value = Convert.ToInt32(rval.Value);
                    if (return_Value >= 0)
                    {
                        // param1 is an input parameter, so reading its Value back returns the id
                        // passed in, and the detail rows use the caller's id. An id of zero or
                        // less skips all detail blocks, and a success code still commits the
                        // header update.
                        FuranceId = Convert.ToInt32(param1.Value);
                        // IRN1 rows passed here are sent to the insert procedure, so each one
                        // becomes a new detail row under this header.
                        if (FuranceId>0 && ListSalesFuranceLogSheetIRN1!=null)
                        {
                            if (ListSalesFuranceLogSheetIRN1.Count > 0)
                            {
                                foreach (FuranceLogSheetIRN1 salesFuranceLogSheetIRN1 in ListSalesFuranceLogSheetIRN1)
                                {
                                    // Fresh parameter objects for every row, since each execution
                                    // builds its own command.
                                    SqlParameter rval1 = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
                                    rval1.Direction = System.Data.ParameterDirection.Output;
                                    SqlParameter param1s = new SqlParameter("pFuranceId", FuranceId);
                                    SqlParameter param2s = new SqlParameter("pHeatNo", salesFuranceLogSheetIRN1.HeatNo);
                                    SqlParameter param3s = new SqlParameter("pCuNo", salesFuranceLogSheetIRN1.CuNo);
                                    SqlParameter param4s = new SqlParameter("pMetalGrade", salesFuranceLogSheetIRN1.MetalGrade);
                                    SqlParameter param5s = new SqlParameter("pLiningHtNo", salesFuranceLogSheetIRN1.LiningHtNo);
                                    SqlParameter param6s = new SqlParameter("pStartNo", salesFuranceLogSheetIRN1.StartNo);
                                    SqlParameter param7s = new SqlParameter("pStopTime", salesFuranceLogSheetIRN1.StopTime);
                                    SqlParameter param8s = new SqlParameter("pVoltageInPanel", salesFuranceLogSheetIRN1.VoltageInPanel);
                                    SqlParameter param9s = new SqlParameter("pKWInPanel", salesFuranceLogSheetIRN1.KWInPanel);
                                    SqlParameter param10s = new SqlParameter("pCE", salesFuranceLogSheetIRN1.CE);
                                    SqlParameter param11s = new SqlParameter("pCarbon", salesFuranceLogSheetIRN1.Carbon);
                                    SqlParameter param12s = new SqlParameter("pSilicon", salesFuranceLogSheetIRN1.Silicon);
                                    SqlParameter param13s = new SqlParameter("pAddedSilicon", salesFuranceLogSheetIRN1.AddedSilicon);
                                    SqlParameter param14s = new SqlParameter("pPouredBoxNo", salesFuranceLogSheetIRN1.PouredBoxNo);
                                    SqlParameter param15s = new SqlParameter("pDrgNo", salesFuranceLogSheetIRN1.DrgNo);
                                    SqlParameter param16s = new SqlParameter("pTappingTemp", salesFuranceLogSheetIRN1.TappingTemp);
                                    SqlParameter param17s = new SqlParameter("pOther1", salesFuranceLogSheetIRN1.Other1);
                                    SqlParameter param18s = new SqlParameter("pOther2", salesFuranceLogSheetIRN1.Other2);
                                    SqlParameter param19s = new SqlParameter("pOther3", salesFuranceLogSheetIRN1.Other3);
                                    SqlParameter param20s = new SqlParameter("pOther4", salesFuranceLogSheetIRN1.Other4);
                                    SqlParameter param21s = new SqlParameter("pstartdate", salesFuranceLogSheetIRN1.startdate);
                                    SqlParameter param22s = new SqlParameter("penddate", salesFuranceLogSheetIRN1.enddate);
                                    SqlParameter param23s = new SqlParameter("ptotaltime", salesFuranceLogSheetIRN1.totaltime);
                                    SqlParameter param24s = new SqlParameter("ptotalminit", salesFuranceLogSheetIRN1.totalminit);
                                    SqlParameter param25s = new SqlParameter("pAddedCarbon", salesFuranceLogSheetIRN1.AddedCarbon);
                                    SqlParameter param26s = new SqlParameter("pAddedFerroSilicon", salesFuranceLogSheetIRN1.AddedFerroSilicon);
                                    SqlParameter param27s = new SqlParameter("pBunchWeight", salesFuranceLogSheetIRN1.BunchWeight);
                                    SqlParameter param28s = new SqlParameter("pAddedCrcScrap", salesFuranceLogSheetIRN1.AddedCrcScrap);

                                    // The same insert call as in FuranceLogSheet_AddNew, bound by
                                    // name to this header's id.
                                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_FuranceLogSheetIRN1_AddNew @pFuranceId,@pHeatNo,@pCuNo, @pMetalGrade,@pLiningHtNo, @pStartNo,@pStopTime,@pVoltageInPanel,@pKWInPanel,@pCE,@pCarbon,@pSilicon,@pAddedSilicon,@pPouredBoxNo,@pDrgNo,@pTappingTemp,@pOther1,@pOther2,@pOther3,@pOther4,@pstartdate,@penddate,@ptotaltime,@ptotalminit,@pAddedCarbon,@pAddedFerroSilicon,@pBunchWeight,@pAddedCrcScrap", rval1, param1s, param2s, param3s, param4s, param5s, param6s, param7s, param8s, param9s, param10s, param11s, param12s, param13s, param14s, param15s, param16s, param17s, param18s, param19s, param20s, param21s, param22s, param23s, param24s, param25s, param26s, param27s, param28s);

                                    return_Value = Convert.ToInt32(rval1.Value);
                                    // Rolls back the header update along with any rows already
                                    // inserted, looks up the text and ends the loop with a
                                    // negative code, so the later blocks and the commit are
                                    // skipped.
                                    if (return_Value < 0)
                                    {
                                        Transaction.Rollback();
                                        GetErrorDescription(return_Value, ref errorDesc);
                                        break;
                                    }
                                }
                            }
                        }
                        // Runs only after the header and every IRN1 row succeeded.
                        if (return_Value >= 0 && FuranceId > 0 && ListSalesFuranceLogSheetIRN2 != null)
                        {
                            if (ListSalesFuranceLogSheetIRN2.Count > 0)
                            {
                                // FuranceLogSheetIRN2 rows are inserted through the same insert
                                // procedure used by FuranceLogSheet_AddNew.
                                foreach (FuranceLogSheetIRN2 salesFuranceLogSheetIRN2 in ListSalesFuranceLogSheetIRN2)
                                {
                                    SqlParameter rval2 = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
                                    rval2.Direction = System.Data.ParameterDirection.Output;
                                    SqlParameter param1s = new SqlParameter("pFuranceId", FuranceId);
                                    SqlParameter param2s = new SqlParameter("pHeatNo", salesFuranceLogSheetIRN2.HeatNo);
                                    SqlParameter param3s = new SqlParameter("pCuNo", salesFuranceLogSheetIRN2.CuNo);
                                    SqlParameter param4s = new SqlParameter("pCRCScarp", salesFuranceLogSheetIRN2.CRCScarp);
                                    SqlParameter param5s = new SqlParameter("pRiser", salesFuranceLogSheetIRN2.Riser);
                                    SqlParameter param6s = new SqlParameter("pFloorMetal", salesFuranceLogSheetIRN2.FloorMetal);
                                    SqlParameter param7s = new SqlParameter("pTurning", salesFuranceLogSheetIRN2.Turning);
                                    SqlParameter param8s = new SqlParameter("pRejectionScarp", salesFuranceLogSheetIRN2.RejectionScarp);
                                    SqlParameter param9s = new SqlParameter("pCarburiser", salesFuranceLogSheetIRN2.Carburiser);
                                    SqlParameter param10s = new SqlParameter("pFesilicon", salesFuranceLogSheetIRN2.Fesilicon);
                                    SqlParameter param11s = new SqlParameter("pFeSiMagnesium", salesFuranceLogSheetIRN2.FeSiMagnesium);
                                    SqlParameter param12s = new SqlParameter("pInnoculant", salesFuranceLogSheetIRN2.Innoculant);
                                    SqlParameter param13s = new SqlParameter("pMsScrap", salesFuranceLogSheetIRN2.MsScrap);
                                    SqlParameter param14s = new SqlParameter("pCooper", salesFuranceLogSheetIRN2.Cooper);
                                    SqlParameter param15s = new SqlParameter("pFeManganase", salesFuranceLogSheetIRN2.FeManganase);
                                    SqlParameter param16s = new SqlParameter("pOtherMetal", salesFuranceLogSheetIRN2.OtherMetal);
                                    SqlParameter param17s = new SqlParameter("pChargeInKG", salesFuranceLogSheetIRN2.ChargeInKG);
                                    SqlParameter param18s = new SqlParameter("pOther1", salesFuranceLogSheetIRN2.Other1);
                                    SqlParameter param19s = new SqlParameter("pOther2", salesFuranceLogSheetIRN2.Other2);
                                    SqlParameter param20s = new SqlParameter("pOther3", salesFuranceLogSheetIRN2.Other3);
                                    SqlParameter param21s = new SqlParameter("pOther4", salesFuranceLogSheetIRN2.Other4);
                                    SqlParameter param22s = new SqlParameter("pBunchweight", salesFuranceLogSheetIRN2.Bunchweight);
                                    SqlParameter param23s = new SqlParameter("pCarbon", salesFuranceLogSheetIRN2.Carbon);
                                    SqlParameter param24s = new SqlParameter("pNikal", salesFuranceLogSheetIRN2.Nikal);
                                    SqlParameter param25s = new SqlParameter("pBoron", salesFuranceLogSheetIRN2.Boron);
                                    SqlParameter param26s = new SqlParameter("pBismuthMetal", salesFuranceLogSheetIRN2.BismuthMetal);
                                    SqlParameter param27s = new SqlParameter("pSorelMetal", salesFuranceLogSheetIRN2.SorelMetal);


                                    // Only the names written in the command text reach the
                                    // procedure; the 21 placeholders here decide which values are
                                    // sent.
                                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_FuranceLogSheetIRN2_AddNew @pFuranceId,@pHeatNo,@pCuNo, @pCRCScarp,@pRiser, @pFloorMetal,@pTurning,@pRejectionScarp,@pCarburiser,@pFesilicon,@pFeSiMagnesium,@pInnoculant,@pMsScrap,@pCooper,@pFeManganase,@pOtherMetal,@pChargeInKG,@pNikal,@pBoron,@pBismuthMetal,@pSorelMetal", rval2, param1s, param2s, param3s, param4s, param5s, param6s, param7s, param8s, param9s, param10s, param11s, param12s, param13s, param14s, param15s, param16s, param17s, param24s, param25s, param26s, param27s);

                                    return_Value = Convert.ToInt32(rval2.Value);
                                    // Same failure handling as the IRN1 loop: rollback now, look
                                    // up the text, leave the loop with a negative code.
                                    if (return_Value < 0)
                                    {
                                        Transaction.Rollback();
                                        GetErrorDescription(return_Value, ref errorDesc);
                                        break;
                                    }
                                }
                            }
                        }

                        // IRN2 rows are handled differently from the other two lists: each one
                        // updates an existing row instead of adding a new one.
                        if (return_Value >= 0 && FuranceId > 0 && ListIRN2 != null)
                        {
                            if (ListIRN2.Count > 0)
                            {
                                foreach (IRN2 irn2 in ListIRN2)
                                {
                                    SqlParameter rval3 = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
                                    rval3.Direction = System.Data.ParameterDirection.Output;
                                    // The row's own ItemIRN2_ID chooses which IRN2 row the edit
                                    // procedure updates.
                                    SqlParameter param1s = new SqlParameter("pItemIRN2_ID", irn2.ItemIRN2_ID);
                                    SqlParameter param2s = new SqlParameter("pFuranceId", FuranceId);
                                    SqlParameter param3s = new SqlParameter("pItemId", irn2.ItemId);
                                    SqlParameter param4s = new SqlParameter("pItemValue", irn2.ItemValue);
                                    SqlParameter param5s = new SqlParameter("pHeatNo", irn2.HeatNo);
                                    SqlParameter param6s = new SqlParameter("pCUNo", irn2.CUNo);
                                    SqlParameter param7s = new SqlParameter("pRemarks", irn2.Remarks);
                                    SqlParameter param8s = new SqlParameter("pCRCScarp", irn2.CRCScarp);
                                    SqlParameter param9s = new SqlParameter("pRiser", irn2.Riser);
                                    SqlParameter param10s = new SqlParameter("pFloorMetal", irn2.FloorMetal);
                                    SqlParameter param11s = new SqlParameter("pTurning", irn2.Turning);
                                    SqlParameter param12s = new SqlParameter("pRejectionScarp", irn2.RejectionScarp);
                                    SqlParameter param13s = new SqlParameter("pCarburiser", irn2.Carburiser);
                                    SqlParameter param14s = new SqlParameter("pFERROSILICON", irn2.FERROSILICON);
                                    SqlParameter param15s = new SqlParameter("pFeSiMagnesium", irn2.FeSiMagnesium);
                                    SqlParameter param16s = new SqlParameter("pInnoculant", irn2.Innoculant);
                                    SqlParameter param17s = new SqlParameter("pMsScrap", irn2.MsScrap);
                                    SqlParameter param18s = new SqlParameter("pCooper", irn2.Cooper);
                                    SqlParameter param19s = new SqlParameter("pFeManganase", irn2.FeManganase);
                                    SqlParameter param20s = new SqlParameter("pOtherMetal", irn2.OtherMetal);
                                    SqlParameter param21s = new SqlParameter("pChargeInKG", irn2.ChargeInKG);
                                    SqlParameter param22s = new SqlParameter("pOther1", irn2.Other1);
                                    SqlParameter param23s = new SqlParameter("pOther2", irn2.Other2);
                                    SqlParameter param24s = new SqlParameter("pOther3", irn2.Other3);
                                    SqlParameter param25s = new SqlParameter("pOther4", irn2.Other4);
                                    SqlParameter param26s = new SqlParameter("pCarbon", irn2.Carbon);
                                    SqlParameter param27s = new SqlParameter("pNikal", irn2.Nikal);
                                    SqlParameter param28s = new SqlParameter("pBoron", irn2.Boron);
                                    SqlParameter param29s = new SqlParameter("pBismuthMetal", irn2.BismuthMetal);
                                    SqlParameter param30s = new SqlParameter("pSorelMetal", irn2.SorelMetal);
                                    SqlParameter param31s = new SqlParameter("pBunchweight", irn2.Bunchweight);
                                    // Updates one IRN2 row by its id through the same procedure as
                                    // Irntwo_Edit, inside the shared transaction.
                                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_ItemIRN2_Edit @pItemIRN2_ID,@pItemId,@pItemValue,@pHeatNo,@pCUNo,@pRemarks,@pCRCScarp,@pRiser,@pFloorMetal,@pTurning,@pRejectionScarp,@pCarburiser,@pFERROSILICON,@pFeSiMagnesium,@pInnoculant,@pMsScrap,@pCooper,@pFeManganase,@pOtherMetal,@pChargeInKG,@pOther1,@pOther2,@pOther3,@pOther4,@pBunchweight,@pCarbon,@pNikal,@pBoron,@pBismuthMetal,@pSorelMetal", rval3, param1s, param2s, param3s, param4s, param5s, param6s, param7s, param8s, param9s, param10s, param11s, param12s, param13s, param14s, param15s, param16s, param17s, param18s, param19s, param20s, param21s, param22s, param23s, param24s, param25s, param26s, param27s, param28s, param29s, param30s, param31s);

                                    return_Value = Convert.ToInt32(rval3.Value);
                                    // A failing update rolls back the header update and every
                                    // detail change made earlier in this call.
                                    if (return_Value < 0)
                                    {
                                        Transaction.Rollback();
                                        GetErrorDescription(return_Value, ref errorDesc);
                                        break;
                                    }
                                }
                            }
                        }
                        // Commit happens only when every step returned zero or more; a rollback
                        // inside a loop leaves a negative code, so a finished transaction is never
                        // committed.
                        if (return_Value >= 0)
                        {
                            Transaction.Commit();
                            this.SaveChanges();
                        }
                    }
                    else
                    {
                        // The header update failed, so no detail rows were attempted and the
                        // transaction is discarded.
                        Transaction.Rollback();
                        GetErrorDescription(return_Value, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    // Rolls back only if the transaction is still open; a transaction that has
                    // already committed or rolled back has a null connection.
                    if (Transaction.UnderlyingTransaction.Connection != null) Transaction.Rollback();
                    return_Value = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return return_Value;
            }
        }

        /// <summary>
        /// SqlQuery maps each result column onto the FuranceLogSheet property of the same name, and
        /// ToList runs the query at once, so the reader is closed before the list is returned. The
        /// meaning of the FuranceId filter is decided by the procedure, not here.
        /// </summary>
        public virtual List<FuranceLogSheet> FuranceLogSheet_GetAll(int FuranceId)
        {
            SqlParameter param1 = new SqlParameter("pFuranceId", FuranceId);
            return Database.SqlQuery<FuranceLogSheet>("Sp_FuranceLogSheet_GetAll @pFuranceId", param1).ToList();
        }
        /// <summary>
        /// Returns IRN2 rows from the GetAll procedure, filtered by both ids as the procedure
        /// decides; results are materialized at once by ToList.
        /// </summary>
        public virtual List<IRN2> ItemIRN2_GetAll(int ItemIRN2_ID,int FuranceId)
        {
            SqlParameter param1 = new SqlParameter("pItemIRN2_ID", ItemIRN2_ID);
            SqlParameter param2 = new SqlParameter("pFuranceId", FuranceId);
            return Database.SqlQuery<IRN2>("Sp_ItemIRN2_GetAll @pItemIRN2_ID,@pFuranceId", param1,param2).ToList();
        }
        /// <summary>
        /// Calls the same procedure with the same arguments as ItemIRN2_GetAll, so both methods
        /// return the same rows for the same inputs.
        /// </summary>
        public virtual List<IRN2> ItemIRN2_GetAllS(int ItemIRN2_ID, int FuranceId)
        {
            SqlParameter param1 = new SqlParameter("pItemIRN2_ID", ItemIRN2_ID);
            SqlParameter param2 = new SqlParameter("pFuranceId", FuranceId);
            return Database.SqlQuery<IRN2>("Sp_ItemIRN2_GetAll @pItemIRN2_ID,@pFuranceId", param1, param2).ToList();
        }
        /// <summary>
        /// Returns FuranceLogSheetIRN1 rows for the given ids, mapped by column name onto the row
        /// type.
        /// </summary>
        public virtual List<FuranceLogSheetIRN1> FuranceLogSheetIRN1_GetAll(int IRN1ID, int FuranceId)
        {
            
            SqlParameter param1 = new SqlParameter("pIRN1ID", IRN1ID);
            SqlParameter param2 = new SqlParameter("pFuranceId", FuranceId);
            try
            {
                // On success this return ends the method and the code after the catch does not
                // run.
                return Database.SqlQuery<FuranceLogSheetIRN1>("Sp_FuranceLogSheetIRN1_GetAll @pIRN1ID,@pFuranceId",param1, param2).ToList();
            }
            catch (Exception  ex )
            {
                // The message is kept only in a local, so the first failure is neither reported
                // nor rethrown.
                var errorMessage = ex.Message;
               
            }
            // Runs the same query a second time with the same parameter objects; an exception from
            // this second attempt is not caught here and reaches the caller.
            return  Database.SqlQuery<FuranceLogSheetIRN1>("Sp_FuranceLogSheetIRN1_GetAll @pIRN1ID,@pFuranceId", param1, param2).ToList();
        }
    }


}
