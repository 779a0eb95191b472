/*
 * An Entity Framework 6 context that runs vendor and vendor-item writes and reads through stored
 * procedures with raw SQL rather than through change tracking. Each write method builds its
 * SqlParameters, opens a context transaction, runs the procedure and captures its integer return
 * status. A non-negative status commits; a negative one rolls back and fills the caller's error
 * string via GetErrorDescription. An exception inside the try becomes -1 with the exception
 * message. Read methods map a procedure's result rows straight onto entity classes and return them
 * as a list.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Data.SqlClient;
using LORVENEXClassLibrary;

namespace SoldaFen.ContextClass
{
    public class VendorMasterDbContext : DbContext
    {
         
        public VendorMasterDbContext()
        {
             
            // Passing null turns off database initialization, so EF never creates or migrates the
            // schema. The database and every procedure named below must already exist.
            Database.SetInitializer<VendorMasterDbContext>(null);
            // The connection string is read from configuration on every construction. The named
            // entry must be present: if it is absent, the indexer returns null and this line
            // throws.
            Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }
         
        #region DbSet<>

        /// <summary>
        /// Exposes VendorMaster rows for LINQ queries. The procedure methods below do not read or
        /// write through this set.
        /// </summary>
        public DbSet<VendorMaster> User { get; set; }
        #endregion


        #region Model Creating
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // With this mapping, SaveChanges sends VendorMaster inserts, updates and deletes to
            // EF's convention-named procedures instead of generated SQL.
            modelBuilder.Entity<VendorMaster>().MapToStoredProcedures();
        }
      
        #endregion


        #region Get Error Description
        /// <summary>
        /// Translates a negative status from a write procedure into text. The write methods call it
        /// after rollback, using the same context and connection.
        /// </summary>
        public void GetErrorDescription(int ErrorNo, ref string ErrorDesc)
        {

            System.Data.SqlClient.SqlParameter pErrorNo = new System.Data.SqlClient.SqlParameter("pErrorNo", ErrorNo);
            // The 200-character size is required for a varchar output parameter; longer text from
            // the procedure is cut at this length.
            System.Data.SqlClient.SqlParameter pErrorDesc = new System.Data.SqlClient.SqlParameter("pErrorDesc", System.Data.SqlDbType.VarChar, 200);
            pErrorDesc.Direction = System.Data.ParameterDirection.Output;
            pErrorDesc.Value = "";

            this.Database.ExecuteSqlCommand("spErrors_GetErrorDesc @pErrorNo, @pErrorDesc out", pErrorNo, pErrorDesc);

            // If the procedure leaves the output NULL, Value is DBNull, and Convert.ToString turns
            // that into an empty string.
            ErrorDesc = Convert.ToString(pErrorDesc.Value);
        }
        #endregion

        #region VendorMaster_AddNew

        /// <summary>
        /// Every field, including IsActive and Status, is sent as a string. The result is the
        /// procedure's status: zero or more means success, a negative procedure code comes with a
        /// looked-up errorDesc, and -1 with the exception message means the call threw.
        /// </summary>
        public virtual int VendorMaster_AddNew(string NameOfVendor, string Address, string Mobile, string EmailId, string Website, string NameOfContactPerson, string Designation, string ContPersonEmailID, string ContPersonMobile, string JobWork, string ItemName, string IsActive, string UserId, string FinalYear, string Status, string Pin, string GSTNo, ref string errorDesc)
        {
            // Reset first so that a successful call hands back an empty description.
            errorDesc = "";

            //Prepare Return Value Parameter
            System.Data.SqlClient.SqlParameter ReturnValue = new System.Data.SqlClient.SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            // The "Exec @ReturnValue = ..." form in the SQL text assigns the procedure's RETURN
            // value to this output parameter.
            ReturnValue.Direction = System.Data.ParameterDirection.Output;

            // A null argument leaves its parameter Value null, which SqlClient treats as not
            // supplied; only DBNull.Value sends SQL NULL.
            SqlParameter pNameOfVendor = new SqlParameter("pNameOfVendor", NameOfVendor);
            SqlParameter pAddress = new SqlParameter("pAddress", Address);
            SqlParameter pMobile = new SqlParameter("pMobile", Mobile);
            SqlParameter pEmailId = new SqlParameter("pEmailId", EmailId);
            SqlParameter pWebsite = new SqlParameter("pWebsite", Website);
            SqlParameter pNameOfContactPerson = new SqlParameter("pNameOfContactPerson", NameOfContactPerson);
            SqlParameter pDesignation = new SqlParameter("pDesignation", Designation);
            SqlParameter pContPersonEmailID = new SqlParameter("pContPersonEmailID", ContPersonEmailID);
            SqlParameter pContPersonMobile = new SqlParameter("pContPersonMobile", ContPersonMobile);
            SqlParameter pJobWork = new SqlParameter("pJobWork", JobWork);
            SqlParameter pItemName = new SqlParameter("pItemName", ItemName);
            SqlParameter pIsActive = new SqlParameter("pIsActive", IsActive);
            SqlParameter pUserId = new SqlParameter("pUserId", UserId);
            SqlParameter pFinalYear = new SqlParameter("pFinalYear", FinalYear);
            SqlParameter pStatus = new SqlParameter("pStatus", Status);
            SqlParameter pPin = new SqlParameter("pPin", Pin);
            SqlParameter pGSTNo = new SqlParameter("pGSTNo", GSTNo);

            // The transaction belongs to the context's connection, so the ExecuteSqlCommand below
            // joins it. Rollback can then undo whatever the procedure wrote.
            using (DbContextTransaction transaction = this.Database.BeginTransaction())
            {
                int retValue = 0;
                try
                {
                    // Arguments are positional, so their order in this text must match the
                    // procedure's parameter list.
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_VendorMaster_AddNew @pNameOfVendor,@pAddress,@pMobile,@pEmailId,@pWebsite,@pNameOfContactPerson,@pDesignation,@pContPersonEmailID,@pContPersonMobile,@pJobWork,@pItemName,@pIsActive,@pUserId,@pFinalYear,@pStatus,@pPin,@pGSTNo", ReturnValue, pNameOfVendor, pAddress, pMobile, pEmailId, pWebsite, pNameOfContactPerson, pDesignation, pContPersonEmailID, pContPersonMobile, pJobWork, pItemName, pIsActive, pUserId, pFinalYear, pStatus, pPin, pGSTNo);

                    // Example: a status of 7 commits and returns 7; a status of -3 rolls back,
                    // looks up the text for -3, and returns -3.
                    retValue = Convert.ToInt32(ReturnValue.Value);
                    if (retValue >= 0)
                    {
                        transaction.Commit();
                        // Runs after the commit and persists any entities tracked on this context
                        // outside the procedure's transaction; if none are tracked, nothing is
                        // written.
                        this.SaveChanges();
                    }
                    else
                    {
                        transaction.Rollback();
                        GetErrorDescription(retValue, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    // Once Commit or Rollback has completed, the underlying transaction's
                    // Connection is null. This guard skips a second rollback, for example when
                    // SaveChanges throws after a commit or the error lookup throws after a
                    // rollback.
                    if (transaction.UnderlyingTransaction.Connection != null) transaction.Rollback();
                    // -1 marks an exception, and errorDesc then holds the exception message rather
                    // than a looked-up description.
                    retValue = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                // Returning inside the using still disposes the transaction before control leaves
                // the method.
                return retValue;
            }
        }
        #endregion
        #region VendorMaster_Edit
        /// <summary>
        /// Follows the same commit/rollback and status contract as VendorMaster_AddNew. Vendor_Id
        /// is the first positional argument, and it selects the row the procedure updates.
        /// </summary>
        public virtual int VendorMaster_Edit(int Vendor_Id, string NameOfVendor, string Address, string Mobile, string EmailId, string Website, string NameOfContactPerson, string Designation, string ContPersonEmailID, string ContPersonMobile, string JobWork, string ItemName, string IsActive, string UserId, string FinalYear, string Status, string Pin, string GSTNo, ref string errorDesc)
        {
            errorDesc = "";

            //Prepare Return Value Parameter
            System.Data.SqlClient.SqlParameter ReturnValue = new System.Data.SqlClient.SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            ReturnValue.Direction = System.Data.ParameterDirection.Output;
            SqlParameter pVendor_Id = new SqlParameter("pVendor_Id", Vendor_Id);
            SqlParameter pNameOfVendor = new SqlParameter("pNameOfVendor", NameOfVendor);
            SqlParameter pAddress = new SqlParameter("pAddress", Address);
            SqlParameter pMobile = new SqlParameter("pMobile", Mobile);
            SqlParameter pEmailId = new SqlParameter("pEmailId", EmailId);
            SqlParameter pWebsite = new SqlParameter("pWebsite", Website);
            SqlParameter pNameOfContactPerson = new SqlParameter("pNameOfContactPerson", NameOfContactPerson);
            SqlParameter pDesignation = new SqlParameter("pDesignation", Designation);
            SqlParameter pContPersonEmailID = new SqlParameter("pContPersonEmailID", ContPersonEmailID);
            SqlParameter pContPersonMobile = new SqlParameter("pContPersonMobile", ContPersonMobile);
            SqlParameter pJobWork = new SqlParameter("pJobWork", JobWork);
            SqlParameter pItemName = new SqlParameter("pItemName", ItemName);
            SqlParameter pIsActive = new SqlParameter("pIsActive", IsActive);
            SqlParameter pUserId = new SqlParameter("pUserId", UserId);
            SqlParameter pFinalYear = new SqlParameter("pFinalYear", FinalYear);
            SqlParameter pStatus = new SqlParameter("pStatus", Status);
            SqlParameter pPin = new SqlParameter("pPin", Pin);
            SqlParameter pGSTNo = new SqlParameter("pGSTNo", GSTNo);

            using (DbContextTransaction transaction = this.Database.BeginTransaction())
            {
                int retValue = 0;
                try
                {
                    // As with adding, the order of names in this text must match
                    // Sp_VendorMaster_Edit's parameter order.
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_VendorMaster_Edit @pVendor_Id,@pNameOfVendor,@pAddress,@pMobile,@pEmailId,@pWebsite,@pNameOfContactPerson,@pDesignation,@pContPersonEmailID,@pContPersonMobile,@pJobWork,@pItemName,@pIsActive,@pUserId,@pFinalYear,@pStatus,@pPin,@pGSTNo", ReturnValue, pVendor_Id, pNameOfVendor, pAddress, pMobile, pEmailId, pWebsite, pNameOfContactPerson, pDesignation, pContPersonEmailID, pContPersonMobile, pJobWork, pItemName, pIsActive, pUserId, pFinalYear, pStatus, pPin, pGSTNo);

                    retValue = Convert.ToInt32(ReturnValue.Value);
                    if (retValue >= 0)
                    {
                        transaction.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        transaction.Rollback();
                        GetErrorDescription(retValue, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    if (transaction.UnderlyingTransaction.Connection != null) transaction.Rollback();
                    retValue = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return retValue;
            }
        }
        #endregion

        #region VendorMaster_GetAll

        /// <summary>
        /// Runs no transaction. The value passed in is handed unchanged to the procedure, which
        /// decides what it means for filtering.
        /// </summary>
        public virtual List<VendorMaster> VendorMaster_GetAll(int Vendor_Id)
        {
            SqlParameter pVendor_Id = new SqlParameter("pVendor_Id", Vendor_Id);

            // SqlQuery maps result columns to VendorMaster properties by name, and ToList runs the
            // query at once. The returned entities are not tracked by this context, so changing
            // them does nothing on SaveChanges.
            List<VendorMaster> iuser = this.Database.SqlQuery<VendorMaster>("Sp_VendrMaster_GetAll @pVendor_Id", pVendor_Id).ToList();

            return iuser;
        }
        #endregion
        #region VendorMasterItem_AddNew

        /// <summary>
        /// Uses the same status contract as VendorMaster_AddNew, with only the item text and mobile
        /// number sent to the procedure.
        /// </summary>
        public virtual int VendorMasterItem_AddNew(string Item, string MobileNo, ref string errorDesc)
        {
            errorDesc = "";

            //Prepare Return Value Parameter
            System.Data.SqlClient.SqlParameter ReturnValue = new System.Data.SqlClient.SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            ReturnValue.Direction = System.Data.ParameterDirection.Output;
            SqlParameter pItem = new SqlParameter("pItem", Item);
           
            SqlParameter pMobileNo = new SqlParameter("pMobileNo", MobileNo);

            using (DbContextTransaction transaction = this.Database.BeginTransaction())
            {
                int retValue = 0;
                try
                {
                    // Sends two positional arguments, in the order the procedure's parameters are
                    // declared.
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_VendorItemDetailMaster_AddNew @pItem,@pMobileNo", ReturnValue, pItem, pMobileNo);

                    retValue = Convert.ToInt32(ReturnValue.Value);
                    if (retValue >= 0)
                    {
                        transaction.Commit();
                        // As in the other writes, this saves only what the context tracks; the
                        // procedure's insert is already committed.
                        this.SaveChanges();
                    }
                    else
                    {
                        transaction.Rollback();
                        GetErrorDescription(retValue, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    if (transaction.UnderlyingTransaction.Connection != null) transaction.Rollback();
                    retValue = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return retValue;
            }
        }
        #endregion
        #region VendorMasterItem_GetAll

        /// <summary>
        /// Works like VendorMaster_GetAll, but maps rows onto VendorMasterItem. The ID is passed
        /// through for the procedure to interpret.
        /// </summary>
        public virtual List<VendorMasterItem> VendorMasterItem_GetAll(int VendorItemDetail_ID)
        {
            SqlParameter pVendorItemDetail_ID = new SqlParameter("pVendorItemDetail_ID", VendorItemDetail_ID);

            // Columns are matched to VendorMasterItem properties by name. Results are materialized
            // before return and are not change-tracked.
            List<VendorMasterItem> iuser = this.Database.SqlQuery<VendorMasterItem>("Sp_VendorItemDetailMaster_GetAll @pVendorItemDetail_ID", pVendorItemDetail_ID).ToList();

            return iuser;
        }
        #endregion
    }
}
