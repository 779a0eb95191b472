using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace SoldaFen
{
    /// <summary>
    /// Production unit master contract. Edit keeps Create's parameter order, with ProductionId
    /// first. Renaming a method or parameter changes the wire message and breaks clients built
    /// against it.
    /// </summary>
    [ServiceContract()]
    public interface IProductionUnitMasterServices
    {
        /// <summary>
        /// Sp new Crate for Production Unit Master
        /// </summary>
        [OperationContract]
        int CreateNewProductionUnitMaster(String UnitName, String IsActive, String UserID, String FinalYear, String Status, ref String errorDesc);
        /// <summary>
        /// Sp new Edit for Production Unit Master
        /// </summary>
        [OperationContract]
        int EditProductionUnitMaster(int ProductionId, String UnitName, String IsActive, String UserID, String FinalYear, String Status, ref String errorDesc);
        /// <summary>
        /// sp GetAll all Production Unit Master
        /// </summary>
        [OperationContract]
        List<ProductionUnitMaster> GetAllProductionUnitMaster(int ProductionId);
    }
}
