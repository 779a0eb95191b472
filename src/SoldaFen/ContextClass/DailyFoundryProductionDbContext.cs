/*
 * Wraps SQL Server stored procedures behind an Entity Framework 6 context: a record keyed by FpId
 * and three kinds of rows that take an FpId, each with add, edit and list calls. Every add and
 * edit method builds SqlParameters and runs one EXEC inside its own transaction. It reads the
 * procedure's return code, commits when that code is zero or more, and rolls back otherwise. A
 * negative code is then turned into text through GetErrorDescription. Add and edit callers get an
 * int status and a ref error string rather than an exception. The list methods run outside any
 * transaction and read all rows at once.
 */
using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Configuration;
using System.Data.Entity;
using System.Linq;

namespace SoldaFen.ContextClass
{
    /// <summary>
    /// Database initialization is turned off, and every read and write in this class names a stored
    /// procedure, so EF never generates schema or query SQL for these calls.
    /// </summary>
    public class DailyFoundryProductionDbContext : DbContext
    {
        public DailyFoundryProductionDbContext()
        {
            // Passing null disables the initializer for this context type, so EF neither creates
            // the database nor compares the model against it. The setting is static per type, so
            // repeating it on each construction has the same effect each time.
            Database.SetInitializer<DailyFoundryProductionDbContext>(null);
            // Replaces the connection string with the config entry of this name. If that entry is
            // absent, ConnectionStrings returns null and this line throws NullReferenceException,
            // so no context can be built. It has to run before the first command opens the
            // connection.
            Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }

        /// <summary>
        /// The only entity set in the context, used under the name it has. Because of the mapping
        /// below, its writes through SaveChanges go to stored procedures.
        /// </summary>
        public DbSet<DailyFoundryproduction> User { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // EF6 routes insert, update and delete of this entity to stored procedures named by
            // its conventions instead of generated SQL. Any SaveChanges that carries tracked
            // changes to this entity therefore needs those procedures to exist.
            modelBuilder.Entity<DailyFoundryproduction>().MapToStoredProcedures();

        }

        /// <summary>
        /// Fetches the text for a return code from the error procedure. In this class it is called
        /// only right after a rollback in an add or edit method, so it runs outside their
        /// transactions on the same connection. Example: a procedure returns -2, the caller rolls
        /// back, and this fills ErrorDesc with what spErrors_GetErrorDesc gives for -2.
        /// </summary>
        public void GetErrorDescription(int ErrorNo, ref string ErrorDesc)
        {
            SqlParameter param1 = new SqlParameter("pErrorNo", ErrorNo);
            // The declared size of 200 caps the output text at 200 characters, so longer text from
            // the procedure comes back cut.
            SqlParameter param2 = new SqlParameter("pErrorDesc", System.Data.SqlDbType.VarChar, 200);
            param2.Direction = System.Data.ParameterDirection.Output;
            param2.Value = "";

            this.Database.ExecuteSqlCommand("spErrors_GetErrorDesc @pErrorNo, @pErrorDesc out", param1, param2);

            // Convert.ToString turns DBNull into an empty string. If the procedure leaves the
            // output NULL, ErrorDesc becomes "" instead of this call throwing.
            ErrorDesc = Convert.ToString(param2.Value);
        }

