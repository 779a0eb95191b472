using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace SoldaFen
{
    /// <summary>
    /// Material purchase inward contract. Qty, Rate and Amount are strings, so this boundary
    /// enforces no numeric format on them. Edit repeats Create's fields in order after
    /// MaterialPurchaseInword_ID.
    /// </summary>
    [ServiceContract()]
    public interface IMaterailPurchaseInwardServices
    {
        /// <summary>
        /// Sp new Crate for  Materail Purchase Inward
        /// </summary>
        [OperationContract]
        int CreateNewMaterailPurchaseInwardMaster(DateTime Date, String VendorName, String UnitName, String Item, String Qty, String Rate, String Amount, String Remarks, String IsActive, String UserID, String FinalYear, String Status, ref String errorDesc);
        /// <summary>
        /// Sp new Edit for   Materail purchase
        /// </summary>
        [OperationContract]
        int EditMaterailPurchaseInwardMaster(int MaterialPurchaseInword_ID, DateTime Date, String VendorName, String UnitName, String Item, String Qty, String Rate, String Amount, String Remarks, String IsActive, String UserID, String FinalYear, String Status, ref String errorDesc);
        /// <summary>
        /// sp GetAll all  for Materail Purchase Inward
        /// </summary>
        [OperationContract]
        List<MaterailPurchaseInward> GetAllMaterailPurchaseInwardMaster(int MaterialPurchaseInword_ID);
    }
}
