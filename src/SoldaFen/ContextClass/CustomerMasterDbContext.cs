/*
 * Customer and item records are read and written through SQL Server stored procedures using Entity
 * Framework 6. The three write methods follow one pattern. Each opens a transaction and runs a
 * procedure whose integer return code comes back through an output parameter. A code of zero or
 * more commits; a negative code rolls back and fetches a message through GetErrorDescription. Any
 * exception also rolls back and yields -1 with the exception text. The read methods map procedure
 * result sets onto CustomerMaster or ItemDetail, and Item_GetAll reads two result sets from one
 * command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using LORVENEXClassLibrary;

namespace SoldaFen.ContextClass
{
    public class CustomerMasterDbContext : DbContext
    {
        public CustomerMasterDbContext()
        {
            // A null initializer stops Entity Framework from creating, checking or migrating the
            // database schema when the context is first used.
            Database.SetInitializer<CustomerMasterDbContext>(null);
            // The connection string is read by name from application configuration; if that entry
            // is absent the indexer returns null and this line throws.
            this.Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }

        public DbSet<CustomerMaster> User { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // With this mapping, SaveChanges writes CustomerMaster inserts, updates and deletes
            // through stored procedures instead of generated SQL.
            modelBuilder.Entity<CustomerMaster>().MapToStoredProcedures();
        }

        #region Generic

        /// <summary>
        /// Looks up the text for a negative return code from the write methods and hands it back
        /// through the ref argument.
        /// </summary>
        public void GetErrorDescription(int ErrorNo, ref string ErrorDesc)
        {
            SqlParameter pErrorNo = new SqlParameter("pErrorNo", ErrorNo);
            SqlParameter pErrorDesc = new SqlParameter("pErrorDesc", SqlDbType.VarChar, 200);
            pErrorDesc.Direction = ParameterDirection.Output;
            // The output parameter starts as an empty string; if the procedure leaves it null,
            // Convert.ToString turns DBNull into an empty string, so ErrorDesc is never null.
            pErrorDesc.Value = "";

            this.Database.ExecuteSqlCommand("spErrors_GetErrorDesc @pErrorNo, @pErrorDesc out",
                                                pErrorNo, pErrorDesc);

            ErrorDesc = Convert.ToString(pErrorDesc.Value);
        }

        #endregion

        #region CustomerMaster

        /// <summary>
        /// Returns the procedure's return code. Zero or more means success and leaves errorDesc
        /// empty; a negative value comes with a message in errorDesc.
        /// </summary>
        public virtual int CustomerMaster_AddNew(string Name, string MobileNo, string EmailId, string Address, string City, string State,
                                                    string Country, string Pin, string Website, string NameOfContactPerson, string Designation,
                                                    string ContPersonEmailId, string ContPersonMobile, string UserName, string Password, string IsActive,
                                                    string UserID, string FinalYear, string Status, string GSTNo, ref string errorDesc)
        {
            // Cleared first so a successful call never leaves a caller's earlier message in place.
            errorDesc = "";
            // The procedure's RETURN value reaches this parameter through the "Exec @ReturnValue =
            // ..." form of the command text.
            SqlParameter ReturnValue = new SqlParameter("@ReturnValue", SqlDbType.Int);
            ReturnValue.Direction = ParameterDirection.Output;

            SqlParameter pName = new SqlParameter("pName", Name);
            SqlParameter pMobileNo = new SqlParameter("pMobileNo", MobileNo);
            SqlParameter pEmailId = new SqlParameter("pEmailId", EmailId);
            SqlParameter pAddress = new SqlParameter("pAddress", Address);
            SqlParameter pCity = new SqlParameter("pCity", City);
            SqlParameter pState = new SqlParameter("pState", State);
            SqlParameter pCountry = new SqlParameter("pCountry", Country);
            SqlParameter pPin = new SqlParameter("pPin", Pin);
            SqlParameter pWebsite = new SqlParameter("pWebsite", Website);
            SqlParameter pNameOfContactPerson = new SqlParameter("pNameOfContactPerson", NameOfContactPerson);
            SqlParameter pDesignation = new SqlParameter("pDesignation", Designation);
            SqlParameter pContPersonEmailId = new SqlParameter("pContPersonEmailId", ContPersonEmailId);
            SqlParameter pContPersonMobile = new SqlParameter("pContPersonMobile", ContPersonMobile);
            SqlParameter pUserName = new SqlParameter("pUserName", UserName);
            SqlParameter pPassword = new SqlParameter("pPassword", Password);
            SqlParameter pIsActive = new SqlParameter("pIsActive", IsActive);
            SqlParameter pUserID = new SqlParameter("pUserID", UserID);
            SqlParameter pFinalYear = new SqlParameter("pFinalYear", FinalYear);
            SqlParameter pStatus = new SqlParameter("pStatus", Status);
            SqlParameter pGSTNo = new SqlParameter("pGSTNo", GSTNo);

            // The procedure runs on the context's connection inside this transaction, so a
            // rollback undoes whatever it wrote.
            using (DbContextTransaction Trans = Database.BeginTransaction())
            {
                int ret = 0;
                try
                {
                    // Arguments are passed by position, so the order of names in this text must
                    // match the procedure's parameter order.
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_CustomerMaster_AddNew @pName,@pMobileNo,@pEmailId,@pAddress,@pCity,@pState,@pCountry,@pPin,@pWebsite,@pNameOfContactPerson,@pDesignation,@pContPersonEmailId,@pContPersonMobile,@pUserName,@pPassword,@pIsActive,@pUserID,@pFinalYear,@pStatus,@pGSTNo",
                    ReturnValue, pName, pMobileNo, pEmailId, pAddress, pCity, pState, pCountry, pPin, pWebsite, pNameOfContactPerson, pDesignation,
                    pContPersonEmailId, pContPersonMobile, pUserName, pPassword, pIsActive, pUserID, pFinalYear, pStatus, pGSTNo);

                    // For example, a return of 12 commits and the method returns 12. A return of
                    // -3 rolls back, loads the text for -3 into errorDesc, and returns -3.
                    ret = Convert.ToInt32(ReturnValue.Value);
                    if (ret >= 0)
                    {
                        Trans.Commit();
                        // SaveChanges runs after the commit, so any tracked entity changes it
                        // writes are not part of that transaction.
                        this.SaveChanges();
                    }
                    else
                    {
                        Trans.Rollback();
                        GetErrorDescription(ret, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    // A completed transaction has no connection. This guard means an exception
                    // raised after Commit or Rollback, such as one from SaveChanges, does not
                    // attempt a second rollback.
                    if (Trans.UnderlyingTransaction.Connection != null) Trans.Rollback();
                    // Every exception is reported as -1, the same value a procedure could return
                    // itself; only errorDesc then holds the exception message.
                    ret = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }

                // Returning inside the using block disposes the transaction, which rolls back if
                // neither Commit nor Rollback completed.
                return ret;
            }
        }

        /// <summary>
        /// Same flow as CustomerMaster_AddNew, with the customer key sent as the first positional
        /// argument to Sp_CustomerMaster_Edit.
        /// </summary>
        public virtual int CustomerMaster_Edit(int CustomerId, string Name, string MobileNo, string EmailId, string Address, string City, string State,
                                                    string Country, string Pin, string Website, string NameOfContactPerson, string Designation,
                                                    string ContPersonEmailId, string ContPersonMobile, string UserName, string Password, string IsActive,
                                                    string UserID, string FinalYear, string Status, string GSTNo, ref string errorDesc)
        {
            errorDesc = "";

            SqlParameter ReturnValue = new SqlParameter("@ReturnValue", SqlDbType.Int);
            ReturnValue.Direction = ParameterDirection.Output;

            SqlParameter pCustomerId = new SqlParameter("pCustomerId", CustomerId);
            SqlParameter pName = new SqlParameter("pName", Name);
            SqlParameter pMobileNo = new SqlParameter("pMobileNo", MobileNo);
            SqlParameter pEmailId = new SqlParameter("pEmailId", EmailId);
            SqlParameter pAddress = new SqlParameter("pAddress", Address);
            SqlParameter pCity = new SqlParameter("pCity", City);
            SqlParameter pState = new SqlParameter("pState", State);
            SqlParameter pCountry = new SqlParameter("pCountry", Country);
            SqlParameter pPin = new SqlParameter("pPin", Pin);
            SqlParameter pWebsite = new SqlParameter("pWebsite", Website);
            SqlParameter pNameOfContactPerson = new SqlParameter("pNameOfContactPerson", NameOfContactPerson);
            SqlParameter pDesignation = new SqlParameter("pDesignation", Designation);
            SqlParameter pContPersonEmailId = new SqlParameter("pContPersonEmailId", ContPersonEmailId);
            SqlParameter pContPersonMobile = new SqlParameter("pContPersonMobile", ContPersonMobile);
            SqlParameter pUserName = new SqlParameter("pUserName", UserName);
            SqlParameter pPassword = new SqlParameter("pPassword", Password);
            SqlParameter pIsActive = new SqlParameter("pIsActive", IsActive);
            SqlParameter pUserID = new SqlParameter("pUserID", UserID);
            SqlParameter pFinalYear = new SqlParameter("pFinalYear", FinalYear);
            SqlParameter pStatus = new SqlParameter("pStatus", Status);
            SqlParameter pGSTNo = new SqlParameter("pGSTNo", GSTNo);


            using (DbContextTransaction Trans = Database.BeginTransaction())
            {
                int ret = 0;
                try
                {
                    // pCustomerId must stay first in both the command text and the argument list
                    // so that the positions line up with the procedure.
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_CustomerMaster_Edit @pCustomerId,@pName,@pMobileNo,@pEmailId,@pAddress,@pCity,@pState,@pCountry,@pPin,@pWebsite,@pNameOfContactPerson,@pDesignation,@pContPersonEmailId,@pContPersonMobile,@pUserName,@pPassword,@pIsActive,@pUserID,@pFinalYear,@pStatus,@pGSTNo",
                    ReturnValue, pCustomerId, pName, pMobileNo, pEmailId, pAddress, pCity, pState, pCountry, pPin, pWebsite, pNameOfContactPerson, pDesignation,
                    pContPersonEmailId, pContPersonMobile, pUserName, pPassword, pIsActive, pUserID, pFinalYear, pStatus, pGSTNo);

                    ret = Convert.ToInt32(ReturnValue.Value);
                    if (ret >= 0)
                    {
                        Trans.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        Trans.Rollback();
                        GetErrorDescription(ret, ref errorDesc);
                    }

                }
                catch (Exception ex)
                {
                    if (Trans.UnderlyingTransaction.Connection != null) Trans.Rollback();
                    ret = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }

                return ret;
            }
        }

        /// <summary>
        /// Result columns are mapped onto CustomerMaster properties by name, and the query runs
        /// immediately because of ToList.
        /// </summary>
        public virtual List<CustomerMaster> CustomerMaster_GetAll(int CustomerId)
        {
            SqlParameter pCustomerId = new SqlParameter("pCustomerId", CustomerId);

            return this.Database.SqlQuery<CustomerMaster>("Sp_CustomerMaster_GetAll @pCustomerId", new[] { pCustomerId }).ToList();
        }

        #endregion

        /// <summary>
        /// Follows the same commit-or-rollback pattern as the customer writes, but passes only the
        /// item text and user name.
        /// </summary>
        public virtual int ItemMasterDetail_AddNew(string Item, string UserName, ref string errorDesc)
        {
            errorDesc = "";
            SqlParameter ReturnValue = new SqlParameter("@ReturnValue", SqlDbType.Int);
            ReturnValue.Direction = ParameterDirection.Output;

            SqlParameter pItem = new SqlParameter("pItem", Item);
            SqlParameter pUserName = new SqlParameter("pUserName", UserName);

            using (DbContextTransaction Trans = Database.BeginTransaction())
            {
                int ret = 0;
                try
                {
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_ItemDetailMaster_AddNew @pItem,@pUserName",
                        ReturnValue, pItem, pUserName);

                    // The sign of the return code alone decides between commit and rollback,
                    // exactly as in the customer methods.
                    ret = Convert.ToInt32(ReturnValue.Value);
                    if (ret >= 0)
                    {
                        Trans.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        Trans.Rollback();
                        GetErrorDescription(ret, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    if (Trans.UnderlyingTransaction.Connection != null) Trans.Rollback();
                    ret = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }

                return ret;
            }
        }

        /// <summary>
        /// Runs Sp_ItemDetailMaster_GetAll with the given key and materialises every returned row
        /// as an ItemDetail.
        /// </summary>
        public virtual List<ItemDetail> ItemDetail_GetAll(int ItemDetail_ID)
        {
            SqlParameter pItemDetail_ID = new SqlParameter("pItemDetail_ID", ItemDetail_ID);

            return this.Database.SqlQuery<ItemDetail>("Sp_ItemDetailMaster_GetAll @pItemDetail_ID", new[] { pItemDetail_ID }).ToList();
        }

        /// <summary>
        /// Plain ADO.NET is used here because one procedure call returns two result sets, which
        /// Database.SqlQuery cannot read. Both ref lists are replaced, not appended to.
        /// </summary>
        public virtual void Item_GetAll(string MobileNo, ref List<CustomerMaster> listOrder, ref List<ItemDetail> listOrderProduct)
        {
            SqlParameter pMobileNo = new SqlParameter("pMobileNo", MobileNo);

            var connection = this.Database.Connection;
            try
            {
                // The context's own connection is opened by hand because ExecuteReader needs an
                // open connection; the finally block closes it again.
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = "EXEC spItemWise_GetAll @pMobileNo";
                command.Parameters.Add(pMobileNo);

                using (var reader = command.ExecuteReader())
                {
                    // The first result set becomes the customer list. ToList reads it to the end
                    // before the reader moves on, which Translate's lazy enumeration would not do
                    // alone.
                    listOrder = (this as IObjectContextAdapter).ObjectContext.Translate<CustomerMaster>(reader).ToList();

                    // The procedure must return customer rows first and item rows second; a
                    // different order would map columns onto the wrong type.
                    reader.NextResult();

                    listOrderProduct = (this as IObjectContextAdapter).ObjectContext.Translate<ItemDetail>(reader).ToList();
                }
            }
            finally
            {
                // The connection is closed even when execution or mapping throws. In that case any
                // list not yet assigned keeps the caller's original value.
                connection.Close();
            }
        }

    }
}