        /// <summary>
        /// Inserts one record and hands its new key back through the ref FpId. The return value is
        /// the procedure's code when it is zero or more, the same negative code after a rollback,
        /// or -1 when anything throws. errorDesc stays empty on success.
        /// </summary>
        public virtual int DailyFoundlyProduction_AddNew(
            System.DateTime Date, System.String DocNo, System.Int32 Unitid, System.Int32 MetalId, System.Int32 Meltingoperatorone,
            System.Int32 Meltingoperatortwo, System.Int32 Dieoperatorone, System.Int32 Dieoperatortwo, System.Int32 Dieoperatorthree,
            System.String Opreading, System.String Clreading, System.String FcStarttime, System.String FcFinishtime,
            System.String PowerAverage, System.String DrossWeight, System.String InwardRiserWeight, System.String InwardTurningWeight,
            System.String InwardRejectionWeight, ref System.Int32 FpId, System.String Dieoperatorfour, System.String Dieoperatorfive,
            System.String Dieoperatorsix,
            ref System.String errorDesc)
        {
            // Cleared first so that text left in the caller's variable from an earlier call never
            // survives a successful run.
            errorDesc = "";

            // Receives the integer the procedure RETURNs, through the Exec @ReturnValue = form in
            // the command text. It is an output parameter because a batch cannot return a
            // procedure's return code any other way.
            SqlParameter param_ReturnValue = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            param_ReturnValue.Direction = System.Data.ParameterDirection.Output;

            SqlParameter param1 = new SqlParameter("pDate", Date);
            // A null string here leaves the parameter without a value, and SqlClient does not send
            // such a parameter, so the EXEC fails and the method returns -1 with the SQL message.
            // The same holds for every string argument in this class.
            SqlParameter param2 = new SqlParameter("pDocNo", DocNo);
            SqlParameter param3 = new SqlParameter("pUnitid", Unitid);
            SqlParameter param4 = new SqlParameter("pMetalId", MetalId);
            SqlParameter param5 = new SqlParameter("pMeltingoperatorone", Meltingoperatorone);
            SqlParameter param6 = new SqlParameter("pMeltingoperatortwo", Meltingoperatortwo);
            SqlParameter param7 = new SqlParameter("pDieoperatorone", Dieoperatorone);
            SqlParameter param8 = new SqlParameter("pDieoperatortwo", Dieoperatortwo);
            SqlParameter param9 = new SqlParameter("pDieoperatorthree", Dieoperatorthree);
            SqlParameter param10 = new SqlParameter("pOpreading", Opreading);
            SqlParameter param11 = new SqlParameter("pClreading", Clreading);
            SqlParameter param12 = new SqlParameter("pFcStarttime", FcStarttime);
            SqlParameter param13 = new SqlParameter("pFcFinishtime", FcFinishtime);
            SqlParameter param14 = new SqlParameter("pPowerAverage", PowerAverage);
            SqlParameter param15 = new SqlParameter("pDrossWeight", DrossWeight);
            SqlParameter param16 = new SqlParameter("pInwardRiserWeight", InwardRiserWeight);
            SqlParameter param17 = new SqlParameter("pInwardTurningWeight", InwardTurningWeight);
            SqlParameter param18 = new SqlParameter("pInwardRejectionWeight", InwardRejectionWeight);
            // This parameter is output-only and starts with no value, so the procedure has to set
            // it. A NULL result makes Convert.ToInt32 throw below, and the call then ends with -1.
            SqlParameter param19 = new SqlParameter("pFpId", System.Data.SqlDbType.Int);
            param19.Direction = System.Data.ParameterDirection.Output;
            SqlParameter param20 = new SqlParameter("pDieoperatorfour", Dieoperatorfour);
            SqlParameter param21 = new SqlParameter("pDieoperatorfive", Dieoperatorfive);
            SqlParameter param22 = new SqlParameter("pDieoperatorsix", Dieoperatorsix);

            // Each call opens its own transaction on the context's connection. The using block
            // disposes it on every exit, which rolls back any transaction that neither Commit nor
            // Rollback ended.
            using (DbContextTransaction dbTran = this.Database.BeginTransaction())
            {
                int result = 0;
                try
                {
                    // Values are bound by position in the EXEC, so the order of names in this text
                    // must follow the procedure's declared parameter order, not the order of the
                    // C# parameters. Moving one name shifts every later value into the wrong slot.
                    // Die operators one to three go as ints and four to six as strings, so the
                    // procedure receives different SQL types for them.
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_DailyFoundayProduction_AddNew  @pDate,@pDocNo,@pUnitid,@pMetalId,@pMeltingoperatorone,@pMeltingoperatortwo,@pDieoperatorone,@pDieoperatortwo,@pDieoperatorthree,@pOpreading,@pClreading,@pFcStarttime,@pFcFinishtime,@pPowerAverage,@pDrossWeight,@pInwardRiserWeight,@pInwardTurningWeight,@pInwardRejectionWeight,@pFpId OUT,@pDieoperatorfour,@pDieoperatorfive,@pDieoperatorsix", param_ReturnValue, param1, param2, param3, param4, param5, param6, param7, param8, param9, param10, param11, param12, param13, param14, param15, param16, param17, param18, param19, param20, param21, param22);

                    // Both outputs are converted before the decision. If either is NULL, the
                    // conversion throws and the catch rolls back, so a success code alone is not
                    // enough to commit.
                    result = Convert.ToInt32(param_ReturnValue.Value);
                    FpId = Convert.ToInt32(param19.Value);

                    // Zero counts as success. Example: a return of 0 commits and returns 0, while
                    // a return of -5 rolls back, fills errorDesc for -5 and returns -5.
                    if (result >= 0)
                    {
                        dbTran.Commit();
                        // Writes only entities this context tracks, through the mapped procedures.
                        // With nothing tracked it does nothing.
                        this.SaveChanges();
                    }
                    else
                    {
                        dbTran.Rollback();
                        this.GetErrorDescription(result, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    // After Commit or Rollback, the SqlTransaction's Connection becomes null, so
                    // this check skips a second rollback when the exception comes from SaveChanges
                    // or GetErrorDescription after the transaction has ended. In that case the
                    // call still returns -1, even though the commit may already stand.
                    if (dbTran.UnderlyingTransaction.Connection != null) dbTran.Rollback();
                    // Every thrown exception maps to -1, including a failed output conversion or a
                    // missing parameter value, with the exception's message as errorDesc.
                    result = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }

                return result;
            }
        }

        /// <summary>
        /// Updates the record identified by FpId with the same fields as the add, following the
        /// same commit, rollback and error path. The return code is its only output, and the
        /// caller's FpId is passed by value and not changed.
        /// </summary>
        public virtual int DailyFoundlyProduction_Edit(
            System.Int32 FpId, System.DateTime Date, System.String DocNo, System.Int32 Unitid, System.Int32 MetalId,
            System.Int32 Meltingoperatorone, System.Int32 Meltingoperatortwo, System.Int32 Dieoperatorone, System.Int32 Dieoperatortwo,
            System.Int32 Dieoperatorthree, System.String Opreading, System.String Clreading, System.String FcStarttime,
            System.String FcFinishtime, System.String PowerAverage, System.String DrossWeight, System.String InwardRiserWeight,
            System.String InwardTurningWeight, System.String InwardRejectionWeight, System.String Dieoperatorfour, System.String Dieoperatorfive,
            System.String Dieoperatorsix,
            ref System.String errorDesc)
        {
            errorDesc = "";

            SqlParameter param_ReturnValue = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            param_ReturnValue.Direction = System.Data.ParameterDirection.Output;

            // Here the key is the first name in the EXEC's positional list, while in the add it
            // appears as an output near the end.
            SqlParameter param1 = new SqlParameter("pFpId", FpId);
            SqlParameter param2 = new SqlParameter("pDate", Date);
            SqlParameter param3 = new SqlParameter("pDocNo", DocNo);
            SqlParameter param4 = new SqlParameter("pUnitid", Unitid);
            SqlParameter param5 = new SqlParameter("pMetalId", MetalId);
            SqlParameter param6 = new SqlParameter("pMeltingoperatorone", Meltingoperatorone);
            SqlParameter param7 = new SqlParameter("pMeltingoperatortwo", Meltingoperatortwo);
            SqlParameter param8 = new SqlParameter("pDieoperatorone", Dieoperatorone);
            SqlParameter param9 = new SqlParameter("pDieoperatortwo", Dieoperatortwo);
            SqlParameter param10 = new SqlParameter("pDieoperatorthree", Dieoperatorthree);
            SqlParameter param11 = new SqlParameter("pOpreading", Opreading);
            SqlParameter param12 = new SqlParameter("pClreading", Clreading);
            SqlParameter param13 = new SqlParameter("pFcStarttime", FcStarttime);
            SqlParameter param14 = new SqlParameter("pFcFinishtime", FcFinishtime);
            SqlParameter param15 = new SqlParameter("pPowerAverage", PowerAverage);
            SqlParameter param16 = new SqlParameter("pDrossWeight", DrossWeight);
            SqlParameter param17 = new SqlParameter("pInwardRiserWeight", InwardRiserWeight);
            SqlParameter param18 = new SqlParameter("pInwardTurningWeight", InwardTurningWeight);
            SqlParameter param19 = new SqlParameter("pInwardRejectionWeight", InwardRejectionWeight);
            SqlParameter param20 = new SqlParameter("pDieoperatorfour", Dieoperatorfour);
            SqlParameter param21 = new SqlParameter("pDieoperatorfive", Dieoperatorfive);
            SqlParameter param22 = new SqlParameter("pDieoperatorsix", Dieoperatorsix);

            using (DbContextTransaction dbTran = this.Database.BeginTransaction())
            {
                int result = 0;
                try
                {
                    // Same positional rule as the add, with pFpId passed as a plain input in first
                    // position and no OUT marker.
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_DailyFoundayProduction_Edit  @pFpId,@pDate,@pDocNo,@pUnitid,@pMetalId,@pMeltingoperatorone,@pMeltingoperatortwo,@pDieoperatorone,@pDieoperatortwo,@pDieoperatorthree,@pOpreading,@pClreading,@pFcStarttime,@pFcFinishtime,@pPowerAverage,@pDrossWeight,@pInwardRiserWeight,@pInwardTurningWeight,@pInwardRejectionWeight,@pDieoperatorfour,@pDieoperatorfive,@pDieoperatorsix", param_ReturnValue, param1, param2, param3, param4, param5, param6, param7, param8, param9, param10, param11, param12, param13, param14, param15, param16, param17, param18, param19, param20, param21, param22);

                    result = Convert.ToInt32(param_ReturnValue.Value);
                    FpId = Convert.ToInt32(param1.Value);

                    if (result >= 0)
                    {
                        dbTran.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        dbTran.Rollback();
                        this.GetErrorDescription(result, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    // Same guard as in the add: a transaction already ended by Commit or Rollback
                    // is left alone.
                    if (dbTran.UnderlyingTransaction.Connection != null) dbTran.Rollback();
                    result = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }

                // The procedure's code is returned as is, so any non-negative value it chooses,
                // not only 0, reads as success to the caller.
                return result;
            }
        }
        /// <summary>
        /// Runs the list procedure with no transaction and maps each result column by name onto a
        /// DailyFoundryproduction property. ToList reads every row before returning, so the reader
        /// is closed when the list comes back. Nothing is caught here, so a SQL failure reaches the
        /// caller as an exception.
        /// </summary>
        public virtual List<DailyFoundryproduction> DailyFoundryproduction_GetAll(System.Int32 FpId)
        {
            SqlParameter param1 = new SqlParameter("pFpId", FpId);

            return this.Database.SqlQuery<DailyFoundryproduction>("Sp_DailyFoundayProduction_Getall @pFpId", param1).ToList();
        }


        /// <summary>
        /// Adds one row of the first detail kind under the record FpId, carrying heat and rejection
        /// data. Only FpId and MetalgradId are ints and every other value goes as a string, so any
        /// numeric parsing of those values is left to the database side.
        /// </summary>
        public virtual int DailyFoundlyProductionone_AddNew(
             System.Int32 FpId, System.String HeatNo, System.String AlloyIngotWeight, System.String AlloyIngotPcs, System.String RejectionWeight,
            System.String ReasonForRejection, System.String RiserWeight, System.String TurningWeight, System.String PouringEndTime, System.String MetalTemp,
            System.String AtbrenorFive, System.String AsrtenNoofPc, System.String Magnesium, System.String N2DeGassingTime, System.String Gr530,
            System.String CoverAlFlux, System.String RejectionNo, System.Int32 MetalgradId, System.String Atb, System.String Atbqty,
            ref System.String errorDesc)
        {
            errorDesc = "";

            SqlParameter param_ReturnValue = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            param_ReturnValue.Direction = System.Data.ParameterDirection.Output;

            SqlParameter param1 = new SqlParameter("pFpId", FpId);
            SqlParameter param2 = new SqlParameter("pHeatNo", HeatNo);
            SqlParameter param3 = new SqlParameter("pAlloyIngotWeight", AlloyIngotWeight);
            SqlParameter param4 = new SqlParameter("pAlloyIngotPcs", AlloyIngotPcs);
            SqlParameter param5 = new SqlParameter("pRejectionWeight", RejectionWeight);
            SqlParameter param6 = new SqlParameter("pReasonForRejection", ReasonForRejection);
            SqlParameter param7 = new SqlParameter("pRiserWeight", RiserWeight);
            SqlParameter param8 = new SqlParameter("pTurningWeight", TurningWeight);
            SqlParameter param9 = new SqlParameter("pPouringEndTime", PouringEndTime);
            SqlParameter param10 = new SqlParameter("pMetalTemp", MetalTemp);
            SqlParameter param11 = new SqlParameter("pAtbrenorFive", AtbrenorFive);
            SqlParameter param12 = new SqlParameter("pAsrtenNoofPc", AsrtenNoofPc);
            SqlParameter param13 = new SqlParameter("pMagnesium", Magnesium);
            SqlParameter param14 = new SqlParameter("pN2DeGassingTime", N2DeGassingTime);
            SqlParameter param15 = new SqlParameter("pGr530", Gr530);
            SqlParameter param16 = new SqlParameter("pCoverAlFlux", CoverAlFlux);
            SqlParameter param17 = new SqlParameter("pRejectionNo", RejectionNo);
            SqlParameter param18 = new SqlParameter("pMetalgradId", MetalgradId);
            SqlParameter param19 = new SqlParameter("pAtb", Atb);
            SqlParameter param20 = new SqlParameter("pAtbqty", Atbqty);

            using (DbContextTransaction dbTran = this.Database.BeginTransaction())
            {
                int result = 0;
                try
                {
                    // The text holds twenty input names after @ReturnValue. A new field needs its
                    // SqlParameter, its name here in the procedure's order, and the object in the
                    // argument list. A name in the text with no matching object fails the batch as
                    // an undeclared variable.
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_DailyFoundayProductionOne_AddNew   @pFpId,@pHeatNo,@pAlloyIngotWeight,@pAlloyIngotPcs,@pRejectionWeight,@pReasonForRejection,@pRiserWeight,@pTurningWeight,@pPouringEndTime,@pMetalTemp,@pAtbrenorFive,@pAsrtenNoofPc,@pMagnesium,@pN2DeGassingTime,@pGr530,@pCoverAlFlux,@pRejectionNo,@pMetalgradId,@pAtb,@pAtbqty", param_ReturnValue, param1, param2, param3, param4, param5, param6, param7, param8, param9, param10, param11, param12, param13, param14, param15, param16, param17, param18, param19, param20);

                    result = Convert.ToInt32(param_ReturnValue.Value);
                    FpId = Convert.ToInt32(param1.Value);

                    if (result >= 0)
                    {
                        dbTran.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        dbTran.Rollback();
                        this.GetErrorDescription(result, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    if (dbTran.UnderlyingTransaction.Connection != null) dbTran.Rollback();
                    result = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }

                return result;
            }
        }

        /// <summary>
        /// Updates one row of the first detail kind, keyed by FqId1 rather than FpId. The record
        /// link is not passed, so this call cannot move the row under another FpId.
        /// </summary>
        public virtual int DailyFoundlyProductionone_Edit(
           System.Int32 FqId1, System.String HeatNo, System.String AlloyIngotWeight, System.String AlloyIngotPcs, System.String RejectionWeight,
            System.String ReasonForRejection, System.String RiserWeight, System.String TurningWeight, System.String PouringEndTime, System.String MetalTemp,
            System.String AtbrenorFive, System.String AsrtenNoofPc, System.String Magnesium, System.String N2DeGassingTime, System.String Gr530,
            System.String CoverAlFlux, System.String RejectionNo, System.Int32 MetalgradId, System.String Atb, System.String Atbqty,
            ref System.String errorDesc)
        {
            errorDesc = "";

            SqlParameter param_ReturnValue = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            param_ReturnValue.Direction = System.Data.ParameterDirection.Output;

            SqlParameter param1 = new SqlParameter("pFqId1", FqId1);
            SqlParameter param2 = new SqlParameter("pHeatNo", HeatNo);
            SqlParameter param3 = new SqlParameter("pAlloyIngotWeight", AlloyIngotWeight);
            SqlParameter param4 = new SqlParameter("pAlloyIngotPcs", AlloyIngotPcs);
            SqlParameter param5 = new SqlParameter("pRejectionWeight", RejectionWeight);
            SqlParameter param6 = new SqlParameter("pReasonForRejection", ReasonForRejection);
            SqlParameter param7 = new SqlParameter("pRiserWeight", RiserWeight);
            SqlParameter param8 = new SqlParameter("pTurningWeight", TurningWeight);
            SqlParameter param9 = new SqlParameter("pPouringEndTime", PouringEndTime);
            SqlParameter param10 = new SqlParameter("pMetalTemp", MetalTemp);
            SqlParameter param11 = new SqlParameter("pAtbrenorFive", AtbrenorFive);
            SqlParameter param12 = new SqlParameter("pAsrtenNoofPc", AsrtenNoofPc);
            SqlParameter param13 = new SqlParameter("pMagnesium", Magnesium);
            SqlParameter param14 = new SqlParameter("pN2DeGassingTime", N2DeGassingTime);
            SqlParameter param15 = new SqlParameter("pGr530", Gr530);
            SqlParameter param16 = new SqlParameter("pCoverAlFlux", CoverAlFlux);
            SqlParameter param17 = new SqlParameter("pRejectionNo", RejectionNo);
            SqlParameter param18 = new SqlParameter("pMetalgradId", MetalgradId);
            SqlParameter param19 = new SqlParameter("pAtb", Atb);
            SqlParameter param20 = new SqlParameter("pAtbqty", Atbqty);

            using (DbContextTransaction dbTran = this.Database.BeginTransaction())
            {
                int result = 0;
                try
                {
                    // pFqId1 takes first position, and the other nineteen names follow the same
                    // order as in the add.
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_DailyFoundayProductionone_Edit   @pFqId1,@pHeatNo,@pAlloyIngotWeight,@pAlloyIngotPcs,@pRejectionWeight,@pReasonForRejection,@pRiserWeight,@pTurningWeight,@pPouringEndTime,@pMetalTemp,@pAtbrenorFive,@pAsrtenNoofPc,@pMagnesium,@pN2DeGassingTime,@pGr530,@pCoverAlFlux,@pRejectionNo,@pMetalgradId,@pAtb,@pAtbqty", param_ReturnValue, param1, param2, param3, param4, param5, param6, param7, param8, param9, param10, param11, param12, param13, param14, param15, param16, param17, param18, param19, param20);

                    // Unlike the adds, nothing else is read back here. The return code is the only
                    // output.
                    result = Convert.ToInt32(param_ReturnValue.Value);

                    if (result >= 0)
                    {
                        dbTran.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        dbTran.Rollback();
                        this.GetErrorDescription(result, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    if (dbTran.UnderlyingTransaction.Connection != null) dbTran.Rollback();
                    result = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }

                return result;
            }
        }
        /// <summary>
        /// Hands both the row key FqId1 and the record key FpId to the procedure, which decides how
        /// they select rows. Result columns map by name onto DailyFoundryproductionone, and errors
        /// propagate uncaught.
        /// </summary>
        public virtual List<DailyFoundryproductionone> DailyFoundryproductionone_GetAll(System.Int32 FqId1, System.Int32 FpId)
        {
            SqlParameter param1 = new SqlParameter("pFqId1", FqId1);
            SqlParameter param2 = new SqlParameter("pFpId", FpId);

            return this.Database.SqlQuery<DailyFoundryproductionone>("Sp_DailyFoundayProductionone_Getall @pFqId1,@pFpId", param1, param2).ToList();
        }


        /// <summary>
        /// Adds one row of the second detail kind under FpId. ItemNo goes as an int, while piece
        /// counts, weight and the rejection number go as strings and pass through this code
        /// unparsed.
        /// </summary>
        public virtual int DailyFoundlyProductiontwo_AddNew(
            System.Int32 FpId, System.String HeatNo, System.String InsertCorner, System.Int32 ItemNo, System.String NoofPcs,
            System.String WeightInKg, System.String RejectionPcs, System.String No, System.String Reason,
            ref System.String errorDesc)
        {
            errorDesc = "";

            SqlParameter param_ReturnValue = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            param_ReturnValue.Direction = System.Data.ParameterDirection.Output;

            SqlParameter param1 = new SqlParameter("pFpId", FpId);
            SqlParameter param2 = new SqlParameter("pHeatNo", HeatNo);
            SqlParameter param3 = new SqlParameter("pInsertCorner", InsertCorner);
            SqlParameter param4 = new SqlParameter("pItemNo", ItemNo);
            SqlParameter param5 = new SqlParameter("pNoofPcs", NoofPcs);
            SqlParameter param6 = new SqlParameter("pWeightInKg", WeightInKg);
            SqlParameter param7 = new SqlParameter("pRejectionPcs", RejectionPcs);
            SqlParameter param8 = new SqlParameter("pNo", No);
            SqlParameter param9 = new SqlParameter("pReason", Reason);

            using (DbContextTransaction dbTran = this.Database.BeginTransaction())
            {
                int result = 0;
                try
                {
                    // Nine input names follow @ReturnValue, in the procedure's positional order.
                    // Removing one shifts every later value into the wrong slot.
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_DailyFoundayProductiontwo_AddNew   @pFpId,@pHeatNo,@pInsertCorner,@pItemNo,@pNoofPcs,@pWeightInKg,@pRejectionPcs,@pNo,@pReason", param_ReturnValue, param1, param2, param3, param4, param5, param6, param7, param8, param9);

                    result = Convert.ToInt32(param_ReturnValue.Value);
                    FpId = Convert.ToInt32(param1.Value);

                    if (result >= 0)
                    {
                        dbTran.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        dbTran.Rollback();
                        this.GetErrorDescription(result, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    if (dbTran.UnderlyingTransaction.Connection != null) dbTran.Rollback();
                    result = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }

                return result;
            }
        }

        /// <summary>
        /// Keyed by FqId2, in the same way that the first detail edit is keyed by FqId1. FpId is
        /// not passed, so the row's link to its record cannot change here.
        /// </summary>
        public virtual int DailyFoundlyProductiontwo_Edit(
            System.Int32 FqId2, System.String HeatNo, System.String InsertCorner, System.Int32 ItemNo, System.String NoofPcs,
            System.String WeightInKg, System.String RejectionPcs, System.String No, System.String Reason,
            ref System.String errorDesc)
        {
            errorDesc = "";

            SqlParameter param_ReturnValue = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            param_ReturnValue.Direction = System.Data.ParameterDirection.Output;

            SqlParameter param1 = new SqlParameter("pFqId2", FqId2);
            SqlParameter param2 = new SqlParameter("pHeatNo", HeatNo);
            SqlParameter param3 = new SqlParameter("pInsertCorner", InsertCorner);
            SqlParameter param4 = new SqlParameter("pItemNo", ItemNo);
            SqlParameter param5 = new SqlParameter("pNoofPcs", NoofPcs);
            SqlParameter param6 = new SqlParameter("pWeightInKg", WeightInKg);
            SqlParameter param7 = new SqlParameter("pRejectionPcs", RejectionPcs);
            SqlParameter param8 = new SqlParameter("pNo", No);
            SqlParameter param9 = new SqlParameter("pReason", Reason);

            using (DbContextTransaction dbTran = this.Database.BeginTransaction())
            {
                int result = 0;
                try
                {
                    // The return code is the only value read back. Zero or more commits, and a
                    // negative code rolls back and fills errorDesc.
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_DailyFoundayProductiontwo_Edit   @pFqId2,@pHeatNo,@pInsertCorner,@pItemNo,@pNoofPcs,@pWeightInKg,@pRejectionPcs,@pNo,@pReason", param_ReturnValue, param1, param2, param3, param4, param5, param6, param7, param8, param9);

                    result = Convert.ToInt32(param_ReturnValue.Value);

                    if (result >= 0)
                    {
                        dbTran.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        dbTran.Rollback();
                        this.GetErrorDescription(result, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    if (dbTran.UnderlyingTransaction.Connection != null) dbTran.Rollback();
                    result = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }

                return result;
            }
        }
        /// <summary>
        /// Takes the row key FqId2 and the record key FpId and leaves it to the procedure to decide
        /// which rows they select. Rows are read fully by ToList before returning.
        /// </summary>
        public virtual List<DailyFoundryproductiontwo> DailyFoundryproductiontwo_GetAll(System.Int32 FqId2, System.Int32 FpId)
        {
            SqlParameter param1 = new SqlParameter("pFqId2", FqId2);
            SqlParameter param2 = new SqlParameter("pFpId", FpId);

            return this.Database.SqlQuery<DailyFoundryproductiontwo>("Sp_DailyFoundayProductiontwo_Getall @pFqId2,@pFpId", param1, param2).ToList();
        }


        /// <summary>
        /// Records a start and end time under FpId and a heat number. The times go as plain
        /// strings, so their format is whatever the caller sends, and nothing here checks that the
        /// end follows the start.
        /// </summary>
        public virtual int DailyFoundlyProductionthree_AddNew(
            System.Int32 FpId, System.String HeatNo, System.String DgasStartTime, System.String DgasEndTime,
            ref System.String errorDesc)
        {
            errorDesc = "";

            SqlParameter param_ReturnValue = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            param_ReturnValue.Direction = System.Data.ParameterDirection.Output;

            SqlParameter param1 = new SqlParameter("pFpId", FpId);
            SqlParameter param2 = new SqlParameter("pHeatNo", HeatNo);
            SqlParameter param3 = new SqlParameter("pDgasStartTime", DgasStartTime);
            SqlParameter param4 = new SqlParameter("pDgasEndTime", DgasEndTime);

            using (DbContextTransaction dbTran = this.Database.BeginTransaction())
            {
                int result = 0;
                try
                {
                    // Four inputs after @ReturnValue. The shortest EXEC in the class, but the same
                    // rule holds: names follow the procedure's parameter order.
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_DailyFoundayProductionthree_AddNew   @pFpId,@pHeatNo,@pDgasStartTime,@pDgasEndTime", param_ReturnValue, param1, param2, param3, param4);

                    result = Convert.ToInt32(param_ReturnValue.Value);
                    FpId = Convert.ToInt32(param1.Value);

                    if (result >= 0)
                    {
                        dbTran.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        dbTran.Rollback();
                        this.GetErrorDescription(result, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    if (dbTran.UnderlyingTransaction.Connection != null) dbTran.Rollback();
                    result = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }

                return result;
            }
        }

        /// <summary>
        /// Keyed by the parameter named Id and sent as pId. The list query below uses the same pId
        /// name for its row key.
        /// </summary>
        public virtual int DailyFoundlyProductionthree_Edit(
            System.Int32 Id, System.String HeatNo, System.String DgasStartTime, System.String DgasEndTime,
            ref System.String errorDesc)
        {
            errorDesc = "";

            SqlParameter param_ReturnValue = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            param_ReturnValue.Direction = System.Data.ParameterDirection.Output;

            SqlParameter param1 = new SqlParameter("pId", Id);
            SqlParameter param2 = new SqlParameter("pHeatNo", HeatNo);
            SqlParameter param3 = new SqlParameter("pDgasStartTime", DgasStartTime);
            SqlParameter param4 = new SqlParameter("pDgasEndTime", DgasEndTime);

            using (DbContextTransaction dbTran = this.Database.BeginTransaction())
            {
                int result = 0;
                try
                {
                    // No output besides the return code. A negative code rolls back and errorDesc
                    // is filled from the error procedure.
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_DailyFoundayProductionthree_Edit   @pId,@pHeatNo,@pDgasStartTime,@pDgasEndTime", param_ReturnValue, param1, param2, param3, param4);

                    result = Convert.ToInt32(param_ReturnValue.Value);

                    if (result >= 0)
                    {
                        dbTran.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        dbTran.Rollback();
                        this.GetErrorDescription(result, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    if (dbTran.UnderlyingTransaction.Connection != null) dbTran.Rollback();
                    result = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }

                return result;
            }
        }
        /// <summary>
        /// Takes the row key Id and the record key FpId and leaves row selection to the procedure.
        /// Results map by column name onto DailyFoundryproductionthree, and exceptions propagate to
        /// the caller.
        /// </summary>
        public virtual List<DailyFoundryproductionthree> DailyFoundryproductionthree_GetAll(System.Int32 Id, System.Int32 FpId)
        {
            SqlParameter param1 = new SqlParameter("pId", Id);
            SqlParameter param2 = new SqlParameter("pFpId", FpId);

            return this.Database.SqlQuery<DailyFoundryproductionthree>("Sp_DailyFoundayProductionthree_Getall @pId,@pFpId", param1, param2).ToList();
        }
    }
}
