using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace SoldaFen
{
    /// <summary>
    /// Short machine production header and line contract. Whatever the service leaves in
    /// FShortMachineProductionId goes back through ref, and the line AddNew takes a
    /// ShortMachineProductionId. Quantity, ActualWeight and StdWeight are decimal, so clients must
    /// hold them as numbers before sending. UnitId, VendorId and itemId remain strings.
    /// </summary>
    [ServiceContract()]
    public interface IShortMachineProduction
    {
        /// <summary>
        /// Sp new create for ShortMachineProduction
        /// </summary>
        [OperationContract]
        int ShortMachineProduction_AddNew(DateTime Date, string UnitId, ref int FShortMachineProductionId,ref String errorDesc);
        /// <summary>
        /// Sp new Edit for ShortMachineProduction
        /// </summary>
        [OperationContract]
        int ShortMachineProduction_Edit(int Id, DateTime Date, string UnitId, ref string errorDesc);
        /// <summary>
        /// Sp new Create for ShortMachineProductionOne
        /// </summary>
        [OperationContract]
        int ShortMachineProductionone_AddNew(int ShortMachineProductionId, string VendorId, string MachineNo, string itemId, decimal Quantity, decimal ActualWeight, decimal StdWeight, string PoNumber, ref string errorDesc);
        /// <summary>
        /// Sp new Edit for ShortMachineProductionOne
        /// </summary>
        [OperationContract]
        int ShortMachineProductionone_Edit(int Id, string VendorId, string MachineNo, string itemId, decimal Quantity, decimal ActualWeight, decimal StdWeight, string PoNumber, ref String errorDesc);
        /// <summary>
        /// sp GetAll all for ShortMachineProduction
        /// </summary>
        [OperationContract]
        List<ShortMachineProduction> ShortMachineProduction_GetAll(int Id);
        /// <summary>
        /// Sp GetAll all ShortMachineProductionOne
        /// </summary>
        [OperationContract]
        List<ShortMachineProductionOne> ShortMachineProductionOne_GetAll(int Id, int ShortMachineProductionId);
    }
}
