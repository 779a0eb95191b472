/*
 * Wraps the order-item stored procedures in one EF6 context: an add and an edit that each run
 * inside their own explicit transaction, and a listing that returns OrderItemMaster rows. Both
 * writes follow the same sequence. They build one SqlParameter per argument, run Exec @ReturnValue
 * = procedure and read that integer. Then they either roll back and translate a negative code
 * through GetErrorDescription, or commit. Any exception rolls back if the transaction is still
 * open and is reported as -1 with its message. Quantities and weights travel as strings and none
 * of them is parsed or checked here.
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
    public class OrderItemMasterDbContext : DbContext
    {
        public OrderItemMasterDbContext()
        {            
            // Without an initializer, EF6 leaves the schema alone on first use; the shared
            // connection entry decides which database every call hits.
            Database.SetInitializer<OrderItemMasterDbContext>(null);
            this.Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }
        /// <summary>
        /// This is the only mapped entity set; none of the methods below read or write through it.
        /// </summary>
        public DbSet<OrderItemMaster> User { get; set; }

        protected override void OnModelCreating(System.Data.Entity.DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<OrderItemMaster>().MapToStoredProcedures();
        }

        /// <summary>
        /// Looks up the text for a negative procedure code and hands it back through the ref
        /// argument, empty when the lookup yields NULL.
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
        /// Returns the procedure's RETURN value whether it signals success or a reported failure,
        /// and -1 after an exception. errorDesc is reset to empty first, so a non-empty value
        /// always means failure.
        /// </summary>
        public virtual int OrderItemMaster_AddNew(string LORVENEXNo, string Item, string Spacification, string CastWeight, string FinishedWeight, string OrderQty, string StockOnFloor, string BalanceForProduction, string NoofPattenrnsforplate, string NoOfBoxNeeded, string BoxPerin150KG, string NoOfBoxPerShift, string NoOfShiftForTotalOrder, string TotalNoOfShift12hours, string BoxWeight, string TotalOredWeight, string MetalGrade, string Column1, ref string errorDesc)
        {
            int returnValue = 0;
            errorDesc = "";
            SqlParameter returnVal = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            returnVal.Direction = System.Data.ParameterDirection.Output;

            // Each string argument gives an NVarChar parameter. A null argument leaves Value null,
            // which ADO.NET treats as not supplied. The procedure call then fails unless that
            // parameter has a default, and the catch returns -1.
            SqlParameter parLORVENEXNo = new SqlParameter("pLORVENEXNo", LORVENEXNo);
            SqlParameter parItem = new SqlParameter("pItem", Item);
            SqlParameter parSpacification = new SqlParameter("pSpacification", Spacification);
            SqlParameter parCastWeight = new SqlParameter("pCastWeight", CastWeight);
            SqlParameter parFinishedWeight = new SqlParameter("pFinishedWeight", FinishedWeight);
            SqlParameter parOrderQty = new SqlParameter("pOrderQty", OrderQty);
            SqlParameter parStockOnFloor = new SqlParameter("pStockOnFloor", StockOnFloor);
            SqlParameter parBalanceForProduction = new SqlParameter("pBalanceForProduction", BalanceForProduction);
            SqlParameter parNoofPattenrnsforplate = new SqlParameter("pNoofPattenrnsforplate", NoofPattenrnsforplate);
            SqlParameter parNoOfBoxNeeded = new SqlParameter("pNoOfBoxNeeded", NoOfBoxNeeded);
            SqlParameter parBoxPerin150KG = new SqlParameter("pBoxPerin150KG", BoxPerin150KG);
            SqlParameter parNoOfBoxPerShift = new SqlParameter("pNoOfBoxPerShift", NoOfBoxPerShift);
            SqlParameter parNoOfShiftForTotalOrder = new SqlParameter("pNoOfShiftForTotalOrder", NoOfShiftForTotalOrder);
            SqlParameter parTotalNoOfShift12hours = new SqlParameter("pTotalNoOfShift12hours", TotalNoOfShift12hours);
            SqlParameter parBoxWeight = new SqlParameter("pBoxWeight", BoxWeight);
            SqlParameter parTotalOredWeight = new SqlParameter("pTotalOredWeight", TotalOredWeight);
            SqlParameter parMetalGrade = new SqlParameter("pMetalGrade", MetalGrade);
            // Column1 is sent only by the add; the edit method has no matching argument.
            SqlParameter parColumn1 = new SqlParameter("pColumn1", Column1);

            using (var context = Database.BeginTransaction())
            {
                try
                {
                    // The eighteen parameters after @ReturnValue are passed by position, so they
                    // must follow the procedure's declared order. Adding a field means changing
                    // the method signature, the SqlParameter list, this text and the argument list
                    // together.
                    Database.ExecuteSqlCommand("Exec @ReturnValue = spOrderItemMaster_AddNew @pLORVENEXNo,@pItem,@pSpacification,@pCastWeight,@pFinishedWeight,@pOrderQty,@pStockOnFloor,@pBalanceForProduction,@pNoofPattenrnsforplate,@pNoOfBoxNeeded,@pBoxPerin150KG,@pNoOfBoxPerShift,@pNoOfShiftForTotalOrder,@pTotalNoOfShift12hours,@pBoxWeight,@pTotalOredWeight,@pMetalGrade,@pColumn1",
                        returnVal, parLORVENEXNo, parItem, parSpacification, parCastWeight, parFinishedWeight, parOrderQty, parStockOnFloor, parBalanceForProduction, parNoofPattenrnsforplate, parNoOfBoxNeeded, parBoxPerin150KG, parNoOfBoxPerShift, parNoOfShiftForTotalOrder, parTotalNoOfShift12hours, parBoxWeight, parTotalOredWeight, parMetalGrade, parColumn1);

                    // A procedure RETURN value is always an integer, so this conversion reads the
                    // boxed int the server wrote back.
                    returnValue = Convert.ToInt32(returnVal.Value);
                    // Example: a RETURN of -5 rolls back the insert, errorDesc becomes the message
                    // stored for -5, and the method returns -5. A RETURN of 0 or any positive
                    // number commits and is returned as is.
                    if (returnValue < 0)
                    {
                        context.Rollback();
                        GetErrorDescription(returnValue, ref errorDesc);
                    }
                    else
                    {
                        context.Commit();
                        // Commit comes first, so SaveChanges runs outside the transaction. A
                        // failure here cannot undo the committed insert, yet it lands in the catch
                        // and the caller gets -1.
                        this.SaveChanges();
                    }
                }
                catch (Exception ex)
                {
                    // After Commit or Rollback the SqlTransaction has no connection. This guard
                    // rolls back only when the exception struck while the transaction was still
                    // open, for example during ExecuteSqlCommand.
                    if (context.UnderlyingTransaction.Connection != null) context.Rollback();
                    returnValue = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return returnValue;
            }
        }


        /// <summary>
        /// Same flow as the add, keyed by Item_ID. Returns the procedure's code, or -1 with the
        /// exception message.
        /// </summary>
        public virtual int OrderItemMaster_Edit(int Item_ID, string LORVENEXNo, string Item, string Spacification, string CastWeight, string FinishedWeight, string OrderQty, string StockOnFloor, string BalanceForProduction, string NoofPattenrnsforplate, string NoOfBoxNeeded, string BoxPerin150KG, string NoOfBoxPerShift, string NoOfShiftForTotalOrder, string TotalNoOfShift12hours, string BoxWeight, string TotalOredWeight, string MetalGrade, ref string errorDesc)
        {
            int returnValue = 0;
            errorDesc = "";
            SqlParameter returnVal = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            returnVal.Direction = System.Data.ParameterDirection.Output;

            SqlParameter parItem_ID = new SqlParameter("pItem_ID", Item_ID);
            SqlParameter parLORVENEXNo = new SqlParameter("pLORVENEXNo", LORVENEXNo);
            SqlParameter parItem = new SqlParameter("pItem", Item);
            SqlParameter parSpacification = new SqlParameter("pSpacification", Spacification);
            SqlParameter parCastWeight = new SqlParameter("pCastWeight", CastWeight);
            SqlParameter parFinishedWeight = new SqlParameter("pFinishedWeight", FinishedWeight);
            SqlParameter parOrderQty = new SqlParameter("pOrderQty", OrderQty);
            SqlParameter parStockOnFloor = new SqlParameter("pStockOnFloor", StockOnFloor);
            SqlParameter parBalanceForProduction = new SqlParameter("pBalanceForProduction", BalanceForProduction);
            SqlParameter parNoofPattenrnsforplate = new SqlParameter("pNoofPattenrnsforplate", NoofPattenrnsforplate);
            SqlParameter parNoOfBoxNeeded = new SqlParameter("pNoOfBoxNeeded", NoOfBoxNeeded);
            SqlParameter parBoxPerin150KG = new SqlParameter("pBoxPerin150KG", BoxPerin150KG);
            SqlParameter parNoOfBoxPerShift = new SqlParameter("pNoOfBoxPerShift", NoOfBoxPerShift);
            SqlParameter parNoOfShiftForTotalOrder = new SqlParameter("pNoOfShiftForTotalOrder", NoOfShiftForTotalOrder);
            SqlParameter parTotalNoOfShift12hours = new SqlParameter("pTotalNoOfShift12hours", TotalNoOfShift12hours);
            SqlParameter parBoxWeight = new SqlParameter("pBoxWeight", BoxWeight);
            SqlParameter parTotalOredWeight = new SqlParameter("pTotalOredWeight", TotalOredWeight);
            SqlParameter parMetalGrade = new SqlParameter("pMetalGrade", MetalGrade);

            using (var context = Database.BeginTransaction())
            {
                try
                {
                    // Item_ID leads the argument list here. The positional order differs from the
                    // add call by that first argument and by the missing Column1.
                    Database.ExecuteSqlCommand("Exec @ReturnValue = spOrderItemMaster_Edit @pItem_ID,@pLORVENEXNo,@pItem,@pSpacification,@pCastWeight,@pFinishedWeight,@pOrderQty,@pStockOnFloor,@pBalanceForProduction,@pNoofPattenrnsforplate,@pNoOfBoxNeeded,@pBoxPerin150KG,@pNoOfBoxPerShift,@pNoOfShiftForTotalOrder,@pTotalNoOfShift12hours,@pBoxWeight,@pTotalOredWeight,@pMetalGrade",
                        returnVal, parItem_ID, parLORVENEXNo, parItem, parSpacification, parCastWeight, parFinishedWeight, parOrderQty, parStockOnFloor, parBalanceForProduction, parNoofPattenrnsforplate, parNoOfBoxNeeded, parBoxPerin150KG, parNoOfBoxPerShift, parNoOfShiftForTotalOrder, parTotalNoOfShift12hours, parBoxWeight, parTotalOredWeight, parMetalGrade);

                    returnValue = Convert.ToInt32(returnVal.Value);

                    if (returnValue < 0)
                    {
                        // Rollback precedes the lookup, so the error procedure runs after the edit
                        // has been undone.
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
        /// How Item_ID and LORVENEXNo combine as filters is decided inside
        /// spOrderItemMaster_GetAll. This method passes both through and returns whatever rows it
        /// produces.
        /// </summary>
        public virtual List<OrderItemMaster> OrderItemMaster_GetAll(int Item_ID, string LORVENEXNo)
        {
            SqlParameter parItem_ID = new SqlParameter("pItem_ID", Item_ID);
            SqlParameter parLORVENEXNo = new SqlParameter("pLORVENEXNo", LORVENEXNo);
            // ToList executes the call at once, and an empty result gives an empty list. The rows
            // are not change-tracked, so altering them and calling SaveChanges writes nothing
            // back.
            var RetunValue = Database.SqlQuery<OrderItemMaster>("spOrderItemMaster_GetAll @pItem_ID,@pLORVENEXNo", parItem_ID, parLORVENEXNo).ToList();
            return RetunValue;
        }


    }
}
