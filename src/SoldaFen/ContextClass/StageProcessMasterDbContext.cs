/*
 * Exposes the stage-process-master stored procedures through an Entity Framework context. The add
 * and edit methods share one flow: open a transaction on this context, execute the procedure while
 * capturing its integer RETURN value, and commit when the value is zero or more. Otherwise they
 * roll back and translate the code with GetErrorDescription. Exceptions roll back when still
 * possible and come back as -1 with the message text, and the list method maps procedure rows to
 * StageProcessMaster objects.
 */
using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;

namespace SoldaFen.ContextClass
{
    public class StageProcessMasterDbContext : DbContext
    {
        public DbSet<StageProcessMaster> User { get; set; }
        public StageProcessMasterDbContext()
        {
            // A null initializer stops EF from creating or checking the database, so the schema
            // and procedures must be present already.
            Database.SetInitializer<StageProcessMasterDbContext>(null);
            // Throws during construction if the configuration lacks this connection-string name,
            // because the lookup then returns null.
            Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Convention-named stored procedures handle StageProcessMaster inserts, updates and
            // deletes whenever SaveChanges persists tracked entities.
            modelBuilder.Entity<StageProcessMaster>().MapToStoredProcedures();
        }
        /// <summary>
        /// Fills ErrorDesc with the message for a given error number; the output is capped at 200
        /// characters, and NULL comes back as an empty string.
        /// </summary>
        public void GetErrorDescription(int ErrorNo, ref string ErrorDesc)
        {
            SqlParameter ErrorNo1 = new SqlParameter("pErrorNo", ErrorNo);
            SqlParameter ErrorDesc1 = new SqlParameter("pErrorDesc", SqlDbType.VarChar, 200);
            ErrorDesc1.Direction = ParameterDirection.Output;
            ErrorDesc1.Value = "";
            Database.ExecuteSqlCommand("spErrors_GetErrorDesc @pErrorNo, @pErrorDesc out", ErrorNo1, ErrorDesc1);
            ErrorDesc = Convert.ToString(ErrorDesc1.Value);
        }
        public virtual int StageProcessMaster_AddNew(String NameOfProcess, String IsActive, String UserID, String FinalYear, String Status, ref String errorDesc)
        {
            errorDesc = "";
            // The "Exec @ReturnValue =" command form writes the procedure's RETURN code here,
            // since ExecuteSqlCommand returns only an affected-row count.
            SqlParameter ReturnValue = new SqlParameter("@ReturnValue", SqlDbType.Int);
            ReturnValue.Direction = ParameterDirection.Output;
            SqlParameter pNameOfProcess = new SqlParameter("pNameOfProcess", NameOfProcess);
            SqlParameter pIsActive = new SqlParameter("pIsActive", IsActive);
            SqlParameter pUserID = new SqlParameter("pUserID", UserID);
            SqlParameter pFinalYear = new SqlParameter("pFinalYear", FinalYear);
            SqlParameter pStatus = new SqlParameter("pStatus", Status);
            // Opening the transaction through Database makes the ExecuteSqlCommand below run
            // inside it.
            using (var context = this.Database.BeginTransaction())
            {
                int result = 0;
                try
                {
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_StageProcessMaster_AddNew @pNameOfProcess,@pIsActive,@pUserID,@pFinalYear,@pStatus",
                        ReturnValue, pNameOfProcess, pIsActive, pUserID, pFinalYear, pStatus);
                    result = Convert.ToInt32(ReturnValue.Value);
                    // For example, a return of 12 commits and yields 12; a return of -5 rolls back
                    // and sets errorDesc from error -5 before yielding -5.
                    if (result >= 0)
                    {
                        context.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        context.Rollback();
                        this.GetErrorDescription(result, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    // SqlTransaction clears Connection after Commit or Rollback, so this condition
                    // prevents a second rollback when SaveChanges or GetErrorDescription throws.
                    if (context.UnderlyingTransaction.Connection != null) context.Rollback();
                    result = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return result;
            }
        }
        /// <summary>
        /// Uses the same flow as StageProcessMaster_AddNew, but the record id leads the argument
        /// list sent to the edit procedure.
        /// </summary>
        public virtual int StageProcessMaster_Edit(int StageProcess_ID, String NameOfProcess, String IsActive, String UserID, String FinalYear, String Status, ref String errorDesc)
        {
            errorDesc = "";
            SqlParameter ReturnValue = new SqlParameter("@ReturnValue", SqlDbType.Int);
            ReturnValue.Direction = ParameterDirection.Output;
            SqlParameter pStageProcess_ID = new SqlParameter("pStageProcess_ID", StageProcess_ID);
            SqlParameter pNameOfProcess = new SqlParameter("pNameOfProcess", NameOfProcess);
            SqlParameter pIsActive = new SqlParameter("pIsActive", IsActive);
            SqlParameter pUserID = new SqlParameter("pUserID", UserID);
            SqlParameter pFinalYear = new SqlParameter("pFinalYear", FinalYear);
            SqlParameter pStatus = new SqlParameter("pStatus", Status);
            using (var context = this.Database.BeginTransaction())
            {
                int result = 0;
                try
                {
                    // Parameters bind by position after the procedure name, so this order must
                    // follow the procedure's declared parameters.
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_StageProcessMaster_Edit @pStageProcess_ID,@pNameOfProcess,@pIsActive,@pUserID,@pFinalYear,@pStatus",
                        ReturnValue, pStageProcess_ID, pNameOfProcess, pIsActive, pUserID, pFinalYear, pStatus);
                    result = Convert.ToInt32(ReturnValue.Value);
                    if (result >= 0)
                    {
                        context.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        context.Rollback();
                        this.GetErrorDescription(result, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    if (context.UnderlyingTransaction.Connection != null) context.Rollback();
                    result = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return result;
            }
        }
        /// <summary>
        /// Rows are materialized by ToList before returning, with each column matched to a
        /// StageProcessMaster property by name.
        /// </summary>
        public virtual List<StageProcessMaster> StageProcessMaster_GetAll(int StageProcess_ID)
        {
            SqlParameter pStageProcess_ID = new SqlParameter("pStageProcess_ID", StageProcess_ID);
            return this.Database.SqlQuery<StageProcessMaster>("Sp_StageProcessMaster_GetAll @pStageProcess_ID", pStageProcess_ID).ToList<StageProcessMaster>();
        }
    }
}
