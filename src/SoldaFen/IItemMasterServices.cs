/*
 * Declares the WCF contract for creating, editing and listing item master records. Each write
 * sends every field as its own argument, returns an int, and passes errorDesc by reference so the
 * service can send text back. Apart from CreatedDate, every value is a string, including stock
 * levels and weights, so any parsing or checking of them happens behind this contract.
 */
using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace SoldaFen
{
    /// <summary>
    /// EditItem repeats CreateNewItem's parameter list in the same order with Item_Id in front, so
    /// adding a field means adding it to both signatures. GetAllItemMaster filters by both Item_Id
    /// and IsActive.
    /// </summary>
    [ServiceContract()]
    public interface IItemMasterServices
    {
        /// <summary>
        /// Sp new Crate for Item Master
        /// </summary>
        [OperationContract]
        int CreateNewItem(String DesignName, String Type, String MetalType, String Op_Stock, String MinimumLevel, String MaxLevel, String MeasurementUnitName, String CastWeight, String FinishedWeight, String DrawingWeight, String IsActive, String UserID, String FinalYear, String Status, DateTime CreatedDate, String PatttenOnPlate, String BoxWeight, string MetalGrade, string RequiredHardness, string ItemForIRN2, string MaterialType, string GalvanizeWeight, ref String errorDesc);
        /// <summary>
        /// Sp new Edit for Item Master
        /// </summary>
        [OperationContract]
        int EditItem(int Item_Id, String DesignName, String Type, String MetalType, String Op_Stock, String MinimumLevel, String MaxLevel, String MeasurementUnitName, String CastWeight, String FinishedWeight, String DrawingWeight, String IsActive, String UserID, String FinalYear, String Status, DateTime CreatedDate, String PatttenOnPlate, String BoxWeight, string MetalGrade, string RequiredHardness, string ItemForIRN2, string MaterialType, string GalvanizeWeight, ref String errorDesc);
        /// <summary>
        /// sp GetAll all Item Master
        /// </summary>
        [OperationContract]
        List<ItemMaster> GetAllItemMaster(int Item_Id,String IsActive);
    }
}
