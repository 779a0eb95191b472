/*
 * Wraps one Entity Framework 6 context around a set of SQL Server stored procedures for CNC
 * machine production records: a header row, "one" detail rows and "two" tool rows. Each add or
 * edit method builds SqlParameters, runs a procedure inside its own transaction and reads the
 * procedure's integer return code. It commits on zero or positive codes, and rolls back and looks
 * up a message through GetErrorDescription on negative ones. Callers get the code back, with the
 * message in the ref errorDesc argument. The GetAll methods map procedure result sets straight
 * onto entity lists, with no transaction.
 */
namespace SoldaFen.ContextClass
{

    using LORVENEXClassLibrary;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Data.Entity;
    using System.Data.SqlClient;
    using System.Linq;

    /// <summary>
    /// Every public method opens and ends its own transaction, so one instance can serve calls in
    /// sequence, but the calls are not grouped into a larger unit of work.
    /// </summary>
    public class CncMachineDbContext : DbContext
    {
        /// <summary>
        /// Both steps run on every construction, before any query, so every instance uses the
        /// configured connection string rather than one derived by convention.
        /// </summary>
        public CncMachineDbContext()
        {
            // Passing null turns off database initialization for this context type, so EF never
            // creates or alters the schema and the procedures and tables must already exist.
            Database.SetInitializer<CncMachineDbContext>(null);
            // ConnectionStrings returns null for an unknown name, so a missing
            // "LORVENEXConnectionStrings" entry makes this line throw a NullReferenceException and
            // the context cannot be built.
            Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }

        /// <summary>
        /// The set is named User but holds CncMachinProduction entities; the methods below use
        /// stored procedures rather than this set.
        /// </summary>
        public DbSet<CncMachinProduction> User { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // MapToStoredProcedures makes EF send inserts, updates and deletes of
            // CncMachinProduction through stored procedures named by EF's conventions, not through
            // generated SQL.
            modelBuilder.Entity<CncMachinProduction>().MapToStoredProcedures();
        }

        /// <summary>
        /// The error number is passed in and the text comes back through an output parameter. It is
        /// called after a rollback, outside any transaction of its own, and any exception it raises
        /// reaches the caller's catch block.
        /// </summary>
        public void GetErrorDescription(int ErrorNo, ref string ErrorDesc)
        {
            SqlParameter param1 = new SqlParameter("pErrorNo", ErrorNo);
            // The output size of 200 means longer descriptions from the procedure are cut to 200
            // characters.
            SqlParameter param2 = new SqlParameter("pErrorDesc", SqlDbType.VarChar, 200);
            param2.Direction = ParameterDirection.Output;
            param2.Value = "";

            Database.ExecuteSqlCommand("spErrors_GetErrorDesc @pErrorNo, @pErrorDesc out", param1, param2);
            // A NULL output value converts to an empty string here rather than throwing.
            ErrorDesc = Convert.ToString(param2.Value);
        }


