/*
 * Wraps the shift-master stored procedures in an Entity Framework context. Add and edit each open
 * a transaction on this context's connection and run their procedure. They read its integer return
 * code, commit when it is zero or above, and otherwise roll back and fetch a message through
 * GetErrorDescription. Any exception rolls back if the transaction is still live and reports -1
 * with the exception text. The list query maps procedure rows directly onto ShiftMaster objects.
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
    public class ShiftDbContext : DbContext
    {
        public DbSet<ShiftMaster> User { get; set; }
        public ShiftDbContext()
        {
            // A null initializer turns off database initialization, so EF never creates or
            // migrates the schema; the procedures called below must already exist.
            Database.SetInitializer<ShiftDbContext>(null);
            // The config file must hold this named entry; otherwise the indexer returns null and
            // the constructor throws before any method can run.
            Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Routes ShiftMaster inserts, updates and deletes made through SaveChanges to
            // convention-named stored procedures instead of generated SQL.
            modelBuilder.Entity<ShiftMaster>().MapToStoredProcedures();
        }
        /// <summary>
        /// Turns a negative code from a procedure into readable text; called only after a rollback,
        /// on the same connection.
        /// </summary>
        public void GetErrorDescription(int ErrorNo, ref string ErrorDesc)
        {
            SqlParameter ErrorNo1 = new SqlParameter("pErrorNo", ErrorNo);
            // The output text is capped at 200 characters by this declared size.
            SqlParameter ErrorDesc1 = new SqlParameter("pErrorDesc", SqlDbType.VarChar, 200);
            ErrorDesc1.Direction = ParameterDirection.Output;
            ErrorDesc1.Value = "";
            Database.ExecuteSqlCommand("spErrors_GetErrorDesc @pErrorNo, @pErrorDesc out", ErrorNo1, ErrorDesc1);
            // If the procedure leaves the output NULL, Convert.ToString of DBNull gives an empty
            // string rather than null.
            ErrorDesc = Convert.ToString(ErrorDesc1.Value);
        }
        public virtual int ShiftMaster_AddNew(String ShiftName, String ShiftHours, String IsActive, String UserID, String FinalYear, String Status, ref String errorDesc)
        {
            errorDesc = "";
            // ExecuteSqlCommand returns only a row count, so the procedure's RETURN value is
            // captured through the "Exec @ReturnValue =" form into this output parameter.
            SqlParameter ReturnValue = new SqlParameter("@ReturnValue", SqlDbType.Int);
            ReturnValue.Direction = ParameterDirection.Output;
            SqlParameter pShiftName = new SqlParameter("pShiftName", ShiftName);
            SqlParameter pShiftHours = new SqlParameter("pShiftHours", ShiftHours);
            SqlParameter pIsActive = new SqlParameter("pIsActive", IsActive);
            SqlParameter pUserID = new SqlParameter("pUserID", UserID);
            SqlParameter pFinalYear = new SqlParameter("pFinalYear", FinalYear);
            SqlParameter pStatus = new SqlParameter("pStatus", Status);
            // Commands sent through Database while this transaction is open enlist in it, so the
            // procedure's writes commit or roll back together.
            using (var context = this.Database.BeginTransaction())
            {
                int result = 0;
                try
                {
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_ShiftMaster_AddNew @pShiftName,@pShiftHours,@pIsActive,@pUserID,@pFinalYear,@pStatus",
                        ReturnValue, pShiftName, pShiftHours, pIsActive, pUserID, pFinalYear, pStatus);
                    result = Convert.ToInt32(ReturnValue.Value);
                    // For example, a return of 7 commits and yields 7, while a return of -3 rolls
                    // back, looks up error -3 and yields -3 with its text in errorDesc.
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
                    // A SqlTransaction's Connection becomes null once it is committed or rolled
                    // back. This test therefore skips a second rollback when the exception came
                    // afterwards, from SaveChanges or GetErrorDescription.
                    if (context.UnderlyingTransaction.Connection != null) context.Rollback();
                    result = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return result;
            }
        }
        /// <summary>
        /// Same transaction and return-code handling as ShiftMaster_AddNew, with the shift id sent
        /// as the first procedure argument.
        /// </summary>
        public virtual int ShiftMaster_Edit(int Shift_ID, String ShiftName, String ShiftHours, String IsActive, String UserID, String FinalYear, String Status, ref String errorDesc)
        {
            errorDesc = "";
            SqlParameter ReturnValue = new SqlParameter("@ReturnValue", SqlDbType.Int);
            ReturnValue.Direction = ParameterDirection.Output;
            SqlParameter pShift_ID = new SqlParameter("pShift_ID", Shift_ID);
            SqlParameter pShiftName = new SqlParameter("pShiftName", ShiftName);
            SqlParameter pShiftHours = new SqlParameter("pShiftHours", ShiftHours);
            SqlParameter pIsActive = new SqlParameter("pIsActive", IsActive);
            SqlParameter pUserID = new SqlParameter("pUserID", UserID);
            SqlParameter pFinalYear = new SqlParameter("pFinalYear", FinalYear);
            SqlParameter pStatus = new SqlParameter("pStatus", Status);
            using (var context = this.Database.BeginTransaction())
            {
                int result = 0;
                try
                {
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_ShiftMaster_Edit @pShift_ID,@pShiftName,@pShiftHours,@pIsActive,@pUserID,@pFinalYear,@pStatus",
                        ReturnValue, pShift_ID, pShiftName, pShiftHours, pIsActive, pUserID, pFinalYear, pStatus);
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
        public virtual List<ShiftMaster> ShiftMaster_GetAll(int Shift_ID)
        {
            SqlParameter pShift_ID = new SqlParameter("pShift_ID", Shift_ID);
            // ToList runs the query at once, so results are read before the method returns; result
            // columns map to ShiftMaster properties by name.
            return this.Database.SqlQuery<ShiftMaster>("Sp_ShiftMaster_GetAll @pShift_ID", pShift_ID).ToList<ShiftMaster>();
        }

    }
}
