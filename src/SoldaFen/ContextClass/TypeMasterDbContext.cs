/*
 * Connects the type-master stored procedures to an Entity Framework context. Adding and editing
 * each open a transaction on this context, run the procedure and read back its integer RETURN
 * code. A code of zero or more commits, while a negative code rolls back and is turned into text
 * by GetErrorDescription. An exception rolls back if the transaction is still live and returns -1
 * with its message. Listing passes an id and an active flag to a query procedure and maps each row
 * to a TypeMaster.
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
    public class TypeMasterDbContext : DbContext
    {
        public DbSet<TypeMaster> User { get; set; }
        public TypeMasterDbContext()
        {
            // Disables EF database initialization, so nothing is created or migrated; the
            // procedures must already be deployed.
            Database.SetInitializer<TypeMasterDbContext>(null);
            // This config entry is required; a missing name makes the lookup return null and the
            // constructor throw.
            Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // SaveChanges on TypeMaster entities would call convention-named insert, update and
            // delete procedures instead of generated SQL.
            modelBuilder.Entity<TypeMaster>().MapToStoredProcedures();
        }
        /// <summary>
        /// Reads the message for an error number into ErrorDesc through a 200-character output
        /// parameter; a NULL output becomes an empty string.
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
        public virtual int TypeMaster_AddNew(String TypeName, String IsActive, String UserID, String FinalYear, String Status, ref String errorDesc)
        {
            errorDesc = "";
            // Receives the procedure's RETURN code through the "Exec @ReturnValue =" form, because
            // ExecuteSqlCommand exposes only the affected-row count.
            SqlParameter ReturnValue = new SqlParameter("@ReturnValue", SqlDbType.Int);
            ReturnValue.Direction = ParameterDirection.Output;
            SqlParameter pTypeName = new SqlParameter("pTypeName", TypeName);
            SqlParameter pIsActive = new SqlParameter("pIsActive", IsActive);
            SqlParameter pUserID = new SqlParameter("pUserID", UserID);
            SqlParameter pFinalYear = new SqlParameter("pFinalYear", FinalYear);
            SqlParameter pStatus = new SqlParameter("pStatus", Status);
            // The procedure call below enlists in this transaction because it goes through the
            // same Database object.
            using (var context = this.Database.BeginTransaction())
            {
                int result = 0;
                try
                {
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_TypeMaster_AddNew @pTypeName,@pIsActive,@pUserID,@pFinalYear,@pStatus",
                        ReturnValue, pTypeName, pIsActive, pUserID, pFinalYear, pStatus);
                    result = Convert.ToInt32(ReturnValue.Value);
                    // For example, a return of 1 commits and yields 1; a return of -4 rolls back,
                    // loads the text for -4 into errorDesc, and yields -4.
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
                    // Connection reads null once the SqlTransaction has been committed or rolled
                    // back, so no second rollback is attempted after an exception from SaveChanges
                    // or GetErrorDescription.
                    if (context.UnderlyingTransaction.Connection != null) context.Rollback();
                    result = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return result;
            }
        }
        /// <summary>
        /// Mirrors TypeMaster_AddNew's flow, with Type_ID leading the positional arguments of the
        /// edit procedure.
        /// </summary>
        public virtual int TypeMaster_Edit(int Type_ID, String TypeName, String IsActive, String UserID, String FinalYear, String Status, ref String errorDesc)
        {
            errorDesc = "";
            SqlParameter ReturnValue = new SqlParameter("@ReturnValue", SqlDbType.Int);
            ReturnValue.Direction = ParameterDirection.Output;
            SqlParameter pType_ID = new SqlParameter("pType_ID", Type_ID);
            SqlParameter pTypeName = new SqlParameter("pTypeName", TypeName);
            SqlParameter pIsActive = new SqlParameter("pIsActive", IsActive);
            SqlParameter pUserID = new SqlParameter("pUserID", UserID);
            SqlParameter pFinalYear = new SqlParameter("pFinalYear", FinalYear);
            SqlParameter pStatus = new SqlParameter("pStatus", Status);
            using (var context = this.Database.BeginTransaction())
            {
                int result = 0;
                try
                {
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_TypeMaster_Edit @pType_ID,@pTypeName,@pIsActive,@pUserID,@pFinalYear,@pStatus",
                        ReturnValue, pType_ID, pTypeName, pIsActive, pUserID, pFinalYear, pStatus);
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
        /// Both the id and the IsActive string are passed to the procedure as given, and ToList
        /// materializes the rows, matched by column name, before returning.
        /// </summary>
        public virtual List<TypeMaster> TypeMaster_GetAll(int Type_ID, String IsActive)
        {
            SqlParameter pType_ID = new SqlParameter("pType_ID", Type_ID);
            SqlParameter pIsActive = new SqlParameter("pIsActive", IsActive);
            return this.Database.SqlQuery<TypeMaster>("Sp_TypeMaster_GetAll @pType_ID,@pIsActive", pType_ID, pIsActive).ToList<TypeMaster>();
        }

    }
}
