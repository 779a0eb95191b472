/*
 * Declares the WCF contract for order item records tied to a LORVENEXNo: create, edit, and a list
 * lookup filtered by both Item_ID and LORVENEXNo. All quantities, weights and shift counts are
 * passed as strings. Each write returns an int, and errorDesc, passed by reference, can carry text
 * back to the caller.
 */
using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace SoldaFen
{
    /// <summary>
    /// CreateNewOrderItemMaster takes a trailing Column1 value that EditOrderItemMaster does not,
    /// so the two argument lists stop matching after MetalGrade. Otherwise edits mirror creates,
    /// with Item_ID first.
    /// </summary>
    [ServiceContract()]
    public interface IOrderItemMasterServices
    {
        /// <summary>
        /// Sp new Create for Order Item Master
        /// </summary>
        [OperationContract]
        int CreateNewOrderItemMaster(String LORVENEXNo, String Item, String Spacification, String CastWeight, String FinishedWeight, String OrderQty, String StockOnFloor, String BalanceForProduction, String NoofPattenrnsforplate, String NoOfBoxNeeded, String BoxPerin150KG, String NoOfBoxPerShift, String NoOfShiftForTotalOrder, String TotalNoOfShift12hours, String BoxWeight, String TotalOredWeight, String MetalGrade, String Column1, ref String errorDesc);
        /// <summary>
        /// Sp new Edit for Order Item Master
        /// </summary>
        [OperationContract]
        int EditOrderItemMaster(int Item_ID, String LORVENEXNo, String Item, String Spacification, String CastWeight, String FinishedWeight, String OrderQty, String StockOnFloor, String BalanceForProduction, String NoofPattenrnsforplate, String NoOfBoxNeeded, String BoxPerin150KG, String NoOfBoxPerShift, String NoOfShiftForTotalOrder, String TotalNoOfShift12hours, String BoxWeight, String TotalOredWeight, String MetalGrade, ref String errorDesc);
        /// <summary>
        /// sp GetAll all Order Item Master
        /// </summary>
        [OperationContract]
        List<OrderItemMaster> GetAllOrderItemMaster(int Item_ID, String LORVENEXNo);
    }
}
