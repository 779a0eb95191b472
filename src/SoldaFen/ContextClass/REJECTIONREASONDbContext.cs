/*
 * Stores and reads rejection reasons through SQL Server stored procedures called from an Entity
 * Framework 6 context. Add and edit run their procedure in a transaction, commit when its return
 * status is zero or more, and otherwise roll back and resolve the status into text with
 * GetErrorDescription. Any exception is reported as -1 with its message in errorDesc. The read
 * method returns the query procedure's rows as entities.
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
    public class REJECTIONREASONDbContext : DbContext
    {
        /// <summary>
        /// With no initializer, EF does not touch the schema. The connection string is taken from
        /// configuration, and the constructor throws if the entry is missing.
        /// </summary>
        public REJECTIONREASONDbContext()
        {
            Database.SetInitializer<REJECTIONREASONDbContext>(null);
            this.Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }
        
        /// <summary>
        /// Entity set for rejection reasons. The methods below use procedures directly instead of
        /// this set.
        /// </summary>
        public DbSet<LORVENEXClassLibrary.REJECTIONREASON> User { get; set; }
        
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<LORVENEXClassLibrary.REJECTIONREASON>().MapToStoredProcedures();
        }



        /// <summary>
        /// Reads the text for an error number through an output parameter of up to 200 characters.
        /// Convert.ToString turns a NULL output into an empty string.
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

        #region REJECTIONREASON Entities

        /// <summary>
        /// Adds a reason and returns the procedure status, its negative error code, or -1 on
        /// exception. In this class Status comes before FinalYear, both in the signature and in the
        /// procedure call. Both are strings, so swapped arguments would not be caught by the
        /// compiler.
        /// </summary>
        public virtual int REJECTIONREASON_AddNew(string ReasonName, string IsActive,string Status, string FinalYear, ref string errorDesc)
        {
            errorDesc = "";
            // Output parameter that picks up the procedure's RETURN value from "Exec @ReturnValue
            // = ...".
            SqlParameter returnValue = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            returnValue.Direction = ParameterDirection.Output;
            SqlParameter pReasonName = new SqlParameter("pReasonName", ReasonName);
            SqlParameter pIsActive = new SqlParameter("pIsActive", IsActive);
            SqlParameter pStatus = new SqlParameter("pStatus", Status);
            SqlParameter pFinalYear = new SqlParameter("pFinalYear", FinalYear);
            // Disposing the transaction at the end of the block rolls back anything left
            // uncommitted.
            using (var transaction = this.Database.BeginTransaction())
            {
                int aa = 0;
                try
                {
                    // Arguments reach the procedure by position in this text, so their order must
                    // match its declaration. The array only supplies values by name.
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_Rejectionreason_AddNew @pReasonName,@pIsActive,@pStatus,@pFinalYear",
                        new Object[]
                    {
                        returnValue ,
                        pReasonName ,
                        pIsActive ,
                        pStatus ,
                        pFinalYear            
                    });
                    aa = Convert.ToInt32(returnValue.Value);
                    // Example: status 1 commits and returns 1. Status -3 rolls back and returns
                    // -3, with errorDesc set to the lookup text for -3.
                    if (aa >= 0)
                    {
                        transaction.Commit();
                        // Runs after the commit, outside the transaction that wrapped the
                        // procedure.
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
                    // The underlying SqlTransaction's Connection is null once it has committed or
                    // rolled back. This guard avoids a second rollback when SaveChanges or the
                    // error lookup throws.
                    if (transaction.UnderlyingTransaction.Connection != null) transaction.Rollback();
                    aa = -1;
                    errorDesc = Convert.ToString(exc.Message);
                }
                return aa;
            }
        }

        /// <summary>
        /// Edits the reason identified by RejectionReasionId. The flow and return values are the
        /// same as in the add method.
        /// </summary>
        public virtual int REJECTIONREASON_Edit(int RejectionReasionId, string ReasonName, string IsActive, string Status, string FinalYear, ref string errorDesc)
        {
            errorDesc = "";
            SqlParameter returnValue = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            returnValue.Direction = ParameterDirection.Output;
            SqlParameter pRejectionReasionId = new SqlParameter("pRejectionReasionId", RejectionReasionId);
            SqlParameter pReasonName = new SqlParameter("pReasonName", ReasonName);
            SqlParameter pIsActive = new SqlParameter("pIsActive", IsActive);
            SqlParameter pStatus = new SqlParameter("pStatus", Status);
            SqlParameter pFinalYear = new SqlParameter("pFinalYear", FinalYear);
            using (var transaction = this.Database.BeginTransaction())
            {
                int aa = 0;
                try
                {
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_Rejectionreason_Edit @pRejectionReasionId,@pReasonName,@pIsActive,@pStatus,@pFinalYear",
                        new Object[]
                    {
                        returnValue ,
                       pRejectionReasionId,
                        pReasonName ,
                        pIsActive ,
                        pStatus ,
                        pFinalYear            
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
                    if (transaction.UnderlyingTransaction.Connection != null) transaction.Rollback();
                    aa = -1;
                    errorDesc = Convert.ToString(exc.Message);
                }
                return aa;
            }
        }

        /// <summary>
        /// Runs the query procedure with the given id and maps columns to REJECTIONREASON
        /// properties by name. ToList reads all rows at once.
        /// </summary>
        public virtual List<LORVENEXClassLibrary.REJECTIONREASON> REJECTIONREASON_GetAll(int RejectionReasionId)
        {
            
            SqlParameter pRejectionReasionId = new SqlParameter("pRejectionReasionId", RejectionReasionId);

            return this.Database.SqlQuery<LORVENEXClassLibrary.REJECTIONREASON>("Sp_Rejectionreason_GetAll @pRejectionReasionId", pRejectionReasionId).ToList();
        }
        #endregion
    }
}
