using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace SoldaFen
{
    /// <summary>
    /// Hardness record contract with its lot rows. Whatever the service leaves in HrId goes back to
    /// the caller through ref, and HardnessLotQty_AddNew takes an HrId. Lot quantities and hardness
    /// readings are strings, so the contract enforces no numeric format or range on them.
    /// </summary>
    [ServiceContract()]
    public interface IHardness
    {
        /// <summary>
        /// Sp new Crate for Hardness
        /// </summary>
        [OperationContract]
        int Hardness_AddNew(String DocNo, int MetalType, DateTime Date, String TypeofTretmentHt, String TypeofTretmentCast, String MateriyalGrade, int DrawingNo, String LotQty, String Remarks, ref int HrId, ref String errorDesc);
        /// <summary>
        /// Sp new Edit for Hardness
        /// </summary>
        [OperationContract]
        int Hardness_EditNew(int HrId, String DocNo, int MetalType, DateTime Date, String TypeofTretmentHt, String TypeofTretmentCast, String MateriyalGrade, int DrawingNo, String LotQty, String Remarks, ref String errorDesc);

        /// <summary>
        /// Sp new Crate for HardnessLotQty
        /// </summary>
        [OperationContract]
        int HardnessLotQty_AddNew(string PerLotQty, string HardnesObtain, int HrId, ref String errorDesc);
        /// <summary>
        /// Sp new Edit for HardnessLotQty
        /// </summary>
        [OperationContract]
        int HardnessLotQty_Edit(int HlId, string PerLotQty, string HardnesObtain, ref String errorDesc);
        /// <summary>
        /// sp GetAll all  for HardnessRecord
        /// </summary>
        [OperationContract]
        List<HardnessRecord> HardnessRecord_GetAll(int HrId);
        /// <summary>
        /// sp GetAll all for HardnessLotQty
        /// </summary>
        [OperationContract]
        List<HardnessLotQty> HardnessLotQty_GetAll(int HlId, int HrId);

    }
}
