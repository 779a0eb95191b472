/*
 * Runs the stored procedures for short-machine production through raw SQL on an EF context, with
 * no entity sets or model mapping. Production has two levels. A header holding a date and unit id
 * is added first, and its new id comes back through an output parameter. Detail rows are then
 * added or edited under that id. Every write follows the same pattern: open a transaction,
 * execute, commit when the return code is zero or above, and roll back and look up the error text
 * when it is negative. An exception rolls back and returns -1 with the exception message.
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
    public class ShortMachineProductionDbContext : DbContext
    {
        public ShortMachineProductionDbContext()
        {
            // With initialization disabled, EF never touches the schema, and each table and
            // procedure used here must already exist.
            Database.SetInitializer<ShortMachineProductionDbContext>(null);
            // The config file must contain this entry; if it is missing, the lookup yields null
            // and construction throws.
            Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }
       
        /// <summary>
        /// Looks up the text for a negative return code on this context's connection; the
        /// description is read from a 200-character output parameter.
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
        /// <summary>
        /// Adds a header row and hands its id back through FShortMachineProductionId, together with
        /// the return code.
        /// </summary>
        public virtual int ShortMachineProduction_AddNew(DateTime Date, String UnitId,ref int FShortMachineProductionId, ref String errorDesc)
        {
            errorDesc = "";
            // Captures the procedure's RETURN value, which ExecuteSqlCommand itself does not
            // expose; it returns only a row count.
            SqlParameter ReturnValue = new SqlParameter("@ReturnValue", SqlDbType.Int);
            ReturnValue.Direction = ParameterDirection.Output;
            SqlParameter pDate = new SqlParameter("pDate", Date);
            SqlParameter pUnitId = new SqlParameter("pUnitId", UnitId);
            // Declared without a value and marked Output so the procedure can write the new header
            // id into it; the OUT keyword in the command text is also needed for SQL Server to
            // pass the value back.
            SqlParameter pFShortMachineProductionId = new SqlParameter("pFShortMachineProductionId", SqlDbType.Int);
            pFShortMachineProductionId.Direction =  ParameterDirection.Output;
            // Commands run through Database join this open transaction, so the insert is undone if
            // the return code is negative.
            using (var context = this.Database.BeginTransaction())
            {
                int result = 0;
                try
                {
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_ShortMachineProduction_AddNew  @pDate,@pUnitId,@pFShortMachineProductionId OUT",
                        ReturnValue, pDate, pUnitId,pFShortMachineProductionId);
                    result = Convert.ToInt32(ReturnValue.Value);
                    // The id is copied to the ref argument before the return code is checked, so
                    // it is assigned whenever the command completes, even when the code is
                    // negative and the insert is rolled back. The caller should test the return
                    // value before using the id.
                    FShortMachineProductionId = Convert.ToInt32(pFShortMachineProductionId.Value);
                    // For example, a return of 0 commits the header and returns 0; a return of -2
                    // rolls back, sets errorDesc to the text for -2, and returns -2.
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
                    // Once a SqlTransaction is committed or rolled back, its Connection is null.
                    // The check avoids rolling back twice when the exception was raised after
                    // Commit or Rollback.
                    if (context.UnderlyingTransaction.Connection != null) context.Rollback();
                    result = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return result;
            }
        }
        /// <summary>
        /// Updates the header identified by Id with a new date and unit id, using the same commit
        /// or rollback rule as the add.
        /// </summary>
        public virtual int ShortMachineProduction_Edit(int Id, DateTime Date, String UnitId, ref String errorDesc)
        {
            errorDesc = "";
            SqlParameter ReturnValue = new SqlParameter("@ReturnValue", SqlDbType.Int);
            ReturnValue.Direction = ParameterDirection.Output;
            SqlParameter pId = new SqlParameter("pId", Id);
            SqlParameter pDate = new SqlParameter("pDate", Date);
            SqlParameter pUnitId = new SqlParameter("pUnitId", UnitId);
           
            using (var context = this.Database.BeginTransaction())
            {
                int result = 0;
                try
                {
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_ShortMachineProduction_Edit  @pId,@pDate,@pUnitId",
                        ReturnValue, pId,pDate, pUnitId);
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
        /// Adds one detail row under a header. ShortMachineProductionId matches the id returned by
        /// ShortMachineProduction_AddNew, and the quantities and weights travel as SQL decimals.
        /// </summary>
        public virtual int ShortMachineProductionone_AddNew(int ShortMachineProductionId, String VendorId, String MachineNo, String itemId, decimal Quantity, decimal ActualWeight, decimal StdWeight, String PoNumber, ref String errorDesc)
        {
            errorDesc = "";
            SqlParameter ReturnValue = new SqlParameter("@ReturnValue", SqlDbType.Int);
            ReturnValue.Direction = ParameterDirection.Output;
            SqlParameter pShortMachineProductionId = new SqlParameter("pShortMachineProductionId", ShortMachineProductionId);
            SqlParameter pVendorId = new SqlParameter("pVendorId", VendorId);
            SqlParameter pMachineNo = new SqlParameter("pMachineNo", MachineNo);
            SqlParameter pitemId = new SqlParameter("pitemId", itemId);
            // SqlParameter infers the decimal type, precision and scale from each value, so no
            // explicit size is set on these parameters.
            SqlParameter pQuantity = new SqlParameter("pQuantity", Quantity);
            SqlParameter pActualWeight = new SqlParameter("pActualWeight", ActualWeight);
            SqlParameter pStdWeight = new SqlParameter("pStdWeight", StdWeight);
            SqlParameter pPoNumber = new SqlParameter("pPoNumber", PoNumber);
       
            using (var context = this.Database.BeginTransaction())
            {
                int result = 0;
                try
                {
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_ShortMachineProductionone_AddNew  @pShortMachineProductionId,@pVendorId,@pMachineNo,@pitemId,@pQuantity,@pActualWeight,@pStdWeight,@pPoNumber",
                        ReturnValue, pShortMachineProductionId, pVendorId, pMachineNo, pitemId, pQuantity, pActualWeight, pStdWeight, pPoNumber);
                    result = Convert.ToInt32(ReturnValue.Value);
                    // A zero or positive code commits; a negative one is rolled back and turned
                    // into errorDesc text by GetErrorDescription.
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
                    // Any exception, including a failed conversion of the return value, ends here
                    // and is reported as -1 with the exception message.
                    if (context.UnderlyingTransaction.Connection != null) context.Rollback();
                    result = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return result;
            }
        }
        /// <summary>
        /// Edits a detail row located by its own Id. The header link is not resent; only vendor,
        /// machine, item, quantities, weights and PO number are passed.
        /// </summary>
        public virtual int ShortMachineProductionone_Edit(int Id, String VendorId, String MachineNo,String itemId, decimal Quantity, decimal ActualWeight, decimal StdWeight, String PoNumber, ref  String errorDesc)
        {
            errorDesc = "";
            SqlParameter ReturnValue = new SqlParameter("@ReturnValue", SqlDbType.Int);
            ReturnValue.Direction = ParameterDirection.Output;
            SqlParameter pId = new SqlParameter("pId", Id);
            SqlParameter pVendorId = new SqlParameter("pVendorId", VendorId);
            SqlParameter pMachineNo = new SqlParameter("pMachineNo", MachineNo);
            SqlParameter pitemId = new SqlParameter("pitemId", itemId);
            SqlParameter pQuantity = new SqlParameter("pQuantity", Quantity);
            SqlParameter pActualWeight = new SqlParameter("pActualWeight", ActualWeight);
            SqlParameter pStdWeight = new SqlParameter("pStdWeight", StdWeight);
            SqlParameter pPoNumber = new SqlParameter("pPoNumber", PoNumber);      
            using (var context = this.Database.BeginTransaction())
            {
                int result = 0;
                try
                {
                    // Argument order must match the procedure's parameter list, because the
                    // command text binds them by position after the procedure name.
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_ShortMachineProductionone_Edit  @pId,@pVendorId,@pMachineNo,@pitemId,@pQuantity,@pActualWeight,@pStdWeight,@pPoNumber",
                        ReturnValue, pId, pVendorId, pMachineNo, pitemId, pQuantity, pActualWeight, pStdWeight, pPoNumber);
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
        /// ToList reads all rows before returning; result columns are matched to
        /// ShortMachineProduction properties by name.
        /// </summary>
        public virtual List<ShortMachineProduction> ShortMachineProduction_GetAll(int Id)
        {
            SqlParameter pId = new SqlParameter("pId", Id);
            return this.Database.SqlQuery<ShortMachineProduction>("Sp_ShortMachineProduction_GetAll @pId", pId).ToList<ShortMachineProduction>();
        }
        /// <summary>
        /// Filters detail rows by both their own Id and the header id, passing both values to the
        /// procedure unchanged.
        /// </summary>
        public virtual List<ShortMachineProductionOne> ShortMachineProductionOne_GetAll(int Id, int ShortMachineProductionId)
        {
            SqlParameter pId = new SqlParameter("pId", Id);
            SqlParameter pShortMachineProductionId = new SqlParameter("pShortMachineProductionId", ShortMachineProductionId);
            return this.Database.SqlQuery<ShortMachineProductionOne>("Sp_ShortMachineProductionone_GetAll @pId,@pShortMachineProductionId", pId, pShortMachineProductionId).ToList<ShortMachineProductionOne>();
        }
    }
}
