/*
 * Provides the order-header data layer: add and edit calls that wrap spOrderMaster_AddNew and
 * spOrderMaster_Edit in an explicit transaction, and a listing by LORVENEXNo. A write whose
 * procedure RETURN value is zero or more commits. A negative value rolls back and is turned into
 * text by spErrors_GetErrorDesc. Exceptions from the writes come back as -1 plus their message
 * instead of propagating, so callers must check both the returned int and errorDesc. Apart from
 * the edit's Order_Id, the two planning dates are the only non-string fields sent.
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
    public class OrderMasterDbContext : DbContext
    {
        public OrderMasterDbContext()
        {            
            // Schema creation and migration are off, so the database must already hold the tables
            // and procedures.
            Database.SetInitializer<OrderMasterDbContext>(null);
            this.Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }
        public DbSet<OrderMaster> User { get; set; }

        protected override void OnModelCreating(System.Data.Entity.DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<OrderMaster>().MapToStoredProcedures();
        }

        /// <summary>
        /// The out keyword in the command text makes SQL Server write pErrorDesc back; without it
        /// the value would stay the initial empty string.
        /// </summary>
        public void GetErrorDescription(int ErrorNo, ref string ErrorDesc)
        {
            SqlParameter parErrorNo = new SqlParameter("pErrorNo", ErrorNo);
            SqlParameter parErrorDesc = new SqlParameter("pErrorDesc", SqlDbType.VarChar, 200)
            {
                Direction = ParameterDirection.Output,
                Value = ""
            };

            Database.ExecuteSqlCommand("spErrors_GetErrorDesc @pErrorNo, @pErrorDesc out", parErrorNo, parErrorDesc);
            ErrorDesc = Convert.ToString(parErrorDesc.Value);

            return;
        }

        /// <summary>
        /// Takes sixteen order fields and returns the procedure's code or -1. errorDesc is
        /// non-empty only after a negative code or an exception.
        /// </summary>
        public virtual int OrderMaster_AddNew(string CustomerName, string MobileNo, string EmailId, string EmailId2, string NameOfProcess, string Unit, string Shift, DateTime PaningFromDate, DateTime PaningToDate, string LORVENEXNo, string CustomerOrderNo, string Remark, string UserId, string Status, string FinalYear, string Active, ref string errorDesc)
        {
            int returnValue = 0;
            errorDesc = "";
            SqlParameter returnVal = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            returnVal.Direction = System.Data.ParameterDirection.Output;

            SqlParameter parCustomerName = new SqlParameter("pCustomerName", CustomerName);
            SqlParameter parMobileNo = new SqlParameter("pMobileNo", MobileNo);
            SqlParameter parEmailId = new SqlParameter("pEmailId", EmailId);
            SqlParameter parEmailId2 = new SqlParameter("pEmailId2", EmailId2);
            SqlParameter parNameOfProcess = new SqlParameter("pNameOfProcess", NameOfProcess);
            SqlParameter parUnit = new SqlParameter("pUnit", Unit);
            SqlParameter parShift = new SqlParameter("pShift", Shift);
            // A DateTime argument infers SqlDbType.DateTime, which cannot hold dates before 1753.
            // Passing a default DateTime makes the command throw, and the catch returns -1 with
            // that message.
            SqlParameter parPaningFromDate = new SqlParameter("pPaningFromDate", PaningFromDate);
            SqlParameter parPaningToDate = new SqlParameter("pPaningToDate", PaningToDate);
            SqlParameter parLORVENEXNo = new SqlParameter("pLORVENEXNo", LORVENEXNo);
            SqlParameter parCustomerOrderNo = new SqlParameter("pCustomerOrderNo", CustomerOrderNo);
            SqlParameter parRemark = new SqlParameter("pRemark", Remark);
            SqlParameter parUserId = new SqlParameter("pUserId", UserId);
            SqlParameter parStatus = new SqlParameter("pStatus", Status);
            SqlParameter parFinalYear = new SqlParameter("pFinalYear", FinalYear);
            SqlParameter parActive = new SqlParameter("pActive", Active);

            using (var context = Database.BeginTransaction())
            {
                try
                {
                    // Sixteen arguments follow the RETURN capture and are matched to the procedure
                    // by position, so their order here must follow the procedure's declaration.
                    Database.ExecuteSqlCommand("Exec @ReturnValue = spOrderMaster_AddNew @pCustomerName,@pMobileNo,@pEmailId,@pEmailId2,@pNameOfProcess,@pUnit,@pShift,@pPaningFromDate,@pPaningToDate,@pLORVENEXNo,@pCustomerOrderNo,@pRemark,@pUserId,@pStatus,@pFinalYear,@pActive",
                        returnVal, parCustomerName, parMobileNo, parEmailId, parEmailId2, parNameOfProcess, parUnit, parShift, parPaningFromDate, parPaningToDate, parLORVENEXNo, parCustomerOrderNo, parRemark, parUserId, parStatus, parFinalYear, parActive);

                    returnValue = Convert.ToInt32(returnVal.Value);
                    // Example: a RETURN of -1 rolls back, errorDesc comes from
                    // spErrors_GetErrorDesc for -1, and the caller sees -1, the same number an
                    // exception would give.
                    if (returnValue < 0)
                    {
                        context.Rollback();
                        GetErrorDescription(returnValue, ref errorDesc);
                    }
                    else
                    {
                        context.Commit();
                        // This runs after Commit, so if it throws, the order stays saved while the
                        // caller still receives -1.
                        this.SaveChanges();
                    }
                }
                catch (Exception ex)
                {
                    // Connection is null after the transaction has completed. This keeps a failure
                    // in SaveChanges or the error lookup from rolling back a finished transaction.
                    if (context.UnderlyingTransaction.Connection != null) context.Rollback();
                    returnValue = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return returnValue;
            }
        }


        /// <summary>
        /// Identifies the order by Order_Id, sent first, and otherwise passes the same sixteen
        /// fields as the add.
        /// </summary>
        public virtual int OrderMaster_Edit(int Order_Id, string CustomerName, string MobileNo, string EmailId, string EmailId2, string NameOfProcess, string Unit, string Shift, DateTime PaningFromDate, DateTime PaningToDate, string LORVENEXNo, string CustomerOrderNo, string Remark, string UserId, string Status, string FinalYear, string Active, ref string errorDesc)
        {
            int returnValue = 0;
            errorDesc = "";
            SqlParameter returnVal = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            returnVal.Direction = System.Data.ParameterDirection.Output;

            SqlParameter parOrder_Id = new SqlParameter("pOrder_Id", Order_Id);
            SqlParameter parCustomerName = new SqlParameter("pCustomerName", CustomerName);
            SqlParameter parMobileNo = new SqlParameter("pMobileNo", MobileNo);
            SqlParameter parEmailId = new SqlParameter("pEmailId", EmailId);
            SqlParameter parEmailId2 = new SqlParameter("pEmailId2", EmailId2);
            SqlParameter parNameOfProcess = new SqlParameter("pNameOfProcess", NameOfProcess);
            SqlParameter parUnit = new SqlParameter("pUnit", Unit);
            SqlParameter parShift = new SqlParameter("pShift", Shift);
            SqlParameter parPaningFromDate = new SqlParameter("pPaningFromDate", PaningFromDate);
            SqlParameter parPaningToDate = new SqlParameter("pPaningToDate", PaningToDate);
            SqlParameter parLORVENEXNo = new SqlParameter("pLORVENEXNo", LORVENEXNo);
            SqlParameter parCustomerOrderNo = new SqlParameter("pCustomerOrderNo", CustomerOrderNo);
            SqlParameter parRemark = new SqlParameter("pRemark", Remark);
            SqlParameter parUserId = new SqlParameter("pUserId", UserId);
            SqlParameter parStatus = new SqlParameter("pStatus", Status);
            SqlParameter parFinalYear = new SqlParameter("pFinalYear", FinalYear);
            SqlParameter parActive = new SqlParameter("pActive", Active);

            using (var context = Database.BeginTransaction())
            {
                try
                {
                    Database.ExecuteSqlCommand("Exec @ReturnValue = spOrderMaster_Edit @pOrder_Id,@pCustomerName,@pMobileNo,@pEmailId,@pEmailId2,@pNameOfProcess,@pUnit,@pShift,@pPaningFromDate,@pPaningToDate,@pLORVENEXNo,@pCustomerOrderNo,@pRemark,@pUserId,@pStatus,@pFinalYear,@pActive",
                        returnVal, parOrder_Id, parCustomerName, parMobileNo, parEmailId, parEmailId2, parNameOfProcess, parUnit, parShift, parPaningFromDate, parPaningToDate, parLORVENEXNo, parCustomerOrderNo, parRemark, parUserId, parStatus, parFinalYear, parActive);

                    returnValue = Convert.ToInt32(returnVal.Value);

                    // A negative code undoes the edit before the message lookup. A zero or
                    // positive code commits and is returned unchanged.
                    if (returnValue < 0)
                    {
                        context.Rollback();
                        GetErrorDescription(returnValue, ref errorDesc);
                    }
                    else
                    {
                        context.Commit();
                        this.SaveChanges();
                    }
                }
                catch (Exception ex)
                {
                    if (context.UnderlyingTransaction.Connection != null) context.Rollback();
                    returnValue = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return returnValue;
            }
        }

        /// <summary>
        /// Filters only by LORVENEXNo, as spOrderMaster_GetAll interprets it. A null argument sends
        /// no value, so the call fails unless the procedure gives that parameter a default, and
        /// this method does not catch the exception.
        /// </summary>
        public virtual List<OrderMaster> OrderMaster_GetAll(string LORVENEXNo)
        {
            SqlParameter parLORVENEXNo = new SqlParameter("pLORVENEXNo", LORVENEXNo);
            // Rows are read at once into OrderMaster objects by column name and are not tracked.
            // The list stays usable after the context is disposed.
            var RetunValue = Database.SqlQuery<OrderMaster>("spOrderMaster_GetAll @pLORVENEXNo", parLORVENEXNo).ToList();
            return RetunValue;
        }


    }
}
