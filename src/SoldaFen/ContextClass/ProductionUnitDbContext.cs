/*
 * Maps production unit master records to SQL Server stored procedures through an Entity Framework
 * 6 context. The add and edit methods run a procedure inside a transaction and treat its integer
 * return status as the outcome: non-negative commits, negative rolls back and fetches an error
 * text through GetErrorDescription. Exceptions give -1 plus the exception message. The read method
 * runs a query procedure and returns its rows as entity objects.
 */
using LORVENEXClassLibrary;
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
    public class ProductionUnitDbContext : DbContext
    {
        /// <summary>
        /// Turning off the initializer leaves the schema fully to the database. The connection
        /// string comes from the shared configuration entry, and a missing entry makes the
        /// constructor throw.
        /// </summary>
        public ProductionUnitDbContext()
        {
            Database.SetInitializer<ProductionUnitDbContext>(null);
            this.Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }


        /// <summary>
        /// Entity set for production units. The procedure-based methods here neither fill nor read
        /// it.
        /// </summary>
        public DbSet<LORVENEXClassLibrary.ProductionUnitMaster> User { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<LORVENEXClassLibrary.ProductionUnitMaster>().MapToStoredProcedures();
        }



        /// <summary>
        /// Fetches the message for a negative status from the error-lookup procedure. The text is
        /// limited to 200 characters by the output parameter's size, and a NULL result becomes an
        /// empty string.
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

        #region Production Entities

        /// <summary>
        /// Adds a unit and returns the procedure's status. On a negative status errorDesc holds the
        /// looked-up text, and on an exception it holds the exception message with -1 returned.
        /// errorDesc starts empty, so callers can test it after a non-negative result.
        /// </summary>
        public virtual int ProductionUnitMaster_AddNew(string UnitName, string IsActive, string UserID, string FinalYear, string Status,ref string errorDesc)
        {
            errorDesc = "";
            SqlParameter returnValue = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            // Must be an output parameter to receive the value captured by "Exec @ReturnValue =
            // ...".
            returnValue.Direction = ParameterDirection.Output;
            SqlParameter pUnitName = new SqlParameter("pUnitName", UnitName);
            SqlParameter pIsActive = new SqlParameter("pIsActive", IsActive);
            SqlParameter pUserID = new SqlParameter("pUserID", UserID);
            SqlParameter pFinalYear = new SqlParameter("pFinalYear", FinalYear);
            SqlParameter pStatus = new SqlParameter("pStatus", Status);


            // Opened on the context's connection and disposed at the end of the block, which rolls
            // back any work not committed.
            using (var transaction = this.Database.BeginTransaction())
            {
                int aa = 0;
                try
                {
                    // The five values reach the procedure by position in this text, so this order
                    // must follow the procedure's parameter list. None of these strings is mapped
                    // to DBNull here.
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_ProductionUnitMaster_AddNew @pUnitName,@pIsActive,@pUserID,@pFinalYear,@pStatus",
                        new Object[]
                    {
                        returnValue ,
                        pUnitName,
                       pIsActive ,
                        pUserID ,
                        pFinalYear ,
                        pStatus            
                    });
                    aa = Convert.ToInt32(returnValue.Value);
                    // Example: a return of 0 or above commits. A return of -4 rolls back, fills
                    // errorDesc with the text for -4, and the method returns -4.
                    if (aa >= 0)
                    {
                        transaction.Commit();
                        // Called after the commit, so it runs outside that transaction.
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
                    // A finished SqlTransaction reports a null Connection, so a transaction
                    // already committed or rolled back is not rolled back twice. An exception
                    // thrown after the commit still returns -1, although the new unit is kept.
                    if (transaction.UnderlyingTransaction.Connection != null) transaction.Rollback();
                    aa = -1;
                    errorDesc = Convert.ToString(exc.Message);
                }
                return aa;
            }
        }

        /// <summary>
        /// Updates the unit identified by ProductionId with the same transaction and status
        /// handling as the add method.
        /// </summary>
        public virtual int UnitMaster_Edit(int ProductionId, string UnitName, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            errorDesc = "";
            SqlParameter returnValue = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            returnValue.Direction = ParameterDirection.Output;
            SqlParameter pProductionId = new SqlParameter("pProductionId", ProductionId);
            SqlParameter pUnitName = new SqlParameter("pUnitName", UnitName);
            SqlParameter pIsActive = new SqlParameter("pIsActive", IsActive);
            SqlParameter pUserID = new SqlParameter("pUserID", UserID);
            SqlParameter pFinalYear = new SqlParameter("pFinalYear", FinalYear);
            SqlParameter pStatus = new SqlParameter("pStatus", Status);


            using (var transaction = this.Database.BeginTransaction())
            {
                int aa = 0;
                try
                {
                    // ProductionId comes first in the positional list, ahead of the fields being
                    // changed.
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_ProductionUnitMaster_Edit @pProductionId,@pUnitName,@pIsActive,@pUserID,@pFinalYear,@pStatus",
                        new Object[]
                    {
                        returnValue ,
                       pProductionId,
                        pUnitName,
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
                    if (transaction.UnderlyingTransaction.Connection != null) transaction.Rollback();
                    aa = -1;
                    errorDesc = Convert.ToString(exc.Message);
                }
                return aa;
            }
        }

        /// <summary>
        /// Runs the query procedure for ProductionId and maps each result column to the
        /// ProductionUnitMaster property of the same name. The rows are read into a list before
        /// returning.
        /// </summary>
        public virtual List<ProductionUnitMaster> ProductionUnitMaster_GetAll(int ProductionId)
        {
            SqlParameter pProductionId = new SqlParameter("pProductionId", ProductionId);
            
            
            return this.Database.SqlQuery<ProductionUnitMaster>("Sp_ProductionUnitMaster_GetAll @pProductionId", pProductionId).ToList();
        }

        #endregion
    }
}
