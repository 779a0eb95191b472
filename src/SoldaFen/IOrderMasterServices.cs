/*
 * Declares the WCF contract for order master records: create, edit by Order_Id, and a list lookup
 * keyed only by the LORVENEXNo string rather than by Order_Id. Each write returns an int and can
 * send text back through the ref errorDesc.
 */
using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace SoldaFen
{
    /// <summary>
    /// In both writes, PaningFromDate and PaningToDate are the only values typed as DateTime. Every
    /// other field except Order_Id is a string.
    /// </summary>
    [ServiceContract()]
    public interface IOrderMasterServices
    {
        /// <summary>
        /// Sp new Crate for Order Master
        /// </summary>
        [OperationContract]
        int CreateNewOrderMaster(String CustomerName, String MobileNo, String EmailId,String EmailId2,String NameOfProcess,String Unit,String Shift,DateTime PaningFromDate,DateTime PaningToDate,String LORVENEXNo,String CustomerOrderNo,String Remark,String UserId,String Status,String FinalYear,String Active, ref String errorDesc);
        /// <summary>
        /// Sp new Edit for Order Master
        /// </summary>
        [OperationContract]
        int EditOrderMaster(int Order_Id, String CustomerName, String MobileNo, String EmailId, String EmailId2, String NameOfProcess, String Unit, String Shift, DateTime PaningFromDate, DateTime PaningToDate, String LORVENEXNo, String CustomerOrderNo, String Remark, String UserId, String Status, String FinalYear, String Active, ref String errorDesc);
        /// <summary>
        /// sp GetAll all Order Master
        /// </summary>
        [OperationContract]
        List<OrderMaster> GetAllOrderMaster(String LORVENEXNo);
    }
}
