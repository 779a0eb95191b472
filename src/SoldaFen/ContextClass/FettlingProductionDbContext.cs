/*
 * Stores fettling production data through stored procedures. A header row holds a date and unit,
 * and detail rows hold vendor, item, quantity, actual and standard weight and PO number.
 * FettlingProduction_AddNew returns the new header id through an output parameter, and the detail
 * add method takes that id as FettlingProductionId. Each write runs in its own transaction: it
 * commits when the procedure returns zero or more, and otherwise rolls back and resolves the
 * negative code to text. Any exception gives -1 and the exception message. Two list methods read
 * headers and detail rows into library types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.ModelConfiguration;
using LORVENEXClassLibrary;

namespace SoldaFen.ContextClass
{
    public class FettlingProductionDbContext : DbContext
    {
        public FettlingProductionDbContext() : base()
        {
            // A null initializer keeps Entity Framework from creating or checking the schema,
            // since this context maps no entity sets and only runs procedures.
            Database.SetInitializer<FettlingProductionDbContext>(null);
            // Points the context at the configured database before any command runs; a missing
            // config entry makes construction throw.
            Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }

        /// <summary>
        /// Looks up the description for a negative code through spErrors_GetErrorDesc. The output
        /// parameter is sized to 200 characters, and a NULL result becomes an empty string.
        /// </summary>
        public void GetErrorDescription(int ErrorNo, ref string ErrorDesc)
        {
            var _ErrorNo = new SqlParameter("pErrorNo", ErrorNo);
            var _ErrorDesc = new SqlParameter
            {
                ParameterName = "pErrorDesc",
                SqlDbType = SqlDbType.VarChar,
                Size = 200,
                Direction = ParameterDirection.Output,
                Value = ""
            };
            Database.ExecuteSqlCommand("spErrors_GetErrorDesc @pErrorNo, @pErrorDesc out",
                _ErrorNo,
                _ErrorDesc);
            ErrorDesc = Convert.ToString(_ErrorDesc.Value);
        }

        /// <summary>
        /// Creates a header row with Sp_FettlingProduction_AddNew and writes the id the procedure
        /// assigns into FettlingProductionId. The method's return value is the procedure's code,
        /// not the id.
        /// </summary>
        public virtual int FettlingProduction_AddNew(DateTime Date, string UnitId, ref int FettlingProductionId, ref string errorDesc)
        {
            errorDesc = "";
            var _ReturnValue = new SqlParameter
            {
                ParameterName = "@ReturnValue",
                SqlDbType = SqlDbType.Int,
                Direction = ParameterDirection.Output
            };
            // A DateTime value is sent as SQL datetime, whose range starts in 1753.
            // default(DateTime) therefore fails when the command runs and comes back as -1 with
            // the exception message.
            var _pDate = new SqlParameter("pDate", Date);
            var _pUnitId = new SqlParameter("pUnitId", UnitId);
            // Output-only, so no value is sent; the procedure has to set it for the caller to
            // receive an id.
            var _pFettlingProductionId = new SqlParameter()
            {
                ParameterName = @"pFettlingProductionId",
                SqlDbType = SqlDbType.Int,
                Direction = ParameterDirection.Output,
            };
            using (var trans = Database.BeginTransaction())
            {
                int ReturnValue = 0;
                try
                {
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_FettlingProduction_AddNew  @pDate,@pUnitId,@pFettlingProductionId OUT",
                        _ReturnValue, _pDate, _pUnitId, _pFettlingProductionId);
                    ReturnValue = Convert.ToInt32(_ReturnValue.Value);
                    // Read before the return code is checked, so it is filled in on both the
                    // success and the failure path. If the procedure leaves it NULL,
                    // Convert.ToInt32 throws and the catch returns -1 instead of the procedure's
                    // own code.
                    FettlingProductionId = Convert.ToInt32(_pFettlingProductionId.Value);
                    // For example, a return of 0 with id 12 commits and hands back 12 through the
                    // ref argument.
                    if (ReturnValue >= 0)
                    {
                        trans.Commit();
                        // Runs after Commit, outside the transaction. With no entity sets here, it
                        // saves only changes tracked through this context elsewhere.
                        SaveChanges();
                    }
                    else
                    {
                        trans.Rollback();
                        // The lookup runs after the rollback; an exception from it is caught and
                        // reported as -1.
                        GetErrorDescription(ReturnValue, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    // Commit or Rollback leaves the SqlTransaction with a null Connection. The
                    // guard skips a second rollback when the exception came after one of them.
                    if (trans.UnderlyingTransaction.Connection != null) trans.Rollback();
                    ReturnValue = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return ReturnValue;
            }
        }

        /// <summary>
        /// Updates the date and unit of the header identified by Id through
        /// Sp_FettlingProduction_Edit. No id is returned because the row already exists.
        /// </summary>
        public virtual int FettlingProduction_Edit(int Id, DateTime Date, string UnitId, ref string errorDesc)
        {
            errorDesc = "";
            var _ReturnValue = new SqlParameter
            {
                ParameterName = "@ReturnValue",
                SqlDbType = SqlDbType.Int,
                Direction = ParameterDirection.Output
            };
            var _pId = new SqlParameter("pId", Id);
            var _pDate = new SqlParameter("pDate", Date);
            var _pUnitId = new SqlParameter("pUnitId", UnitId);
            using (var trans = Database.BeginTransaction())
            {
                int ReturnValue = 0;
                try
                {
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_FettlingProduction_Edit  @pId,@pDate,@pUnitId",
                        _ReturnValue, _pId, _pDate, _pUnitId);
                    ReturnValue = Convert.ToInt32(_ReturnValue.Value);
                    if (ReturnValue >= 0)
                    {
                        trans.Commit();
                        SaveChanges();
                    }
                    else
                    {
                        trans.Rollback();
                        GetErrorDescription(ReturnValue, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    if (trans.UnderlyingTransaction.Connection != null) trans.Rollback();
                    ReturnValue = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return ReturnValue;
            }
        }

        //--- FettlingProduction ---
        public virtual int FettlingProductionone_AddNew(int FettlingProductionId, string VendorId,string itemId, int Quantity, decimal ActualWeight, decimal StdWeight, string PoNumber, ref string errorDesc)
        {
            // Adds one detail row under the header given by FettlingProductionId. It runs in its
            // own transaction, so a failure here undoes only this row and leaves the header and
            // earlier rows in place.
            errorDesc = "";
            var _ReturnValue = new SqlParameter
            {
                ParameterName = "@ReturnValue",
                SqlDbType = SqlDbType.Int,
                Direction = ParameterDirection.Output
            };
            var _pFettlingProductionId = new SqlParameter("pFettlingProductionId", FettlingProductionId);
            var _pVendorId = new SqlParameter("pVendorId", VendorId);
            // VendorId and itemId are strings, so they are sent as nvarchar and any conversion to
            // the column types happens in the procedure.
            var _pitemId = new SqlParameter("pitemId", itemId);
            var _pQuantity = new SqlParameter("pQuantity", Quantity);
            var _pActualWeight = new SqlParameter("pActualWeight", ActualWeight);
            var _pStdWeight = new SqlParameter("pStdWeight", StdWeight);
            var _pPoNumber = new SqlParameter("pPoNumber", PoNumber);
            using (var trans = Database.BeginTransaction())
            {
                int ReturnValue = 0;
                try
                {
                    // The procedure runs once per call, so saving several lines means one call and
                    // one commit per line.
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_FettlingProductionone_AddNew  @pFettlingProductionId,@pVendorId,@pitemId,@pQuantity,@pActualWeight,@pStdWeight,@pPoNumber",
                        _ReturnValue, _pFettlingProductionId, _pVendorId, _pitemId, _pQuantity, _pActualWeight, _pStdWeight, _pPoNumber);
                    ReturnValue = Convert.ToInt32(_ReturnValue.Value);
                    if (ReturnValue >= 0)
                    {
                        trans.Commit();
                        SaveChanges();
                    }
                    else
                    {
                        trans.Rollback();
                        GetErrorDescription(ReturnValue, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    // Skips the rollback when the transaction already ended, for example if
                    // SaveChanges threw after Commit.
                    if (trans.UnderlyingTransaction.Connection != null) trans.Rollback();
                    ReturnValue = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return ReturnValue;
            }
        }

        /// <summary>
        /// Changes an existing detail row found by Id. Only the row Id and its values are sent; the
        /// header id is not part of this call.
        /// </summary>
        public virtual int FettlingProductionone_Edit(int Id, string VendorId, string itemId, int Quantity, decimal ActualWeight, decimal StdWeight, string PoNumber, ref string errorDesc)
        {
            errorDesc = "";
            var _ReturnValue = new SqlParameter
            {
                ParameterName = "@ReturnValue",
                SqlDbType = SqlDbType.Int,
                Direction = ParameterDirection.Output
            };
            var _pId = new SqlParameter("pId", Id);
            var _pVendorId = new SqlParameter("pVendorId", VendorId);
            var _pitemId = new SqlParameter("pitemId", itemId);
            var _pQuantity = new SqlParameter("pQuantity", Quantity);
            var _pActualWeight = new SqlParameter("pActualWeight", ActualWeight);
            var _pStdWeight = new SqlParameter("pStdWeight", StdWeight);
            var _pPoNumber = new SqlParameter("pPoNumber", PoNumber);
            using (var trans = Database.BeginTransaction())
            {
                int ReturnValue = 0;
                try
                {
                    // Parameters are bound by name to the placeholders in this text, so each name
                    // must match its placeholder.
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_FettlingProductionone_Edit  @pId,@pVendorId,@pitemId,@pQuantity,@pActualWeight,@pStdWeight,@pPoNumber",
                        _ReturnValue, _pId, _pVendorId, _pitemId, _pQuantity, _pActualWeight, _pStdWeight, _pPoNumber);
                    ReturnValue = Convert.ToInt32(_ReturnValue.Value);
                    if (ReturnValue >= 0)
                    {
                        trans.Commit();
                        SaveChanges();
                    }
                    else
                    {
                        trans.Rollback();
                        GetErrorDescription(ReturnValue, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    if (trans.UnderlyingTransaction.Connection != null) trans.Rollback();
                    ReturnValue = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                // Returns the procedure's code on success or rollback, or -1 after an exception.
                return ReturnValue;
            }
        }

        /// <summary>
        /// Returns the header rows that Sp_FettlingProduction_GetAll gives for Id, mapped by column
        /// name to FettlingProduction and fully read before returning.
        /// </summary>
        public virtual List<LORVENEXClassLibrary.FettlingProduction> FettlingProduction_GetAll(int Id)
        {
            var _pId = new SqlParameter("pId", Id);
            List<LORVENEXClassLibrary.FettlingProduction> ListData = Database.SqlQuery<LORVENEXClassLibrary.FettlingProduction>("Sp_FettlingProduction_GetAll @pId", _pId).ToList();
            return ListData;
        }

        /// <summary>
        /// Returns detail rows from Sp_FettlingProductionone_GetAll, which receives both Id and
        /// FettlingProductionId. How each value narrows the result is decided inside the procedure.
        /// </summary>
        public virtual List<LORVENEXClassLibrary.FettlingProductionOne> FettlingProductionOne_GetAll(int Id, int FettlingProductionId)
        {
            var _pId = new SqlParameter("pId", Id);
            var _pFettlingProductionId = new SqlParameter("pFettlingProductionId", FettlingProductionId);
            // ToList reads all rows while the connection is open, so the list can be used after
            // the context is disposed.
            List<LORVENEXClassLibrary.FettlingProductionOne> ListData = Database.SqlQuery<LORVENEXClassLibrary.FettlingProductionOne>("Sp_FettlingProductionone_GetAll @pId,@pFettlingProductionId", _pId, _pFettlingProductionId).ToList();
            return ListData;
        }
    }
}
