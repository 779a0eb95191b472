using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace SoldaFen
{
    /// <summary>
    /// Vendor master contract with its item rows. Edit repeats Create's 17 fields in order after
    /// Vendor_Id. All of them are strings, so a misordered argument still compiles.
    /// </summary>
    [ServiceContract()]
    public interface IVendorMasterServices
    {
        /// <summary>
        /// Sp new Crate for Vendor Master
        /// </summary>
        [OperationContract]
        int CreateNewVendorMaster(String NameOfVendor, String Address, String Mobile, String EmailId, String Website, String NameOfContactPerson, String Designation, String ContPersonEmailID, String ContPersonMobile, String JobWork, String ItemName, String IsActive, String UserId, String FinalYear, String Status, String Pin, String GSTNo, ref String errorDesc);
        /// <summary>
        /// Sp new Crate for Edit  Vendor Master
        /// </summary>
        [OperationContract]
        int EditVendorMaster(int Vendor_Id, String NameOfVendor, String Address, String Mobile, String EmailId, String Website, String NameOfContactPerson, String Designation, String ContPersonEmailID, String ContPersonMobile, String JobWork, String ItemName, String IsActive, String UserId, String FinalYear, String Status, String Pin, String GSTNo, ref String errorDesc);
        /// <summary>
        /// sp GetAll all  Vendor Master
        /// </summary>
        [OperationContract]
        List<VendorMaster> GetAllVendorMaster(int Vendor_Id);

        /// <summary>
        /// sp GetAll all  Vendor Master
        /// </summary>
        [OperationContract]
        List<VendorMasterItem> GetAllVendorMasterItem(int VendorItemDetail_ID);

        /// <summary>
        /// Takes Item and MobileNo but no Vendor_Id.
        /// </summary>
        [OperationContract]
        int CreateNewVendorMasterItem(String Item, String MobileNo, ref String errorDesc);
    }
}
