/*
 * Declares the WCF contract for daily foundry production: a header row keyed by FpId with three
 * kinds of child rows, one, two and three, beneath it. A caller first adds the header to obtain
 * FpId, then adds child rows that carry that FpId, while edits address each row by its own id.
 * Reads take a row id and, for children, the parent FpId. Every write returns an int and reports
 * errors through errorDesc.
 */
using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace SoldaFen
{
    [ServiceContract]
    public interface IDailyFoundryProduction
    {
        /// <summary>
        /// The new header id comes back through ref FpId, which sits between InwardRejectionWeight
        /// and Dieoperatorfour, so positional callers must keep that order. The first three die
        /// operators are ints while the last three are strings.
        /// </summary>
        [OperationContract]
        int DailyFoundlyProduction_AddNew(
            DateTime Date,
            string DocNo,
            int Unitid,
            int MetalId,
            int Meltingoperatorone,
            int Meltingoperatortwo,
            int Dieoperatorone,
            int Dieoperatortwo,
            int Dieoperatorthree,
            string Opreading,
            string Clreading,
            string FcStarttime,
            string FcFinishtime,
            string PowerAverage,
            string DrossWeight,
            string InwardRiserWeight,
            string InwardTurningWeight,
            string InwardRejectionWeight,
             

            ref int FpId,
            string Dieoperatorfour,
            string Dieoperatorfive,
            string Dieoperatorsix,
            ref String errorDesc
           );

        /// <summary>
        /// Takes the header id first in place of the ref FpId, and the remaining fields keep the
        /// create order.
        /// </summary>
        [OperationContract]
        int DailyFoundlyProduction_Edit(
            int FpId,
            DateTime Date,
            string DocNo,
            int Unitid,
            int MetalId,
            int Meltingoperatorone,
            int Meltingoperatortwo,
            int Dieoperatorone,
            int Dieoperatortwo,
            int Dieoperatorthree,
            string Opreading,
            string Clreading,
            string FcStarttime,
            string FcFinishtime,
            string PowerAverage,
            string DrossWeight,
            string InwardRiserWeight,
            string InwardTurningWeight,
            string InwardRejectionWeight,
             
            string Dieoperatorfour,
            string Dieoperatorfive,
            string Dieoperatorsix,
            ref String errorDesc
           );

        /// <summary>
        /// Returns header rows as a list, and FpId is the only filter a caller can pass.
        /// </summary>
        [OperationContract]
        List<DailyFoundryproduction> DailyFoundryproduction_GetAll(
             int FpId

          );

        /// <summary>
        /// Adds one row under the header FpId; MetalgradId is the only typed id, and the
        /// measurements travel as strings.
        /// </summary>
        [OperationContract]
        int DailyFoundlyProductionone_AddNew(int FpId, string HeatNo,
            string AlloyIngotWeight,
            string AlloyIngotPcs,
            string RejectionWeight,
            string ReasonForRejection,
            string RiserWeight,
            string TurningWeight,
            string PouringEndTime,
            string MetalTemp,
            string AtbrenorFive,
            string AsrtenNoofPc,
            string Magnesium,
            string N2DeGassingTime,
            string Gr530,
            string CoverAlFlux,
            string RejectionNo,
            int MetalgradId,
            string Atb,
            string Atbqty,
           
            ref String errorDesc
           );

        /// <summary>
        /// Edits a row by FqId1, and because FpId is absent the row stays under its original
        /// header.
        /// </summary>
        [OperationContract]
        int DailyFoundlyProductionone_Edit(int FqId1, string HeatNo,
            string AlloyIngotWeight,
            string AlloyIngotPcs,
            string RejectionWeight,
            string ReasonForRejection,
            string RiserWeight,
            string TurningWeight,
            string PouringEndTime,
            string MetalTemp,
            string AtbrenorFive,
            string AsrtenNoofPc,
            string Magnesium,
            string N2DeGassingTime,
            string Gr530,
            string CoverAlFlux,
            string RejectionNo,
            int MetalgradId,
            string Atb,
            string Atbqty,
           
            ref String errorDesc);

        /// <summary>
        /// Takes the row id first and the header FpId second, and the reads for the two and three
        /// rows follow the same order.
        /// </summary>
        [OperationContract]
        List<DailyFoundryproductionone> DailyFoundryproductionone_GetAll(int FqId1, int FpId);


        /// <summary>
        /// Adds a per-item row under FpId, with ItemNo as an int and counts and weights as strings.
        /// </summary>
        [OperationContract]
        int DailyFoundlyProductiontwo_AddNew(
            int FpId,
            string HeatNo,
            string InsertCorner,
            int ItemNo,
            string NoofPcs,
            string WeightInKg,
            string RejectionPcs,
            string No,
            string Reason,
           
            ref String errorDesc
           );

        /// <summary>
        /// Edits that row by FqId2 with the same fields as the add call, minus FpId.
        /// </summary>
        [OperationContract]
        int DailyFoundlyProductiontwo_Edit(
            int FqId2,
            string HeatNo,
            string InsertCorner,
            int ItemNo,
            string NoofPcs,
            string WeightInKg,
            string RejectionPcs,
            string No,
            string Reason,
            
            ref String errorDesc
           );

        [OperationContract]
        List<DailyFoundryproductiontwo> DailyFoundryproductiontwo_GetAll(int FqId2, int FpId);

        /// <summary>
        /// Records a HeatNo with degassing start and end times under FpId.
        /// </summary>
        [OperationContract]
        int DailyFoundlyProductionthree_AddNew(int FpId, string HeatNo,
            string DgasStartTime,
            string DgasEndTime,
            ref String errorDesc
           );
        /// <summary>
        /// Here the row's own key is named Id rather than following the FqId pattern.
        /// </summary>
        [OperationContract]
        int DailyFoundlyProductionthree_Edit(int Id, string HeatNo,
            string DgasStartTime,
            string DgasEndTime,
            ref String errorDesc);
        [OperationContract]
        List<DailyFoundryproductionthree> DailyFoundryproductionthree_GetAll(int Id, int FpId);
    }
}
