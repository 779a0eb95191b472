/*
 * Wraps the material purchase inward stored procedures in an Entity Framework context. The add and
 * edit methods send a dozen fields, each as its own SqlParameter, to their procedure inside a
 * transaction. Each reads the procedure's integer return status. Zero or more commits, while a
 * negative value rolls back and fetches descriptive text through GetErrorDescription. Exceptions
 * become -1 with the exception message in errorDesc. The list method maps procedure rows onto
 * MaterailPurchaseInward objects.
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
    public class MaterailPurchaseInwardDbContext : DbContext
    {
        /// <summary>
        /// Each context reads the same named connection string from the application config.
        /// </summary>
        public MaterailPurchaseInwardDbContext()
        {
            // With the initializer set to null, Entity Framework neither creates nor checks the
            // database schema when the context opens.
            Database.SetInitializer<MaterailPurchaseInwardDbContext>(null);

            // If the config entry is missing, this line throws a NullReferenceException and the
            // context cannot be constructed.
            Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }

        /// <summary>
        /// Exposes MaterailPurchaseInward entities under the name User; the methods in this class
        /// do not use it.
        /// </summary>
        public DbSet<MaterailPurchaseInward> User { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Routes inserts, updates and deletes of MaterailPurchaseInward made through
            // SaveChanges to stored procedures instead of generated SQL.
            modelBuilder.Entity<MaterailPurchaseInward>().MapToStoredProcedures();
        }

        public void GetErrorDescription(int ErrorNo, ref string ErrorDesc)
        {
            SqlParameter pErrorNo = new SqlParameter("pErrorNo", ErrorNo);
            // VarChar of length 200 caps the returned description at 200 characters.
            SqlParameter pErrorDesc = new SqlParameter("pErrorDesc", SqlDbType.VarChar, 200);
            pErrorDesc.Direction = ParameterDirection.Output;
            pErrorDesc.Value = "";
            // The out keyword lets the procedure fill pErrorDesc; the call runs after the caller's
            // rollback, outside that transaction.
            Database.ExecuteSqlCommand("spErrors_GetErrorDesc @pErrorNo, @pErrorDesc out", pErrorNo, pErrorDesc);
            // A DBNull output turns into an empty string here.
            ErrorDesc = Convert.ToString(pErrorDesc.Value);
        }

        /// <summary>
        /// Returns the add procedure's status: zero or more once the row has been committed, a
        /// negative code with its looked-up description, or -1 with an exception message. Qty, Rate
        /// and Amount arrive as strings and are sent as strings, so this method neither checks nor
        /// computes them.
        /// </summary>
        public virtual Int32 MaterailPurchaseInward_AddNew(DateTime Date, string VendorName, string UnitName, string Item, string Qty, string Rate, string Amount, string Remarks, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            // Cleared first so a successful call returns an empty description.
            errorDesc = "";

            // Filled from the procedure's RETURN status through the "Exec @ReturnValue = ..."
            // command form.
            SqlParameter pReturnValue = new SqlParameter("@ReturnValue", SqlDbType.Int);
            pReturnValue.Direction = ParameterDirection.Output;

            // Placeholders in the command text are positional, so the order there must match the
            // procedure's parameter list. A null argument leaves its parameter unsent, and the
            // call then lands in the catch block.
            SqlParameter pDate = new SqlParameter("pDate", Date);
            SqlParameter pVendorName = new SqlParameter("pVendorName", VendorName);
            SqlParameter pUnitName = new SqlParameter("pUnitName", UnitName);
            SqlParameter pItem = new SqlParameter("pItem", Item);
            SqlParameter pQty = new SqlParameter("pQty", Qty);
            SqlParameter pRate = new SqlParameter("pRate", Rate);
            SqlParameter pAmount = new SqlParameter("pAmount", Amount);
            SqlParameter pRemarks = new SqlParameter("pRemarks", Remarks);
            SqlParameter pIsActive = new SqlParameter("pIsActive", IsActive);
            SqlParameter pUserID = new SqlParameter("pUserID", UserID);
            SqlParameter pFinalYear = new SqlParameter("pFinalYear", FinalYear);
            SqlParameter pStatus = new SqlParameter("pStatus", Status);

            using (var dbContextTransaction = Database.BeginTransaction())
            {
                Int32 Result = 0;
                try
                {
                    // Only this call is covered by the transaction; any error lookup follows the
                    // rollback.
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_MaterailPurchaseInward_AddNew @pDate,@pVendorName,@pUnitName,@pItem,@pQty,@pRate,@pAmount,@pRemarks,@pIsActive,@pUserID,@pFinalYear,@pStatus", pReturnValue, pDate, pVendorName, pUnitName, pItem, pQty, pRate, pAmount, pRemarks, pIsActive, pUserID, pFinalYear, pStatus);
                    // Example: a status of 25 is committed and returned as 25, while -4 is rolled
                    // back, looked up into errorDesc and returned as -4.
                    Result = Convert.ToInt32(pReturnValue.Value);
                    if (Result < 0)
                    {
                        dbContextTransaction.Rollback();
                        GetErrorDescription(Result, ref errorDesc);
                    }
                    else
                    {
                        dbContextTransaction.Commit();
                        // SaveChanges is reached only after a successful commit, so it runs
                        // outside that transaction.
                        SaveChanges();
                    }

                }
                catch (Exception ex)
                {
                    // The underlying SqlTransaction's Connection is null after Commit or Rollback,
                    // so this avoids a second rollback when the exception came from the lookup or
                    // SaveChanges.
                    if (dbContextTransaction.UnderlyingTransaction.Connection != null) dbContextTransaction.Rollback();
                    // Any exception becomes -1, replacing whatever status the procedure returned.
                    Result = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return Result;
            }
        }

        /// <summary>
        /// Same flow and return rules as MaterailPurchaseInward_AddNew, with the record id sent as
        /// the edit procedure's first argument.
        /// </summary>
        public virtual Int32 MaterailPurchaseInward_Edit(Int32 MaterialPurchaseInword_ID, DateTime Date, string VendorName, string UnitName, string Item, string Qty, string Rate, string Amount, string Remarks, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            errorDesc = "";

            SqlParameter pReturnValue = new SqlParameter("@ReturnValue", SqlDbType.Int);
            pReturnValue.Direction = ParameterDirection.Output;

            // The id leads the positional list in the command text, ahead of the same twelve
            // fields the add method sends.
            SqlParameter pMaterialPurchaseInword_ID = new SqlParameter("pMaterialPurchaseInword_ID", MaterialPurchaseInword_ID);
            SqlParameter pDate = new SqlParameter("pDate", Date);
            SqlParameter pVendorName = new SqlParameter("pVendorName", VendorName);
            SqlParameter pUnitName = new SqlParameter("pUnitName", UnitName);
            SqlParameter pItem = new SqlParameter("pItem", Item);
            SqlParameter pQty = new SqlParameter("pQty", Qty);
            SqlParameter pRate = new SqlParameter("pRate", Rate);
            SqlParameter pAmount = new SqlParameter("pAmount", Amount);
            SqlParameter pRemarks = new SqlParameter("pRemarks", Remarks);
            SqlParameter pIsActive = new SqlParameter("pIsActive", IsActive);
            SqlParameter pUserID = new SqlParameter("pUserID", UserID);
            SqlParameter pFinalYear = new SqlParameter("pFinalYear", FinalYear);
            SqlParameter pStatus = new SqlParameter("pStatus", Status);

            using (var dbContextTransaction = Database.BeginTransaction())
            {
                Int32 Result = 0;
                try
                {
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_MaterailPurchaseInward_Edit @pMaterialPurchaseInword_ID,@pDate,@pVendorName,@pUnitName,@pItem,@pQty,@pRate,@pAmount,@pRemarks,@pIsActive,@pUserID,@pFinalYear,@pStatus", pReturnValue, pMaterialPurchaseInword_ID, pDate, pVendorName, pUnitName, pItem, pQty, pRate, pAmount, pRemarks, pIsActive, pUserID, pFinalYear, pStatus);
                    // A negative status rolls the edit back and fetches its description; zero or
                    // more commits it.
                    Result = Convert.ToInt32(pReturnValue.Value);
                    if (Result < 0)
                    {
                        dbContextTransaction.Rollback();
                        GetErrorDescription(Result, ref errorDesc);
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
                    Result = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return Result;
            }
        }

        /// <summary>
        /// The id goes straight to the list procedure, which alone decides which rows come back.
        /// </summary>
        public virtual List<MaterailPurchaseInward> MaterailPurchaseInward_GetAll(Int32 MaterialPurchaseInword_ID)
        {
            SqlParameter pMaterialPurchaseInword_ID = new SqlParameter("pMaterialPurchaseInword_ID", MaterialPurchaseInword_ID);

            // Columns map to MaterailPurchaseInward properties by name. ToList runs the query
            // immediately, and exceptions are not caught here.
            return Database.SqlQuery<MaterailPurchaseInward>("Sp_MaterailPurchaseInward_GetAll @pMaterialPurchaseInword_ID", pMaterialPurchaseInword_ID).ToList();
        }
    }
}