        #region Cncmachine_comman
        /// <summary>
        /// Returns the procedure's code, or -1 on an exception. Cmpid receives the id written by
        /// the procedure's OUT parameter, and errorDesc is emptied first so a stale message never
        /// survives a success.
        /// </summary>
        public virtual int Cncmachine_AddNew(string DocNo, string MetalType, DateTime Date, int dayShift, int NightShift, ref int Cmpid, int MachinMasterId, ref string errorDesc)
        {
            errorDesc = "";
            // The name @ReturnValue matches the variable in "Exec @ReturnValue = ..." below, which
            // is how the procedure's RETURN value reaches C#; Direction must be Output or the
            // value is not read back.
            var ret = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            ret.Direction = System.Data.ParameterDirection.Output;
            var param = new SqlParameter("pDocNo", DocNo);
            var param2 = new SqlParameter("pMetalType", MetalType);
            var param3 = new SqlParameter("pDate", Date);
            var param4 = new SqlParameter("pdayShift", dayShift);
            var param5 = new SqlParameter("pNightShift", NightShift);
            // pCmpid has no value, only a type and Output direction, and it is matched by the OUT
            // keyword in the command text; without both, the new id would not come back.
            var param6 = new SqlParameter("pCmpid", System.Data.SqlDbType.Int);
            param6.Direction = System.Data.ParameterDirection.Output;
            var param13 = new SqlParameter("pMachinMasterId", MachinMasterId);

            // The transaction is disposed on leaving the using block, which rolls back any work
            // not yet committed or rolled back.
            using (var dbContextTransaction = Database.BeginTransaction())
            {
                int ret1 = 0;
                try
                {
                    // Arguments in "Exec proc @a, @b" are bound to the procedure by position, so
                    // the order of names in this string must match the procedure's declared
                    // parameter order. The SqlParameter list only has to supply each name once, in
                    // any order.
                    Database.ExecuteSqlCommand(@"Exec @ReturnValue = Sp_CncMachine_AddNew  @pDocNo,@pMetalType,@pDate,@pdayShift,@pNightShift,@pCmpid OUT,@pMachinMasterId",
                        ret, param, param2, param3, param4, param5, param6, param13);

                    ret1 = Convert.ToInt32(ret.Value);
                    // Cmpid is copied even when the code is negative, so on failure the caller
                    // receives whatever the procedure left in the OUT parameter.
                    Cmpid = Convert.ToInt32(param6.Value);
                    // Negative codes are error numbers understood by spErrors_GetErrorDesc; for
                    // example, a return of -3 rolls back and puts the description stored for -3
                    // into errorDesc, and the method still returns -3.
                    if (ret1 < 0)
                    {
                        dbContextTransaction.Rollback();
                        GetErrorDescription(ret1, ref errorDesc);
                    }
                    else
                    {

                        dbContextTransaction.Commit();
                        // SaveChanges runs after Commit, so any entity changes tracked by this
                        // context are saved outside the transaction just committed; if it throws,
                        // the catch reports -1 even though the procedure's work stays committed.
                        SaveChanges();
                    }
                }
                catch (Exception ex)
                {
                    // A SqlTransaction's Connection becomes null once it is committed or rolled
                    // back, so this check skips a second rollback when the exception came after
                    // Commit or after the rollback in the error branch.
                    if (dbContextTransaction.UnderlyingTransaction.Connection != null) dbContextTransaction.Rollback();
                    ret1 = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                // The code is returned from inside the using block, so the transaction is disposed
                // after the value is fixed.
                return ret1;
            }
        }

        /// <summary>
        /// Adds one "one" detail row under header CncId. Most measurements travel as strings and
        /// are passed to the procedure unchanged. A null string leaves its SqlParameter without a
        /// value, which is not sent, so the command fails and the catch returns -1.
        /// </summary>
        public virtual int Cncmachineone_AddNew(int CncId, string TimeFromTo, int DrawingNo, string OperatorName, int JobTitle, string CycleTimeMachin, string CycleTimeClamp, string TotalTime, string TargetQuantity, string TargetActual, string Remarks, string RequiredDimensions, string RequiredDimensionstwo, string RequiredDimensionsthree, string ActualDimensions, string ReadingOpening, string ReadingClosing, string TotalReading, string TimeFromEnd, string CycleTotalTime, string RequiredDimensionsfour, string RequiredDimensionsfive, string ActualDimensionstwo, string ActualDimensionsthree, string ActualDimensionsfour, string ActualDimensionsfive, ref string errorDesc)
        {
            errorDesc = "";
            var ret = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            ret.Direction = System.Data.ParameterDirection.Output;
            var param = new SqlParameter("pCncId", CncId);
            var param2 = new SqlParameter("pTimeFromTo", TimeFromTo);
            var param3 = new SqlParameter("pDrawingNo", DrawingNo);
            var param4 = new SqlParameter("pOperatorName", OperatorName);
            var param5 = new SqlParameter("pJobTitle", JobTitle);
            var param6 = new SqlParameter("pCycleTimeMachin", CycleTimeMachin);
            var param7 = new SqlParameter("pCycleTimeClamp", CycleTimeClamp);
            var param8 = new SqlParameter("pTotalTime", TotalTime);
            var param9 = new SqlParameter("pTargetQuantity", TargetQuantity);
            var param10 = new SqlParameter("pTargetActual", TargetActual);
            var param11 = new SqlParameter("pRemarks", Remarks);
            var param12 = new SqlParameter("pRequiredDimensions", RequiredDimensions);
            var param13 = new SqlParameter("pRequiredDimensionstwo", RequiredDimensionstwo);
            var param14 = new SqlParameter("pRequiredDimensionsthree", RequiredDimensionsthree);
            var param15 = new SqlParameter("pActualDimensions", ActualDimensions);
            var param16 = new SqlParameter("pReadingOpening", ReadingOpening);
            var param17 = new SqlParameter("pReadingClosing", ReadingClosing);
            var param18 = new SqlParameter("pTotalReading", TotalReading);
            var param20 = new SqlParameter("pTimeFromEnd", TimeFromEnd);
            var param21 = new SqlParameter("pCycleTotalTime", CycleTotalTime);
            var param22 = new SqlParameter("pRequiredDimensionsfour", RequiredDimensionsfour);
            var param23 = new SqlParameter("pRequiredDimensionsfive", RequiredDimensionsfive);
            var param24 = new SqlParameter("pActualDimensionstwo", ActualDimensionstwo);
            var param25 = new SqlParameter("pActualDimensionsthree", ActualDimensionsthree);
            var param26 = new SqlParameter("pActualDimensionsfour", ActualDimensionsfour);
            var param27 = new SqlParameter("pActualDimensionsfive", ActualDimensionsfive);
            using (var dbContextTransaction = Database.BeginTransaction())
            {
                int ret1 = 0;
                try
                {
                    // Here @pCncId is the eighteenth argument, after @pTotalReading. That is the
                    // position the procedure expects, though the C# signature takes CncId first,
                    // so adding or moving a procedure parameter means editing this string in step.
                    Database.ExecuteSqlCommand(@"Exec @ReturnValue = Sp_CncMachineone_AddNew  @pTimeFromTo,@pDrawingNo,@pOperatorName,@pJobTitle,@pCycleTimeMachin,@pCycleTimeClamp,@pTotalTime,@pTargetQuantity,@pTargetActual,@pRemarks,@pRequiredDimensions,@pRequiredDimensionstwo,@pRequiredDimensionsthree,@pActualDimensions,@pReadingOpening,@pReadingClosing,@pTotalReading,@pCncId,@pTimeFromEnd,@pCycleTotalTime,@pRequiredDimensionsfour,@pRequiredDimensionsfive,@pActualDimensionstwo,@pActualDimensionsthree,@pActualDimensionsfour,@pActualDimensionsfive",
                   ret, param2, param3, param4, param5, param6, param7, param8, param9, param10, param11, param12, param13, param14, param15, param16, param17, param18, param, param20, param21, param22, param23, param24, param25, param26, param27);

                    ret1 = Convert.ToInt32(ret.Value);
                    // pCncId is an input parameter, so this reads back the value that was sent,
                    // and CncId is passed by value, so the assignment is not seen by the caller.
                    CncId = Convert.ToInt32(param.Value);
                    if (ret1 < 0)
                    {
                        dbContextTransaction.Rollback();
                        GetErrorDescription(ret1, ref errorDesc);
                    }
                    else
                    {

                        dbContextTransaction.Commit();
                        SaveChanges();
                    }
                }
                catch (Exception ex)
                {
                    if (dbContextTransaction.UnderlyingTransaction.Connection != null) dbContextTransaction.Rollback();
                    ret1 = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return ret1;
            }
        }

        /// <summary>
        /// Adds a tool row under header CncId with the same return-code, rollback and errorDesc
        /// rules as the other add methods.
        /// </summary>
        public virtual int Cncmachinetwo_AddNew(int CncId, string ToolType, string InsertCorner, string Insert, string Make, string Reason, ref string errorDesc)
        {
            errorDesc = "";
            var ret = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            ret.Direction = System.Data.ParameterDirection.Output;
            var param = new SqlParameter("pCncId", CncId);
            var param2 = new SqlParameter("pToolType", ToolType);
            var param3 = new SqlParameter("pInsertCorner", InsertCorner);
            var param4 = new SqlParameter("pInsert", Insert);
            var param5 = new SqlParameter("pMake", Make);
            var param6 = new SqlParameter("pReason", Reason);

            using (var dbContextTransaction = Database.BeginTransaction())
            {
                int ret1 = 0;
                try
                {
                    // @pCncId goes last in this procedure call, unlike the edit call for the same
                    // table, where the row id comes first.
                    Database.ExecuteSqlCommand(@"Exec @ReturnValue = Sp_CncMachinetwo_AddNew  @pToolType,@pInsertCorner,@pInsert,@pMake,@pReason,@pCncId",
                        ret, param2, param3, param4, param5, param6, param);

                    ret1 = Convert.ToInt32(ret.Value);
                    CncId = Convert.ToInt32(param.Value);
                    if (ret1 < 0)
                    {
                        dbContextTransaction.Rollback();
                        GetErrorDescription(ret1, ref errorDesc);
                    }
                    else
                    {

                        dbContextTransaction.Commit();
                        SaveChanges();
                    }
                }
                catch (Exception ex)
                {
                    if (dbContextTransaction.UnderlyingTransaction.Connection != null) dbContextTransaction.Rollback();
                    ret1 = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return ret1;
            }
        }

        /// <summary>
        /// Runs the procedure named Sp_Sp_CncMachine_Getall and maps each result column onto the
        /// CncMachinProduction property of the same name. ToList runs the query at once, so the
        /// returned list does not depend on this context staying alive.
        /// </summary>
        public virtual List<CncMachinProduction> CncMachinProduction_GetAll(int CncId)
        {
            var param = new SqlParameter("pCncId", CncId);

            // Database.SqlQuery results are not tracked by the context, so changing the returned
            // objects and calling SaveChanges does not update the database.
            return Database.SqlQuery<CncMachinProduction>("Sp_Sp_CncMachine_Getall @pCncId", param).ToList();
        }

        /// <summary>
        /// The procedure takes the detail id first and the header id second; both are sent
        /// positionally in that order.
        /// </summary>
        public virtual List<CncMachinProductionOne> CncMachinProductionOne_GetAll(int CncId1, int CncId)
        {
            var param = new SqlParameter("pCncId", CncId);
            var param2 = new SqlParameter("pCncId1", CncId1);
            // For example, CncMachinProductionOne_GetAll(5, 2) sends pCncId1 = 5 then pCncId = 2,
            // and the procedure decides how the two ids filter the rows.
            return Database.SqlQuery<CncMachinProductionOne>("Sp_CncMachineone_Getall @pCncId1,@pCncId", param2, param).ToList();
        }

        /// <summary>
        /// Same pattern as the "one" lookup, with the tool row id first and the header id second.
        /// </summary>
        public virtual List<CncMachinProductiontwo> CncMachinProductiontwo_GetAll(int CncId2, int CncId)
        {
            var param = new SqlParameter("pCncId", CncId);
            var param2 = new SqlParameter("pCncId2", CncId2);
            return Database.SqlQuery<CncMachinProductiontwo>("Sp_CncMachinetwo_Getall @pCncId2,@pCncId", param2, param).ToList();
        }

        /// <summary>
        /// Updates header CncId. Unlike the add method, it has no OUT parameter and reports only
        /// the return code and errorDesc. A Date before the SQL datetime range's lower bound fails
        /// when the command runs and comes back as -1 with the exception message.
        /// </summary>
        public virtual int Cncmachine_Edit(int CncId, string DocNo, string MetalType, DateTime Date, int dayShift, int NightShift, int MachinMasterId, ref string errorDesc)
        {
            errorDesc = "";
            var ret = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            ret.Direction = System.Data.ParameterDirection.Output;
            var param1 = new SqlParameter("pCncId", CncId);
            var param2 = new SqlParameter("pDocNo", DocNo);
            var param4 = new SqlParameter("pMetalType", MetalType);
            var param5 = new SqlParameter("pDate", Date);
            var param6 = new SqlParameter("pdayShift", dayShift);
            var param7 = new SqlParameter("pNightShift", NightShift);
            var param14 = new SqlParameter("pMachinMasterId", MachinMasterId);
            using (var dbContextTransaction = Database.BeginTransaction())
            {
                int ret1 = 0;
                try
                {
                    // Argument order here, with @pCncId first, follows the edit procedure's
                    // signature and differs from the add procedure, which has no id argument.
                    Database.ExecuteSqlCommand(@"Exec @ReturnValue = Sp_CncMachine_Edit  @pCncId,@pDocNo,@pMetalType,@pDate,@pdayShift,@pNightShift,@pMachinMasterId",
                       ret, param1, param2, param4, param5, param6, param7, param14);
                    ret1 = Convert.ToInt32(ret.Value);
                    if (ret1 < 0)
                    {
                        dbContextTransaction.Rollback();
                        GetErrorDescription(ret1, ref errorDesc);
                    }
                    else
                    {
                        dbContextTransaction.Commit();
                        SaveChanges();
                    }
                }
                catch (Exception ex)
                {
                    if (dbContextTransaction.UnderlyingTransaction.Connection != null) dbContextTransaction.Rollback();
                    ret1 = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return ret1;
            }
        }

        /// <summary>
        /// Edits the "one" row whose id is CncId1. The parameters mirror Cncmachineone_AddNew,
        /// except that the row id replaces the header id and is sent first.
        /// </summary>
        public virtual int Cncmachineone_Edit(int CncId1, string TimeFromTo, int DrawingNo, string OperatorName, int JobTitle, string CycleTimeMachin, string CycleTimeClamp, string TotalTime, string TargetQuantity, string TargetActual, string Remarks, string RequiredDimensions, string RequiredDimensionstwo, string RequiredDimensionsthree, string ActualDimensions, string ReadingOpening, string ReadingClosing, string TotalReading, string TimeFromEnd, string CycleTotalTime, string RequiredDimensionsfour, string RequiredDimensionsfive, string ActualDimensionstwo, string ActualDimensionsthree, string ActualDimensionsfour, string ActualDimensionsfive, ref string errorDesc)
        {
            errorDesc = "";
            var ret = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            ret.Direction = System.Data.ParameterDirection.Output;
            var param = new SqlParameter("pCncId1", CncId1);
            var param2 = new SqlParameter("pTimeFromTo", TimeFromTo);
            var param3 = new SqlParameter("pDrawingNo", DrawingNo);
            var param4 = new SqlParameter("pOperatorName", OperatorName);
            var param5 = new SqlParameter("pJobTitle", JobTitle);
            var param6 = new SqlParameter("pCycleTimeMachin", CycleTimeMachin);
            var param7 = new SqlParameter("pCycleTimeClamp", CycleTimeClamp);
            var param8 = new SqlParameter("pTotalTime", TotalTime);
            var param9 = new SqlParameter("pTargetQuantity", TargetQuantity);
            var param10 = new SqlParameter("pTargetActual", TargetActual);
            var param11 = new SqlParameter("pRemarks", Remarks);
            var param12 = new SqlParameter("pRequiredDimensions", RequiredDimensions);
            var param13 = new SqlParameter("pRequiredDimensionstwo", RequiredDimensionstwo);
            var param14 = new SqlParameter("pRequiredDimensionsthree", RequiredDimensionsthree);
            var param15 = new SqlParameter("pActualDimensions", ActualDimensions);
            var param16 = new SqlParameter("pReadingOpening", ReadingOpening);
            var param17 = new SqlParameter("pReadingClosing", ReadingClosing);
            var param18 = new SqlParameter("pTotalReading", TotalReading);
            var param19 = new SqlParameter("pTimeFromEnd", TimeFromEnd);
            var param20 = new SqlParameter("pCycleTotalTime", CycleTotalTime);
            var param21 = new SqlParameter("pRequiredDimensionsfour", RequiredDimensionsfour);
            var param22 = new SqlParameter("pRequiredDimensionsfive", RequiredDimensionsfive);
            var param23 = new SqlParameter("pActualDimensionstwo", ActualDimensionstwo);
            var param24 = new SqlParameter("pActualDimensionsthree", ActualDimensionsthree);
            var param25 = new SqlParameter("pActualDimensionsfour", ActualDimensionsfour);
            var param26 = new SqlParameter("pActualDimensionsfive", ActualDimensionsfive);
            using (var dbContextTransaction = Database.BeginTransaction())
            {
                int ret1 = 0;
                try
                {
                    // All twenty-six arguments are positional, so a name placed in the wrong slot
                    // sends its value into a different procedure parameter, or fails if the types
                    // differ.
                    Database.ExecuteSqlCommand(@"Exec @ReturnValue = Sp_CncMachineone_Edit  @pCncId1,@pTimeFromTo,@pDrawingNo,@pOperatorName,@pJobTitle,@pCycleTimeMachin,@pCycleTimeClamp,@pTotalTime,@pTargetQuantity,@pTargetActual,@pRemarks,@pRequiredDimensions,@pRequiredDimensionstwo,@pRequiredDimensionsthree,@pActualDimensions,@pReadingOpening,@pReadingClosing,@pTotalReading,@pTimeFromEnd,@pCycleTotalTime,@pRequiredDimensionsfour,@pRequiredDimensionsfive,@pActualDimensionstwo,@pActualDimensionsthree,@pActualDimensionsfour,@pActualDimensionsfive",
                        ret, param, param2, param3, param4, param5, param6, param7, param8, param9, param10, param11, param12, param13, param14, param15, param16, param17, param18, param19, param20, param21, param22, param23, param24, param25, param26);

                    ret1 = Convert.ToInt32(ret.Value);
                    if (ret1 < 0)
                    {
                        dbContextTransaction.Rollback();
                        GetErrorDescription(ret1, ref errorDesc);
                    }
                    else
                    {

                        dbContextTransaction.Commit();
                        SaveChanges();
                    }
                }
                catch (Exception ex)
                {
                    if (dbContextTransaction.UnderlyingTransaction.Connection != null) dbContextTransaction.Rollback();
                    ret1 = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return ret1;
            }
        }

        /// <summary>
        /// Edits the tool row whose id is CncId2, using the same commit, rollback and errorDesc
        /// rules as the other edit methods.
        /// </summary>
        public virtual int Cncmachinetwo_Edit(int CncId2, string ToolType, string InsertCorner, string Insert, string Make, string Reason, ref string errorDesc)
        {
            errorDesc = "";
            var ret = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            ret.Direction = System.Data.ParameterDirection.Output;
            var param = new SqlParameter("pCncId2", CncId2);
            var param2 = new SqlParameter("pToolType", ToolType);
            var param3 = new SqlParameter("pInsertCorner", InsertCorner);
            var param4 = new SqlParameter("pInsert", Insert);
            var param5 = new SqlParameter("pMake", Make);
            var param6 = new SqlParameter("pReason", Reason);

            using (var dbContextTransaction = Database.BeginTransaction())
            {
                int ret1 = 0;
                try
                {
                    // The row id leads here, while Cncmachinetwo_AddNew sends the header id last,
                    // so the two procedures must keep their own parameter orders.
                    Database.ExecuteSqlCommand(@"Exec @ReturnValue = Sp_CncMachinetwo_Edit  @pCncId2,@pToolType,@pInsertCorner,@pInsert,@pMake,@pReason",
                        ret, param, param2, param3, param4, param5, param6);

                    ret1 = Convert.ToInt32(ret.Value);
                    if (ret1 < 0)
                    {
                        dbContextTransaction.Rollback();
                        GetErrorDescription(ret1, ref errorDesc);
                    }
                    else
                    {

                        dbContextTransaction.Commit();
                        SaveChanges();
                    }
                }
                catch (Exception ex)
                {
                    if (dbContextTransaction.UnderlyingTransaction.Connection != null) dbContextTransaction.Rollback();
                    ret1 = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return ret1;
            }
        }
        #endregion
    }
}
