using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace SoldaFen
{
    /// <summary>
    /// CNC machine production contract with two child row sets. In Cncmachine_AddNew the ref Cmpid
    /// sits between NightShift and MachinMasterId; Cncmachine_Edit has no such parameter, so the
    /// two lists differ from MachinMasterId on. The one and two AddNew operations take a CncId,
    /// while their Edit and GetAll forms use CncId1 and CncId2. The Cncmachineone operations carry
    /// 25 fields, mostly strings, with DrawingNo and JobTitle as ints. The five required and five
    /// actual dimensions are separate parameters, so adding a sixth changes the contract for every
    /// client.
    /// </summary>
    [ServiceContract()]
    public interface Icncmachine
    {
        /// <summary>
        /// Sp new Create for Cncmachine
        /// </summary>
        [OperationContract]
        int Cncmachine_AddNew(String DocNo, String MetalType, DateTime Date, int dayShift, int NightShift, ref int Cmpid,int MachinMasterId, ref String errorDesc);
        /// <summary>
        /// Sp new Edit for Cncmachine
        /// </summary>
        [OperationContract]
        int Cncmachine_Edit(int CncId, String DocNo, String MetalType, DateTime Date, int dayShift, int NightShift, int MachinMasterId, ref String errorDesc);
        /// <summary>
        /// Sp Create new for   CncmachineOne
        /// </summary>
        [OperationContract]
        int Cncmachineone_AddNew(int CncId, String TimeFromTo, int DrawingNo, String OperatorName, int JobTitle, String CycleTimeMachin, String CycleTimeClamp, String TotalTime, String TargetQuantity, String TargetActual, String Remarks, String RequiredDimensions, String RequiredDimensionstwo, String RequiredDimensionsthree, String ActualDimensions, String ReadingOpening, String ReadingClosing, String TotalReading, String TimeFromEnd, String CycleTotalTime, String RequiredDimensionsfour, String RequiredDimensionsfive, String ActualDimensionstwo, String ActualDimensionsthree, String ActualDimensionsfour, String ActualDimensionsfive, ref String errorDesc);
        /// <summary>
        /// Sp Edit new for   Cncmachineone
        /// </summary>
        [OperationContract]
        int Cncmachineone_Edit(int CncId1, String TimeFromTo, int DrawingNo, String OperatorName, int JobTitle, String CycleTimeMachin, String CycleTimeClamp, String TotalTime, String TargetQuantity, String TargetActual, String Remarks, String RequiredDimensions, String RequiredDimensionstwo, String RequiredDimensionsthree, String ActualDimensions, String ReadingOpening, String ReadingClosing, String TotalReading, String TimeFromEnd, String CycleTotalTime, String RequiredDimensionsfour, String RequiredDimensionsfive, String ActualDimensionstwo, String ActualDimensionsthree, String ActualDimensionsfour, String ActualDimensionsfive, ref String errorDesc);
        /// <summary>
        /// Sp Create new for   Cncmachinetwo
        /// </summary>
        [OperationContract]
        int Cncmachinetwo_AddNew(int CncId, String ToolType, String InsertCorner, String Insert, String Make, String Reason, ref String errorDesc);
        /// <summary>
        /// Sp Edit new for   Cncmachinetwo
        /// </summary>
        [OperationContract]
        int Cncmachinetwo_Edit(int CncId2, String ToolType, String InsertCorner, String Insert, String Make, String Reason, ref String errorDesc);
        /// <summary>
        /// sp GetAll all  for Cncmachine
        /// </summary>
        [OperationContract]
        List<CncMachinProduction> CncMachinProduction_GetAll(int CncId);
        /// <summary>
        /// sp GetAll all for  Cncmachineone
        /// </summary>
        [OperationContract]
        List<CncMachinProductionOne> CncMachinProductionOne_GetAll(int CncId1, int CncId);
        /// <summary>
        /// sp GetAll all  for Cncmachinetwo
        /// </summary>
        [OperationContract]
        List<CncMachinProductiontwo> CncMachinProductiontwo_GetAll(int CncId2, int CncId);
    }
}
