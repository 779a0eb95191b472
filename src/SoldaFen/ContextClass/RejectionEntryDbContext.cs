/*
 * Records rejection entries through SQL Server stored procedures called from an Entity Framework 6
 * context. Add and edit run their procedure in a transaction and use its integer return status:
 * zero or more commits, a negative value rolls back and is turned into text by
 * GetErrorDescription. Any exception returns -1 with its message. Each entry carries a MainId that
 * is passed to the procedures. Four read methods each run a different query procedure, and three
 * of them filter by a rejection id and one by a main id.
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
    public class RejectionEntryDbContext : DbContext
    {
        /// <summary>
        /// Turns off EF's database initialization and takes the connection string from
        /// configuration. A missing configuration entry makes the constructor throw.
        /// </summary>
        public RejectionEntryDbContext()
        {
            Database.SetInitializer<RejectionEntryDbContext>(null);
            this.Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }
        
        /// <summary>
        /// Entity set for rejection entries. The write and read methods here go through procedures
        /// instead.
        /// </summary>
        public DbSet<LORVENEXClassLibrary.RejectionEntry> User { get; set; }
        
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<LORVENEXClassLibrary.RejectionEntry>().MapToStoredProcedures();
        }



        /// <summary>
        /// Looks up the text for an error number. The output parameter holds up to 200 characters,
        /// and a NULL result becomes an empty string through Convert.ToString.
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

        #region RejectionEntry Entities

        /// <summary>
        /// Adds a rejection entry and returns the procedure status, its negative code with the
        /// looked-up text, or -1 with the exception message. The argument order differs from the
        /// edit method, where Status sits after FinalYear. Callers must follow each signature
        /// separately, because most arguments are strings.
        /// </summary>
        public virtual int RejectionEntry_AddNew(DateTime Date, string UnitName, string ProcessName, string Remarks, string Status, string ItemName, string IsActive, string RejectQty, string Reason, string UserID, string FinalYear, int MainId, ref string errorDesc)
        {
            errorDesc = "";
            SqlParameter returnValue = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);           
            returnValue.Direction = ParameterDirection.Output;
            // Disposing the transaction at the end of the block rolls back any uncommitted work.
            using (var transaction = this.Database.BeginTransaction())   
            {
                int aa = 0;
                try
                {
                    
                        // aa is still 0 here, so this block runs on every call. It builds the
                        // parameters and runs the insert procedure.
                        if (aa >= 0)
                        {
                        // This output parameter is the one passed to the procedure, and its value
                        // becomes the status.
                        SqlParameter returnvalue = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
                         returnvalue.Direction = ParameterDirection.Output;
                        SqlParameter pDate = new SqlParameter("pDate", Date);
                        SqlParameter pUnitName = new SqlParameter("pUnitName", UnitName);
                        SqlParameter pProcessName = new SqlParameter("pProcessName", ProcessName);

                        SqlParameter pItemName = new SqlParameter("pItemName", ItemName);
                        SqlParameter pRejectQty = new SqlParameter("pRejectQty", RejectQty);
                        SqlParameter pReason = new SqlParameter("pReason", Reason);
                        // A null Remarks is sent as SQL NULL. Every other string argument is
                        // passed unchanged.
                        SqlParameter pRemarks = new SqlParameter("pRemarks", (object)Remarks ?? DBNull.Value);

                        SqlParameter pIsActive = new SqlParameter("pIsActive", IsActive);
                        SqlParameter pUserID = new SqlParameter("pUserID", UserID);
                        SqlParameter pFinalYear = new SqlParameter("pFinalYear", FinalYear);
                        SqlParameter pStatus = new SqlParameter("pStatus", Status);
                        SqlParameter pMainId = new SqlParameter("pMainId", MainId);

                        // The procedure receives these thirteen values by position in this text,
                        // so the order must match its declaration. MainId is last, and Remarks
                        // comes after Reason even though it is earlier in the C# signature.
                        this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_RejectionEntry_AddNew @pDate,@pUnitName,@pProcessName,@pItemName,@pRejectQty,@pReason,@pRemarks,@pIsActive,@pUserID,@pFinalYear,@pStatus,@pMainId",                           
                        new Object[]
                    {
                        returnvalue,
                        pDate,
                        pUnitName ,
                        pProcessName ,
                        pItemName ,
                        pRejectQty ,
                        pReason ,
                        pRemarks,
                        pIsActive ,
                        pUserID ,
                        pFinalYear,
                        pStatus,
                        pMainId
                    });
                        aa = Convert.ToInt32(returnvalue.Value);
                        }
                    // Example: status 7 commits and returns 7. Status -1 rolls back and fills
                    // errorDesc with the text for -1.
                    if (aa >= 0)
                    {
                        transaction.Commit();
                        // Runs after Commit, so it is not part of the procedure's transaction.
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
                    // After Commit or Rollback, the underlying SqlTransaction reports a null
                    // Connection, so a finished transaction is not rolled back again. If
                    // SaveChanges throws after the commit, the entry stays saved while -1 is
                    // returned.
                    if (transaction.UnderlyingTransaction.Connection != null) transaction.Rollback();
                    aa = -1;
                    errorDesc = Convert.ToString(exc.Message);
                }
                return aa;
            }
        }

        /// <summary>
        /// Updates the entry identified by Rejection_Id with the same transaction and status rules
        /// as the add method. Here Status comes after FinalYear in the signature.
        /// </summary>
        public virtual int RejectionEntry_Edit(int Rejection_Id, DateTime Date, string UnitName, string ProcessName, string Remarks, string ItemName, string IsActive, string RejectQty, string Reason, string UserID, string FinalYear, string Status, int MainId, ref string errorDesc)
        {
            errorDesc = "";
            SqlParameter returnValue = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            returnValue.Direction = ParameterDirection.Output;
            using (var transaction = this.Database.BeginTransaction())
            {
                int aa = 0;
                try
                {
                    if (aa >= 0)
                    {
                        SqlParameter returnvalue = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
                        returnvalue.Direction = ParameterDirection.Output;
                        SqlParameter pRejection_Id = new SqlParameter("pRejection_Id", Rejection_Id);
                        SqlParameter pDate = new SqlParameter("pDate", Date);
                        SqlParameter pUnitName = new SqlParameter("pUnitName", UnitName);
                        SqlParameter pProcessName = new SqlParameter("pProcessName", ProcessName);

                        SqlParameter pItemName = new SqlParameter("pItemName", ItemName);
                        SqlParameter pRejectQty = new SqlParameter("pRejectQty", RejectQty);
                        SqlParameter pReason = new SqlParameter("pReason", Reason);
                        SqlParameter pRemarks = new SqlParameter("pRemarks", (object)Remarks ?? DBNull.Value);

                        SqlParameter pIsActive = new SqlParameter("pIsActive", IsActive);
                        SqlParameter pUserID = new SqlParameter("pUserID", UserID);
                        SqlParameter pFinalYear = new SqlParameter("pFinalYear", FinalYear);
                        SqlParameter pStatus = new SqlParameter("pStatus", Status);
                        SqlParameter pMainId = new SqlParameter("pMainId", MainId);
                        // In this call the status is read through returnValue, declared at the top
                        // of the method. Rejection_Id is the first positional argument.
                        this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_RejectionEntry_Edit @pRejection_Id,@pDate,@pUnitName,@pProcessName,@pItemName,@pRejectQty,@pReason,@pRemarks,@pIsActive,@pUserID,@pFinalYear,@pStatus,@pMainId",
                        new Object[]
                    {
                        returnValue,
                        pRejection_Id,
                        pDate,
                        pUnitName ,
                        pProcessName ,
                        pItemName ,
                        pRejectQty ,
                        pReason ,
                        pRemarks,
                        pIsActive ,
                        pUserID ,
                        pFinalYear,
                        pStatus,
                        pMainId
                    });
                        aa = Convert.ToInt32(returnValue.Value);
                    }
                    // Non-negative commits. Negative rolls back and resolves the code into
                    // errorDesc.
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
                    // Skips the rollback when the transaction has already finished, because its
                    // Connection is then null.
                    if (transaction.UnderlyingTransaction.Connection != null) transaction.Rollback();
                    aa = -1;
                    errorDesc = Convert.ToString(exc.Message);
                }
                return aa;
            }
        }

        /// <summary>
        /// Runs the general query procedure for a rejection id and maps columns to RejectionEntry
        /// properties by name. The rows are read into a list before returning.
        /// </summary>
        public virtual List<LORVENEXClassLibrary.RejectionEntry> RejectionEntry_GetAll(int Rejection_Id)
        {
            
            SqlParameter pRejection_Id = new SqlParameter("pRejection_Id", Rejection_Id);

            return this.Database.SqlQuery<LORVENEXClassLibrary.RejectionEntry>("Sp_RejectionEntry_GetAll @pRejection_Id", pRejection_Id).ToList();
        }
        /// <summary>
        /// Same mapping and parameter as the method above, but it calls a different query
        /// procedure. Which rows it returns is decided by that procedure.
        /// </summary>
        public virtual List<LORVENEXClassLibrary.RejectionEntry> RejectionEntryget_GetAll(int Rejection_Id)
        {
            
            SqlParameter pRejection_Id = new SqlParameter("pRejection_Id", Rejection_Id);


            return this.Database.SqlQuery<LORVENEXClassLibrary.RejectionEntry>("Sp_RejectionEntryget_GetAll @pRejection_Id", pRejection_Id).ToList();
        }
        /// <summary>
        /// Queries by main id and returns RejactionentryOne rows, mapped by column name. Its
        /// parameter name includes the @ prefix, matching the name in the SQL text.
        /// </summary>
        public virtual List<LORVENEXClassLibrary.RejactionentryOne> RejectionEntryMainid_GetAll(int Mainid)
        {

            SqlParameter pMainId = new SqlParameter("@pMainId", Mainid);


            return this.Database.SqlQuery<LORVENEXClassLibrary.RejactionentryOne>("Sp_RejectionEntryMainid_GetAll @pMainId", pMainId).ToList();
        }
        /// <summary>
        /// Runs a third query procedure for one rejection id and returns its rows as RejectionEntry
        /// objects in a list.
        /// </summary>
        public virtual List<LORVENEXClassLibrary.RejectionEntry> Sp_RejectionEntrysingle_GetAll(int Rejection_Id)
        {

            SqlParameter pRejection_Id = new SqlParameter("@pRejection_Id", Rejection_Id);


            return this.Database.SqlQuery<LORVENEXClassLibrary.RejectionEntry>("Sp_RejectionEntrysingle_GetAll @pRejection_Id", pRejection_Id).ToList();
        }
        #endregion
    }
}
