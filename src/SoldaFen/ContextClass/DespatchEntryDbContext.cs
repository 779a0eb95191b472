/*
 * Runs three stored procedures through an Entity Framework 6 context to insert, edit and list
 * DespatchEntry rows. Insert and edit each open their own transaction and commit on a return code
 * of zero or more. On a negative code they roll back and fetch the matching text through
 * GetErrorDescription. An exception ends either write with -1 and its message, and the listing
 * method runs with no transaction and returns a fully loaded list.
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
    /// <summary>
    /// Configured like the other contexts here: no initializer, the LORVENEXConnectionStrings
    /// connection, and DespatchEntry mapped to stored procedures; the methods call procedures
    /// directly rather than through User.
    /// </summary>
    public class DespatchEntryDbContext : DbContext
    {
        public DespatchEntryDbContext()
        {
            Database.SetInitializer<DespatchEntryDbContext>(null);
            Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }
        public DbSet<LORVENEXClassLibrary.DespatchEntry> User { get; set; }
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<LORVENEXClassLibrary.DespatchEntry>().MapToStoredProcedures();
        }
        /// <summary>
        /// Turns a negative return code into text through spErrors_GetErrorDesc; the text is capped
        /// at 200 characters, and a null output becomes an empty string.
        /// </summary>
        public void GetErrorDescription(int ErrorNo, ref String ErrorDesc)
        {
            var parameters = new[] {

                new System.Data.SqlClient.SqlParameter("pErrorNo", ErrorNo),
                new System.Data.SqlClient.SqlParameter("pErrorDesc",SqlDbType.VarChar , 200){ Direction=ParameterDirection.Output,Value=""}

            };
            this.Database.ExecuteSqlCommand("spErrors_GetErrorDesc @pErrorNo, @pErrorDesc out", parameters);
            ErrorDesc = Convert.ToString(parameters[1].Value);
        }
        /// <summary>
        /// Inserts one row through Sp_DespatchEntry_AddNew and returns its code; qty is passed as a
        /// string, and CreatedDate is sent only by this method, not by DespatchEntry_Edit.
        /// </summary>
        public virtual int DespatchEntry_AddNew(String UnitName, DateTime date, String itemName, string qty, String VendorName, 
            String Remarks, DateTime CreatedDate, String IsActive, String UserID, String FinalYear,
            String Status, ref String errorDesc)
        {
            errorDesc = "";
            var retValueParam = new SqlParameter("@ReturnValue", SqlDbType.Int) { Direction = ParameterDirection.Output };
            var parameters = new[] {
                new System.Data.SqlClient.SqlParameter("pUnitName", UnitName),
                new System.Data.SqlClient.SqlParameter("pdate", date),
                new System.Data.SqlClient.SqlParameter("pitemName", itemName),
                new System.Data.SqlClient.SqlParameter("pqty", qty),
                new System.Data.SqlClient.SqlParameter("pVendorName", VendorName),
                new System.Data.SqlClient.SqlParameter("pRemarks", Remarks),
                new System.Data.SqlClient.SqlParameter("pCreatedDate", CreatedDate),
                new System.Data.SqlClient.SqlParameter("pIsActive", IsActive),
                new System.Data.SqlClient.SqlParameter("pUserID", UserID),
                new System.Data.SqlClient.SqlParameter("pFinalYear", FinalYear),                
                new System.Data.SqlClient.SqlParameter("pStatus", Status),                
            };
            using (var dbContextTransaction = Database.BeginTransaction())
            {
                int result = 0;
                try
                {
                    // Eleven arguments bind by position, in array order, so a new field means
                    // changing the array, the command text and the index list together.
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_DespatchEntry_AddNew " +
                        "@pUnitName,@pdate,@pitemName,@pqty,@pVendorName,@pRemarks,@pCreatedDate,@pIsActive,@pUserID,@pFinalYear,@pStatus",
             retValueParam, parameters[0], parameters[1], parameters[2], parameters[3], parameters[4], parameters[5], parameters[6],
              parameters[7], parameters[8], parameters[9], parameters[10]);

                    result = Convert.ToInt32(retValueParam.Value);
                    // A code of 0 counts as success; -3, for example, rolls back and is looked up
                    // as error number -3.
                    if (result >= 0)
                    {
                        dbContextTransaction.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        dbContextTransaction.Rollback();
                        GetErrorDescription(result, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    // Rolls back only while the transaction still has a connection, which it loses
                    // once committed or rolled back; an exception thrown by SaveChanges after
                    // Commit leaves the insert committed while -1 is returned.
                    if (dbContextTransaction.UnderlyingTransaction.Connection != null) dbContextTransaction.Rollback();
                    result = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }

                return result;
            }

        }
        /// <summary>
        /// Updates the row given by DespatchId, which goes as argument 0, through
        /// Sp_DespatchEntry_Edit; CreatedDate is not sent, and the rest follows the insert's rules.
        /// </summary>
        public virtual int DespatchEntry_Edit(int DespatchId, String UnitName, DateTime date, String itemName, string qty, String VendorName,
           String Remarks, String IsActive, String UserID, String FinalYear,
           String Status, ref String errorDesc)
        {
            errorDesc = "";
            var retValueParam = new SqlParameter("@ReturnValue", SqlDbType.Int) { Direction = ParameterDirection.Output };
            var parameters = new[] {
                new System.Data.SqlClient.SqlParameter("pDespatchId", DespatchId),
                new System.Data.SqlClient.SqlParameter("pUnitName", UnitName),
                new System.Data.SqlClient.SqlParameter("pdate", date),
                new System.Data.SqlClient.SqlParameter("pitemName", itemName),
                new System.Data.SqlClient.SqlParameter("pqty", qty),
                new System.Data.SqlClient.SqlParameter("pVendorName", VendorName),
                new System.Data.SqlClient.SqlParameter("pRemarks", Remarks),
                new System.Data.SqlClient.SqlParameter("pIsActive", IsActive),
                new System.Data.SqlClient.SqlParameter("pUserID", UserID),
                new System.Data.SqlClient.SqlParameter("pFinalYear", FinalYear),
                new System.Data.SqlClient.SqlParameter("pStatus", Status),
            };
            using (var dbContextTransaction = Database.BeginTransaction())
            {
                int result = 0;
                try
                {
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_DespatchEntry_Edit " +
                        "@pDespatchId,@pUnitName,@pdate,@pitemName,@pqty,@pVendorName,@pRemarks,@pIsActive,@pUserID,@pFinalYear,@pStatus",
             retValueParam, parameters[0], parameters[1], parameters[2], parameters[3], parameters[4], parameters[5], parameters[6],
              parameters[7], parameters[8], parameters[9], parameters[10]);

                    result = Convert.ToInt32(retValueParam.Value);
                    if (result >= 0)
                    {
                        dbContextTransaction.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        dbContextTransaction.Rollback();
                        // If this lookup throws, the catch overwrites the procedure's code with -1
                        // and the exception message.
                        GetErrorDescription(result, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    if (dbContextTransaction.UnderlyingTransaction.Connection != null) dbContextTransaction.Rollback();
                    result = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }

                return result;
            }

        }
        /// <summary>
        /// Maps every row from Sp_DespatchEntry_GetAll to DespatchEntry by column name; ToList runs
        /// the query at once, and database errors are not caught here.
        /// </summary>
        public virtual List<LORVENEXClassLibrary.DespatchEntry> DespatchEntry_GetAll(int DespatchId)
        {
            var parameters = new[] {
            new System.Data.SqlClient.SqlParameter("pDespatchId", DespatchId)
            };            
            return this.Database.SqlQuery<LORVENEXClassLibrary.DespatchEntry>("Sp_DespatchEntry_GetAll @pDespatchId",
                parameters[0]).ToList();
        }
    }
}
