/*
 * Wraps SQL Server stored procedures for other-metal issue records behind an Entity Framework 6
 * context. The add and edit methods build SqlParameters and run a procedure inside a transaction
 * opened on the context's connection. They then read the procedure's integer return status: a
 * non-negative status commits, a negative one rolls back and is turned into text by
 * GetErrorDescription, and an exception gives -1 with the exception message. The read method runs
 * a query procedure and turns its rows into entity objects.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Web;

namespace SoldaFen.ContextClass
{
    public class OtherMetalIssueDbContext : DbContext
    {
        /// <summary>
        /// Setting the initializer to null stops EF from creating, checking or seeding the
        /// database, so the schema lives only in the database and its procedures.
        /// </summary>
        public OtherMetalIssueDbContext()
        {
            Database.SetInitializer<OtherMetalIssueDbContext>(null);
            // The connection string is read from configuration each time a context is built. If
            // the named entry is absent, the indexer returns null and the constructor throws.
            this.Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }


        /// <summary>
        /// Entity set for the issue type. The write methods below call procedures directly and do
        /// not add entities to it.
        /// </summary>
        public DbSet<LORVENEXClassLibrary.OtherMetalIssue> User { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Routes EF's own insert, update and delete for this entity through stored procedures.
            // This only matters if entities are added to the set and then saved.
            modelBuilder.Entity<LORVENEXClassLibrary.OtherMetalIssue>().MapToStoredProcedures();
        }



        /// <summary>
        /// Turns an error number into its message by calling an error-lookup procedure. The output
        /// parameter is sized to 200 characters, so longer text comes back cut to that length. A
        /// NULL output becomes an empty string through Convert.ToString.
        /// </summary>
        public void GetErrorDescription(int ErrorNo, ref string ErrorDesc)
        {
            SqlParameter pErrorNo = new SqlParameter("pErrorNo", ErrorNo);
            SqlParameter pErrorDesc = new SqlParameter("pErrorDesc", SqlDbType.VarChar, 200);
            pErrorDesc.Direction = ParameterDirection.Output;
            pErrorDesc.Value = "";
            string sql = "spErrors_GetErrorDesc @pErrorNo, @pErrorDesc out";
            Database.ExecuteSqlCommand(sql, pErrorNo, pErrorDesc);
            ErrorDesc = Convert.ToString(pErrorDesc.Value);
        }

        #region OtherMetalIssue Entities

        /// <summary>
        /// Inserts a record and returns one of three values: the procedure's status (zero or more)
        /// on success, its negative code when the insert is refused (with errorDesc filled from the
        /// error lookup), or -1 with the exception message when anything throws. errorDesc is reset
        /// first, so a successful return leaves it empty.
        /// </summary>
        public virtual int OtherMetalIssue_AddNew(DateTime date, string NameOfProcess, string UnitName, string Item, string Qty, string Remarks, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            errorDesc = "";
            // Receives the procedure's RETURN value through "Exec @ReturnValue = ...". It has to
            // be an output parameter, or the status is never read back.
            SqlParameter returnValue = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            returnValue.Direction = ParameterDirection.Output;
            SqlParameter pdate = new SqlParameter("pdate", date);
            SqlParameter pNameOfProcess = new SqlParameter("pNameOfProcess", NameOfProcess);
            SqlParameter pUnitName = new SqlParameter("pUnitName", UnitName);
            SqlParameter pItem = new SqlParameter("pItem", Item);
            SqlParameter pQty = new SqlParameter("pQty", Qty);
            // Remarks is optional: null becomes DBNull, so the procedure receives SQL NULL. No
            // other argument gets this mapping.
            SqlParameter pRemarks = new SqlParameter("pRemarks", (object)Remarks ?? DBNull.Value);

            SqlParameter pIsActive = new SqlParameter("pIsActive", IsActive);
            SqlParameter pUserID = new SqlParameter("pUserID", UserID);
            SqlParameter pFinalYear = new SqlParameter("pFinalYear", FinalYear);
            SqlParameter pStatus = new SqlParameter("pStatus", Status);


            // The transaction lives only inside this using block. Disposing it rolls back anything
            // that was not committed.
            using (var transaction = this.Database.BeginTransaction())
            {
                int aa = 0;
                try
                {
                    // The procedure receives its arguments by position in this text, so their
                    // order here must match the procedure's declaration. The order of the object
                    // array does not matter, because values bind by parameter name.
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_OtherMeatlIssue_AddNew @pdate,@pNameOfProcess,@pUnitName,@pItem,@pQty,@pRemarks,@pIsActive,@pUserID,@pFinalYear,@pStatus",
                        new Object[]
                    {
                        returnValue ,
                        pdate ,
                        pNameOfProcess ,
                        pUnitName ,
                        pItem ,
                        pQty ,
                        pRemarks ,
                        pIsActive ,
                        pUserID ,
                        pFinalYear ,
                        pStatus            
                    });
                    aa = Convert.ToInt32(returnValue.Value);
                    // Example: a status of 5 commits and 5 is returned; a status of -2 rolls back,
                    // looks up the text for -2, and returns -2.
                    if (aa >= 0)
                    {
                        transaction.Commit();
                        // Runs after the commit, so it is not part of the procedure's transaction.
                        SaveChanges();
                    }
                    else
                    {
                        transaction.Rollback();
                        GetErrorDescription(aa, ref errorDesc);
                    }
                }
                catch (Exception exc)
                {
                    // After Commit or Rollback, the underlying SqlTransaction's Connection is
                    // null. This check therefore skips a second rollback when the exception came
                    // from SaveChanges or from the error lookup. If SaveChanges throws, the insert
                    // is already committed even though -1 is returned.
                    if (transaction.UnderlyingTransaction.Connection != null) transaction.Rollback();
                    aa = -1;
                    errorDesc = Convert.ToString(exc.Message);
                }
                return aa;
            }
        }



        /// <summary>
        /// Same flow as the add method, with MetalIssueId passed as the first procedure argument to
        /// pick the row to change. It returns the status, the procedure's negative code with its
        /// text, or -1 with the exception message.
        /// </summary>
        public virtual int OtherMetalIssue_Edit(int MetalIssueId, DateTime date, string NameOfProcess, string UnitName, string Item, string Qty, string Remarks, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            errorDesc = "";
            SqlParameter returnValue = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            returnValue.Direction = ParameterDirection.Output;
            SqlParameter pMetalIssueId = new SqlParameter("pMetalIssueId", MetalIssueId);
            SqlParameter pdate = new SqlParameter("pdate", date);
            SqlParameter pNameOfProcess = new SqlParameter("pNameOfProcess", NameOfProcess);
            SqlParameter pUnitName = new SqlParameter("pUnitName", UnitName);
            SqlParameter pItem = new SqlParameter("pItem", Item);
            SqlParameter pQty = new SqlParameter("pQty", Qty);
            SqlParameter pRemarks = new SqlParameter("pRemarks", (object)Remarks ?? DBNull.Value);

            SqlParameter pIsActive = new SqlParameter("pIsActive", IsActive);
            SqlParameter pUserID = new SqlParameter("pUserID", UserID);
            SqlParameter pFinalYear = new SqlParameter("pFinalYear", FinalYear);
            SqlParameter pStatus = new SqlParameter("pStatus", Status);


            using (var transaction = this.Database.BeginTransaction())
            {
                int aa = 0;
                try
                {
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_OtherMeatlIssue_Edit @pMetalIssueId,@pdate,@pNameOfProcess,@pUnitName,@pItem,@pQty,@pRemarks,@pIsActive,@pUserID,@pFinalYear,@pStatus",
                        new Object[]
                    {
                        returnValue ,
                        pMetalIssueId,
                        pdate ,
                        pNameOfProcess ,
                        pUnitName ,
                        pItem ,
                        pQty ,
                        pRemarks ,
                        pIsActive ,
                        pUserID ,
                        pFinalYear ,
                        pStatus            
                    });
                    aa = Convert.ToInt32(returnValue.Value);
                    if (aa >= 0)
                    {
                        transaction.Commit();
                        SaveChanges();
                    }
                    else
                    {
                        transaction.Rollback();
                        GetErrorDescription(aa, ref errorDesc);
                    }
                }
                catch (Exception exc)
                {
                    // Same guard as in the add method: a transaction that is already committed or
                    // rolled back is not rolled back again.
                    if (transaction.UnderlyingTransaction.Connection != null) transaction.Rollback();
                    aa = -1;
                    errorDesc = Convert.ToString(exc.Message);
                }
                return aa;
            }
        }

        /// <summary>
        /// Runs the query procedure for the given id and maps each result column to the entity
        /// property of the same name. ToList reads every row before returning. Which rows an id
        /// selects is decided by the procedure.
        /// </summary>
        public virtual List<LORVENEXClassLibrary.OtherMetalIssue> OtherMetalIssue_GetAll(int MetalIssueId)
        {
            SqlParameter pMetalIssueId = new SqlParameter("pMetalIssueId", MetalIssueId);


            return this.Database.SqlQuery<LORVENEXClassLibrary.OtherMetalIssue>("Sp_OtherMeatlIssue_GetAll @pMetalIssueId", pMetalIssueId).ToList();
        }
        #endregion

    }


}
