CREATE TABLE metalmaster (
    "Metal_ID" serial PRIMARY KEY,
    "Metal_Name" varchar,
    "IsActive" varchar,
    "UserID" varchar,
    "FinalYear" varchar,
    "Status" varchar
);

CREATE TABLE orderitemmaster (
    "Item_ID" serial PRIMARY KEY,
    "LORVENEXNo" varchar,
    "Item" varchar,
    "Spacification" varchar,
    "CastWeight" varchar,
    "FinishedWeight" varchar,
    "OrderQty" varchar,
    "StockOnFloor" varchar,
    "BalanceForProduction" varchar,
    "NoofPattenrnsforplate" varchar,
    "NoOfBoxNeeded" varchar,
    "BoxPerin150KG" varchar,
    "NoOfBoxPerShift" varchar,
    "NoOfShiftForTotalOrder" varchar,
    "TotalNoOfShift12hours" varchar,
    "BoxWeight" varchar,
    "TotalOredWeight" varchar,
    "MetalGrade" varchar,
    "Column1" varchar
);

CREATE TABLE ordermaster (
    "Order_Id" serial PRIMARY KEY,
    "LORVENEXNo" varchar,
    "CustomerName" varchar,
    "MobileNo" varchar,
    "EmailId" varchar,
    "EmailId2" varchar,
    "NameOfProcess" varchar,
    "Unit" varchar,
    "Shift" varchar,
    "PaningFromDate" timestamp,
    "PaningToDate" timestamp,
    "CustomerOrderNo" varchar,
    "Remark" varchar,
    "UserId" varchar,
    "Status" varchar,
    "FinalYear" varchar,
    "Active" varchar
);

CREATE TABLE itemmaster (
    "Item_Id" serial PRIMARY KEY,
    "DesignName" varchar,
    "Type" varchar,
    "MetalType" varchar,
    "Op_Stock" varchar,
    "MinimumLevel" varchar,
    "MaxLevel" varchar,
    "MeasurementUnitName" varchar,
    "CastWeight" varchar,
    "FinishedWeight" varchar,
    "DrawingWeight" varchar,
    "IsActive" varchar,
    "UserID" varchar,
    "FinalYear" varchar,
    "Status" varchar,
    "CreatedDate" timestamp,
    "PatttenOnPlate" varchar,
    "BoxWeight" varchar,
    "MetalGrade" varchar,
    "RequiredHardness" varchar,
    "ItemForIRN2" varchar,
    "MaterialType" varchar,
    "GalvanizeWeight" varchar
);

CREATE TABLE machinmaster (
    "Id" serial PRIMARY KEY,
    "MachinTypeId" int,
    "MachinName" varchar
);

CREATE TABLE machintypemaster (
    "Id" serial PRIMARY KEY,
    "MachineType" varchar
);

CREATE TABLE materailpurchaseinward (
    "MaterialPurchaseInword_ID" serial PRIMARY KEY,
    "Date" timestamp,
    "VendorName" varchar,
    "UnitName" varchar,
    "Item" varchar,
    "Qty" varchar,
    "Rate" varchar,
    "Amount" varchar,
    "Remarks" varchar,
    "IsActive" varchar,
    "UserID" varchar,
    "FinalYear" varchar,
    "Status" varchar
);

CREATE TABLE furancelogsheet (
    "FuranceId" serial PRIMARY KEY,
    "UnitName" varchar,
    "Date" timestamp,
    "DayShiftOperator" varchar,
    "Shift" varchar,
    "StartMeterReading" varchar,
    "StopMeterReading" varchar,
    "TotalUnits" varchar,
    "TotalMelting" varchar,
    "UnitPerKg" varchar,
    "IsActive" varchar,
    "UserID" varchar,
    "FinalYear" varchar,
    "Status" varchar,
    "NetProduction" varchar,
    "FloorMetal" varchar,
    "Rejection" varchar,
    "Riserweight" varchar,
    "SlagWeight" varchar,
    "ShiftMasterid" int,
    "BunchWeight" numeric(18,2)
);

CREATE TABLE furancelogsheetirn1 (
    "IRN1ID" serial PRIMARY KEY,
    "FuranceId" int,
    "HeatNo" varchar,
    "CuNo" varchar,
    "MetalGrade" varchar,
    "LiningHtNo" varchar,
    "StartNo" varchar,
    "StopTime" varchar,
    "VoltageInPanel" varchar,
    "KWInPanel" varchar,
    "CE" varchar,
    "Carbon" varchar,
    "Silicon" varchar,
    "AddedSilicon" varchar,
    "PouredBoxNo" varchar,
    "DrgNo" varchar,
    "TappingTemp" varchar,
    "Other1" varchar,
    "Other2" varchar,
    "Other3" varchar,
    "Other4" varchar,
    "startdate" varchar,
    "enddate" varchar,
    "totaltime" varchar,
    "totalminit" varchar,
    "AddedCarbon" numeric(18,2),
    "AddedFerroSilicon" numeric(18,2),
    "BunchWeight" numeric(18,2),
    "AddedCrcScrap" numeric(18,2)
);

CREATE TABLE irn2 (
    "ItemIRN2_ID" serial PRIMARY KEY,
    "FuranceId" int,
    "ItemId" int,
    "ItemValue" varchar,
    "HeatNo" varchar,
    "CUNo" varchar,
    "Remarks" varchar,
    "CRCScarp" varchar,
    "Riser" varchar,
    "FloorMetal" varchar,
    "Turning" varchar,
    "RejectionScarp" varchar,
    "Carburiser" varchar,
    "FERROSILICON" varchar,
    "FeSiMagnesium" varchar,
    "Innoculant" varchar,
    "MsScrap" varchar,
    "Cooper" varchar,
    "FeManganase" varchar,
    "OtherMetal" varchar,
    "ChargeInKG" varchar,
    "Other1" varchar,
    "Other2" varchar,
    "Other3" varchar,
    "Other4" varchar,
    "Bunchweight" int,
    "Carbon" varchar,
    "Nikal" varchar,
    "Boron" varchar,
    "BismuthMetal" varchar,
    "SorelMetal" varchar
);

CREATE TABLE othermetalissue (
    "MetalIssueId" serial PRIMARY KEY,
    "date" timestamp,
    "NameOfProcess" varchar,
    "UnitName" varchar,
    "Item" varchar,
    "Qty" varchar,
    "Remarks" varchar,
    "IsActive" varchar,
    "UserID" varchar,
    "FinalYear" varchar,
    "Status" varchar
);

CREATE TABLE rejectionreason (
    "RejectionReasionId" serial PRIMARY KEY,
    "ReasonName" varchar,
    "IsActive" varchar,
    "Status" varchar,
    "FinalYear" varchar
);

CREATE TABLE rejectionentry (
    "Rejection_Id" serial PRIMARY KEY,
    "Date" timestamp,
    "UnitName" varchar,
    "ProcessName" varchar,
    "ItemName" varchar,
    "RejectQty" varchar,
    "Reason" varchar,
    "Remarks" varchar,
    "IsActive" varchar,
    "UserID" varchar,
    "FinalYear" varchar,
    "Status" varchar,
    "MainId" int
);

CREATE TABLE productionunitmaster (
    "ProductionId" serial PRIMARY KEY,
    "UnitName" varchar,
    "IsActive" varchar,
    "UserID" varchar,
    "FinalYear" varchar,
    "Status" varchar
);

CREATE TABLE galvaniz (
    "GalvanizId" serial PRIMARY KEY,
    "DocNo" varchar,
    "MetalType" int,
    "Date" timestamp,
    "furancestarttime" varchar,
    "furancemelttime" varchar,
    "stoptime" varchar,
    "tempwhenstartrts" varchar,
    "tempwhenmelt" varchar,
    "tempwhenstops" varchar,
    "energymtroread" varchar,
    "energymtrmeltread" varchar,
    "cread" varchar
);

CREATE TABLE production (
    "GalvanizproductId" serial PRIMARY KEY,
    "DrawingNo" int,
    "Qty" varchar,
    "mcweight" varchar,
    "glweight" varchar,
    "coatingthickness" varchar,
    "GalvanizId" int
);

CREATE TABLE breckdown (
    "GalvanizbreakkId" serial PRIMARY KEY,
    "GalvanizId" int,
    "Starttime" varchar,
    "StopTime" varchar,
    "Reason" varchar,
    "partchange" varchar
);

CREATE TABLE materiyalstock (
    "GalvanizMaterialId" serial PRIMARY KEY,
    "GalvanizId" int,
    "Itemname" varchar,
    "received" varchar,
    "issue" varchar
);

CREATE TABLE grademaster (
    "Grade_ID" serial PRIMARY KEY,
    "Grade_Name" varchar,
    "IsActive" varchar,
    "UserID" varchar,
    "FinalYear" varchar,
    "Status" varchar
);

CREATE TABLE hardnessrecord (
    "HrId" serial PRIMARY KEY,
    "DocNo" varchar,
    "MetalType" int,
    "Date" timestamp,
    "TypeofTretmentHt" varchar,
    "TypeofTretmentCast" varchar,
    "MateriyalGrade" varchar,
    "DrawingNo" int,
    "LotQty" varchar,
    "Remarks" varchar
);

CREATE TABLE hardnesslotqty (
    "HlId" serial PRIMARY KEY,
    "PerLotQty" varchar,
    "HardnesObtain" varchar,
    "HrId" int
);

CREATE TABLE heattreatment (
    "HeatId" serial PRIMARY KEY,
    "DocNo" varchar,
    "Metaltype" int,
    "Date" timestamp,
    "DrawingNo" varchar,
    "Noofpcs" varchar,
    "wtg" varchar,
    "Typeofcycle" varchar,
    "Tempsetting" varchar,
    "Sokinghour" varchar,
    "SokingMinutes" varchar,
    "Startcycle" varchar,
    "Finishcycle" varchar,
    "TotalHours" varchar,
    "Quenchingtypeof" varchar,
    "Remarks" varchar
);

CREATE TABLE drawingitemmaster (
    "Id" serial PRIMARY KEY,
    "ItemId" int,
    "MachinMasterId" int,
    "StageProcessId" int,
    "MachineTime" varchar,
    "ClampintTime" varchar
);

CREATE TABLE employeemaster (
    "EmployeeId" serial PRIMARY KEY,
    "Name" varchar,
    "Address" varchar,
    "Designation" varchar,
    "MobileNo" varchar,
    "EmailId" varchar,
    "Password" varchar,
    "IsActive" varchar,
    "UserID" varchar,
    "FinalYear" varchar,
    "Status" varchar,
    "UserName" varchar
);

CREATE TABLE fettlingproduction (
    "Id" serial PRIMARY KEY,
    "Date" timestamp,
    "UnitId" varchar
);

CREATE TABLE fettlingproductionone (
    "Id" serial PRIMARY KEY,
    "FettlingProductionId" int,
    "VendorId" varchar,
    "itemId" varchar,
    "Quantity" int,
    "ActualWeight" numeric(18,2),
    "StdWeight" numeric(18,2),
    "PoNumber" varchar
);

CREATE TABLE dailyfoundryproduction (
    "FpId" serial PRIMARY KEY,
    "Date" timestamp,
    "DocNo" varchar,
    "Unitid" int,
    "MetalId" int,
    "Meltingoperatorone" int,
    "Meltingoperatortwo" int,
    "Dieoperatorone" int,
    "Dieoperatortwo" int,
    "Dieoperatorthree" int,
    "Opreading" varchar,
    "Clreading" varchar,
    "FcStarttime" varchar,
    "FcFinishtime" varchar,
    "PowerAverage" varchar,
    "DrossWeight" varchar,
    "InwardRiserWeight" varchar,
    "InwardTurningWeight" varchar,
    "InwardRejectionWeight" varchar,
    "Dieoperatorfour" varchar,
    "Dieoperatorfive" varchar,
    "Dieoperatorsix" varchar
);

CREATE TABLE dailyfoundryproductionone (
    "FqId1" serial PRIMARY KEY,
    "FpId" int,
    "HeatNo" varchar,
    "AlloyIngotWeight" varchar,
    "AlloyIngotPcs" varchar,
    "RejectionWeight" varchar,
    "ReasonForRejection" varchar,
    "RiserWeight" varchar,
    "TurningWeight" varchar,
    "PouringEndTime" varchar,
    "MetalTemp" varchar,
    "AtbrenorFive" varchar,
    "AsrtenNoofPc" varchar,
    "Magnesium" varchar,
    "N2DeGassingTime" varchar,
    "Gr530" varchar,
    "CoverAlFlux" varchar,
    "RejectionNo" varchar,
    "MetalgradId" int,
    "Atb" varchar,
    "Atbqty" varchar
);

CREATE TABLE dailyfoundryproductiontwo (
    "FqId2" serial PRIMARY KEY,
    "FpId" int,
    "HeatNo" varchar,
    "InsertCorner" varchar,
    "ItemNo" int,
    "NoofPcs" varchar,
    "WeightInKg" varchar,
    "RejectionPcs" varchar,
    "No" varchar,
    "Reason" varchar
);

CREATE TABLE dailyfoundryproductionthree (
    "Id" serial PRIMARY KEY,
    "FpId" int,
    "HeatNo" varchar,
    "DgasStartTime" varchar,
    "DgasEndTime" varchar
);

CREATE TABLE castinghardnes (
    "Casting_Id" serial PRIMARY KEY,
    "Date" varchar,
    "Unit" varchar,
    "ProcessName" varchar,
    "IsActive" varchar,
    "UserID" varchar,
    "FinalYear" varchar,
    "Status" varchar
);

CREATE TABLE castinghardnesitems (
    "CastingHardnessItem_ID" serial PRIMARY KEY,
    "Casting_Id" int,
    "Item" varchar,
    "ProductionDate" varchar,
    "TotalProductionpcs" varchar,
    "RequiredHardness" varchar,
    "AvgCheckPoint" varchar,
    "HeatNo" varchar,
    "Sample1" varchar,
    "Sample2" varchar,
    "Sample3" varchar,
    "Sample4" varchar,
    "Sample5" varchar,
    "Sample6" varchar,
    "Remarks" varchar,
    "Other1" varchar,
    "Other2" varchar,
    "Other3" varchar,
    "Other4" varchar
);

CREATE TABLE cncmachinproduction (
    "CncId" serial PRIMARY KEY,
    "DocNo" varchar,
    "MetalType" varchar,
    "Date" timestamp,
    "dayShift" int,
    "NightShift" int,
    "MachinMasterId" int
);

CREATE TABLE cncmachinproductionone (
    "CncId1" serial PRIMARY KEY,
    "TimeFromTo" varchar,
    "DrawingNo" int,
    "OperatorName" varchar,
    "JobTitle" int,
    "CycleTimeMachin" varchar,
    "CycleTimeClamp" varchar,
    "TotalTime" varchar,
    "TargetQuantity" varchar,
    "TargetActual" varchar,
    "Remarks" varchar,
    "RequiredDimensions" varchar,
    "RequiredDimensionstwo" varchar,
    "RequiredDimensionsthree" varchar,
    "ActualDimensions" varchar,
    "ReadingOpening" varchar,
    "ReadingClosing" varchar,
    "TotalReading" varchar,
    "CncId" int,
    "TimeFromEnd" varchar,
    "CycleTotalTime" varchar,
    "RequiredDimensionsfour" varchar,
    "RequiredDimensionsfive" varchar,
    "ActualDimensionstwo" varchar,
    "ActualDimensionsthree" varchar,
    "ActualDimensionsfour" varchar,
    "ActualDimensionsfive" varchar
);

CREATE TABLE cncmachinproductiontwo (
    "CncId2" serial PRIMARY KEY,
    "ToolType" varchar,
    "InsertCorner" varchar,
    "Insert" varchar,
    "Make" varchar,
    "Reason" varchar,
    "CncId" int
);

CREATE TABLE vendormaster (
    "Vendor_Id" serial PRIMARY KEY,
    "NameOfVendor" varchar,
    "Address" varchar,
    "Mobile" varchar,
    "EmailId" varchar,
    "Website" varchar,
    "NameOfContactPerson" varchar,
    "Designation" varchar,
    "ContPersonEmailID" varchar,
    "ContPersonMobile" varchar,
    "JobWork" varchar,
    "ItemName" varchar,
    "IsActive" varchar,
    "UserId" varchar,
    "FinalYear" varchar,
    "Status" varchar,
    "Pin" varchar,
    "GSTNo" varchar
);

CREATE TABLE vendormasteritem (
    "VendorItemDetail_ID" serial PRIMARY KEY,
    "Item" varchar,
    "MobileNo" varchar
);

CREATE TABLE customermaster (
    "CustomerId" serial PRIMARY KEY,
    "Name" varchar,
    "MobileNo" varchar,
    "EmailId" varchar,
    "Address" varchar,
    "City" varchar,
    "State" varchar,
    "Country" varchar,
    "Pin" varchar,
    "Website" varchar,
    "NameOfContactPerson" varchar,
    "Designation" varchar,
    "ContPersonEmailId" varchar,
    "ContPersonMobile" varchar,
    "UserName" varchar,
    "Password" varchar,
    "IsActive" varchar,
    "UserID" varchar,
    "FinalYear" varchar,
    "Status" varchar,
    "GSTNo" varchar
);

CREATE TABLE itemdetail (
    "ItemDetail_ID" serial PRIMARY KEY,
    "Item" varchar,
    "UserName" varchar
);

CREATE TABLE shiftmaster (
    "Shift_ID" serial PRIMARY KEY,
    "ShiftName" varchar,
    "ShiftHours" varchar,
    "IsActive" varchar,
    "UserID" varchar,
    "FinalYear" varchar,
    "Status" varchar
);

CREATE TABLE shortmachineproduction (
    "Id" serial PRIMARY KEY,
    "Date" timestamp,
    "UnitId" varchar
);

CREATE TABLE shortmachineproductionone (
    "Id" serial PRIMARY KEY,
    "ShortMachineProductionId" int,
    "VendorId" varchar,
    "MachineNo" varchar,
    "itemId" varchar,
    "Quantity" numeric(18,2),
    "ActualWeight" numeric(18,2),
    "StdWeight" numeric(18,2),
    "PoNumber" varchar
);

CREATE TABLE stageprocessmaster (
    "StageProcess_ID" serial PRIMARY KEY,
    "NameOfProcess" varchar,
    "IsActive" varchar,
    "UserID" varchar,
    "FinalYear" varchar,
    "Status" varchar
);

CREATE TABLE typemaster (
    "Type_ID" serial PRIMARY KEY,
    "TypeName" varchar,
    "IsActive" varchar,
    "UserID" varchar,
    "FinalYear" varchar,
    "Status" varchar
);

CREATE TABLE userright (
    "Id" serial PRIMARY KEY,
    "EmployId" int,
    "ItemTypeMaster" varchar,
    "MetalMaster" varchar,
    "MetalGradeMaster" varchar,
    "ShiftMaster" varchar,
    "ProductionUnitMaster" varchar,
    "StageProcessMaster" varchar,
    "RejectionReasonMaster" varchar,
    "ItemMaster" varchar,
    "CustomerMaster" varchar,
    "EmployeeMaster" varchar,
    "VendorMaster" varchar,
    "ChangePassword" varchar,
    "HeatTreatment" varchar,
    "DailyFoundryProduction" varchar,
    "MeltingPlanning" varchar,
    "MaterialPurchaseInward" varchar,
    "OrderIRNForProductionPlaning" varchar,
    "OtherMetalIssue" varchar,
    "FuranceLogSheet" varchar,
    "CastingHardness" varchar,
    "RejectionEntry" varchar,
    "DisposalEntry" varchar,
    "DespatchEntry" varchar,
    "IRNforProductionPlaning" varchar,
    "IRNeightCastingHardness" varchar,
    "IRNoneFurnaceLogSheet" varchar,
    "IRNtwoFurnaceLogSheet" varchar,
    "IRNsixPageone" varchar,
    "IRNsixPagetwo" varchar,
    "IRNnineRejectionEntry" varchar,
    "DailyProductionSummary" varchar,
    "materialIssue" varchar,
    "IrnsevenDailyItemSummary" varchar,
    "CastingMonth" varchar,
    "DespatchReport" varchar,
    "MonthStocktotalUnit" varchar
);

CREATE TABLE adminlogin (
    "Admin_Id" serial PRIMARY KEY,
    "UserName" varchar,
    "Password" varchar
);

CREATE TABLE anodiszing (
    "Anodiszingid" serial PRIMARY KEY,
    "Metaltype" int,
    "Date" timestamp,
    "Aluwire" varchar,
    "Titaniumbolts" varchar,
    "Dmwater" varchar,
    "SulphuricAcid" varchar,
    "Nitricacid" varchar,
    "CausticSoda" varchar,
    "Starttimeofchillingplant" varchar,
    "StartEnergyreading" varchar,
    "CloseEnergyreading" varchar
);

CREATE TABLE anodiszingone (
    "Anodiszingidone" serial PRIMARY KEY,
    "Anodiszingid" int,
    "StartTime" varchar,
    "FinishTime" varchar,
    "Temp" varchar,
    "Qty" varchar,
    "WeightPerPices" varchar,
    "ThicknessMicron" varchar,
    "OkPices" varchar,
    "Rework" varchar,
    "Remark" varchar
);

CREATE TABLE meltingplanng (
    "Id" serial PRIMARY KEY,
    "DocNo" varchar,
    "Date" timestamp,
    "Unitid" int,
    "Metaltypeid" int,
    "Planningdate" timestamp,
    "Meltingopid" int,
    "Grindingopid" int,
    "Punchingopid" int,
    "Remarks" varchar,
    "Furnse" varchar,
    "Allowmetergrade" varchar,
    "Allowmetergradeqty" varchar,
    "Ingot" varchar,
    "Ingotqty" varchar,
    "Riser" varchar,
    "Riserqty" varchar,
    "Turning" varchar,
    "Rejection" varchar,
    "Anyothermetal" varchar,
    "Anyothermetalqty" varchar
);

CREATE TABLE meltingplanningone (
    "Maltingplanning1" serial PRIMARY KEY,
    "DrawingNo" varchar,
    "DieoperatorName" int,
    "Planqty" int,
    "Prodqty" int,
    "MaltingplanId" int
);

CREATE TABLE despatchentry (
    "DespatchId" serial PRIMARY KEY,
    "UnitName" varchar,
    "date" timestamp,
    "itemName" varchar,
    "qty" varchar,
    "VendorName" varchar,
    "Remarks" varchar,
    "CreatedDate" timestamp,
    "IsActive" varchar,
    "UserID" varchar,
    "FinalYear" varchar,
    "Status" varchar
);

CREATE TABLE disposalentry (
    "DisposalId" serial PRIMARY KEY,
    "UnitName" varchar,
    "date" timestamp,
    "item" varchar,
    "Qty" varchar,
    "Weight" varchar,
    "Remarks" varchar,
    "CreatedDate" timestamp,
    "IsActive" varchar,
    "UserID" varchar,
    "FinalYear" varchar,
    "Status" varchar
);

CREATE FUNCTION Sp_MetalTypeMaster_AddNew(pmetal_name varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO metalmaster ("Metal_Name", "IsActive", "UserID", "FinalYear", "Status")
    VALUES (pmetal_name, pisactive, puserid, pfinalyear, pstatus)
    RETURNING "Metal_ID" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_MetalTypeMaster_Edit(pmetal_id int, pmetal_name varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE metalmaster SET "Metal_Name" = pmetal_name,
        "IsActive" = pisactive,
        "UserID" = puserid,
        "FinalYear" = pfinalyear,
        "Status" = pstatus
    WHERE "Metal_ID" = pmetal_id;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_MetalTypeMaster_GetAll(pmetal_id int)
RETURNS SETOF metalmaster LANGUAGE sql AS $$
    SELECT * FROM metalmaster WHERE (pmetal_id = 0 OR "Metal_ID" = pmetal_id) ORDER BY "Metal_ID";
$$;

CREATE FUNCTION spOrderItemMaster_AddNew(plorvenexno varchar, pitem varchar, pspacification varchar, pcastweight varchar, pfinishedweight varchar, porderqty varchar, pstockonfloor varchar, pbalanceforproduction varchar, pnoofpattenrnsforplate varchar, pnoofboxneeded varchar, pboxperin150kg varchar, pnoofboxpershift varchar, pnoofshiftfortotalorder varchar, ptotalnoofshift12hours varchar, pboxweight varchar, ptotaloredweight varchar, pmetalgrade varchar, pcolumn1 varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO orderitemmaster ("LORVENEXNo", "Item", "Spacification", "CastWeight", "FinishedWeight", "OrderQty", "StockOnFloor", "BalanceForProduction", "NoofPattenrnsforplate", "NoOfBoxNeeded", "BoxPerin150KG", "NoOfBoxPerShift", "NoOfShiftForTotalOrder", "TotalNoOfShift12hours", "BoxWeight", "TotalOredWeight", "MetalGrade", "Column1")
    VALUES (plorvenexno, pitem, pspacification, pcastweight, pfinishedweight, porderqty, pstockonfloor, pbalanceforproduction, pnoofpattenrnsforplate, pnoofboxneeded, pboxperin150kg, pnoofboxpershift, pnoofshiftfortotalorder, ptotalnoofshift12hours, pboxweight, ptotaloredweight, pmetalgrade, pcolumn1)
    RETURNING "Item_ID" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION spOrderItemMaster_Edit(pitem_id int, plorvenexno varchar, pitem varchar, pspacification varchar, pcastweight varchar, pfinishedweight varchar, porderqty varchar, pstockonfloor varchar, pbalanceforproduction varchar, pnoofpattenrnsforplate varchar, pnoofboxneeded varchar, pboxperin150kg varchar, pnoofboxpershift varchar, pnoofshiftfortotalorder varchar, ptotalnoofshift12hours varchar, pboxweight varchar, ptotaloredweight varchar, pmetalgrade varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE orderitemmaster SET "LORVENEXNo" = plorvenexno,
        "Item" = pitem,
        "Spacification" = pspacification,
        "CastWeight" = pcastweight,
        "FinishedWeight" = pfinishedweight,
        "OrderQty" = porderqty,
        "StockOnFloor" = pstockonfloor,
        "BalanceForProduction" = pbalanceforproduction,
        "NoofPattenrnsforplate" = pnoofpattenrnsforplate,
        "NoOfBoxNeeded" = pnoofboxneeded,
        "BoxPerin150KG" = pboxperin150kg,
        "NoOfBoxPerShift" = pnoofboxpershift,
        "NoOfShiftForTotalOrder" = pnoofshiftfortotalorder,
        "TotalNoOfShift12hours" = ptotalnoofshift12hours,
        "BoxWeight" = pboxweight,
        "TotalOredWeight" = ptotaloredweight,
        "MetalGrade" = pmetalgrade
    WHERE "Item_ID" = pitem_id;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION spOrderItemMaster_GetAll(pitem_id int, plorvenexno varchar)
RETURNS SETOF orderitemmaster LANGUAGE sql AS $$
    SELECT * FROM orderitemmaster WHERE (pitem_id = 0 OR "Item_ID" = pitem_id)
        AND (coalesce(plorvenexno, '') = '' OR "LORVENEXNo" = plorvenexno) ORDER BY "Item_ID";
$$;

CREATE FUNCTION spOrderMaster_AddNew(pcustomername varchar, pmobileno varchar, pemailid varchar, pemailid2 varchar, pnameofprocess varchar, punit varchar, pshift varchar, ppaningfromdate timestamp, ppaningtodate timestamp, plorvenexno varchar, pcustomerorderno varchar, premark varchar, puserid varchar, pstatus varchar, pfinalyear varchar, pactive varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO ordermaster ("CustomerName", "MobileNo", "EmailId", "EmailId2", "NameOfProcess", "Unit", "Shift", "PaningFromDate", "PaningToDate", "LORVENEXNo", "CustomerOrderNo", "Remark", "UserId", "Status", "FinalYear", "Active")
    VALUES (pcustomername, pmobileno, pemailid, pemailid2, pnameofprocess, punit, pshift, ppaningfromdate, ppaningtodate, plorvenexno, pcustomerorderno, premark, puserid, pstatus, pfinalyear, pactive)
    RETURNING "Order_Id" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION spOrderMaster_Edit(porder_id int, pcustomername varchar, pmobileno varchar, pemailid varchar, pemailid2 varchar, pnameofprocess varchar, punit varchar, pshift varchar, ppaningfromdate timestamp, ppaningtodate timestamp, plorvenexno varchar, pcustomerorderno varchar, premark varchar, puserid varchar, pstatus varchar, pfinalyear varchar, pactive varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE ordermaster SET "CustomerName" = pcustomername,
        "MobileNo" = pmobileno,
        "EmailId" = pemailid,
        "EmailId2" = pemailid2,
        "NameOfProcess" = pnameofprocess,
        "Unit" = punit,
        "Shift" = pshift,
        "PaningFromDate" = ppaningfromdate,
        "PaningToDate" = ppaningtodate,
        "LORVENEXNo" = plorvenexno,
        "CustomerOrderNo" = pcustomerorderno,
        "Remark" = premark,
        "UserId" = puserid,
        "Status" = pstatus,
        "FinalYear" = pfinalyear,
        "Active" = pactive
    WHERE "Order_Id" = porder_id;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION spOrderMaster_GetAll(plorvenexno varchar)
RETURNS SETOF ordermaster LANGUAGE sql AS $$
    SELECT * FROM ordermaster WHERE (coalesce(plorvenexno, '') = '' OR "LORVENEXNo" = plorvenexno) ORDER BY "Order_Id";
$$;

CREATE FUNCTION Sp_ItemMaster_AddNew(pdesignname varchar, ptype varchar, pmetaltype varchar, pop_stock varchar, pminimumlevel varchar, pmaxlevel varchar, pmeasurementunitname varchar, pcastweight varchar, pfinishedweight varchar, pdrawingweight varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, pcreateddate timestamp, ppatttenonplate varchar, pboxweight varchar, pmetalgrade varchar, prequiredhardness varchar, pitemforirn2 varchar, pmaterialtype varchar, pgalvanizeweight varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO itemmaster ("DesignName", "Type", "MetalType", "Op_Stock", "MinimumLevel", "MaxLevel", "MeasurementUnitName", "CastWeight", "FinishedWeight", "DrawingWeight", "IsActive", "UserID", "FinalYear", "Status", "CreatedDate", "PatttenOnPlate", "BoxWeight", "MetalGrade", "RequiredHardness", "ItemForIRN2", "MaterialType", "GalvanizeWeight")
    VALUES (pdesignname, ptype, pmetaltype, pop_stock, pminimumlevel, pmaxlevel, pmeasurementunitname, pcastweight, pfinishedweight, pdrawingweight, pisactive, puserid, pfinalyear, pstatus, pcreateddate, ppatttenonplate, pboxweight, pmetalgrade, prequiredhardness, pitemforirn2, pmaterialtype, pgalvanizeweight)
    RETURNING "Item_Id" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_ItemMaster_Edit(pitem_id int, pdesignname varchar, ptype varchar, pmetaltype varchar, pop_stock varchar, pminimumlevel varchar, pmaxlevel varchar, pmeasurementunitname varchar, pcastweight varchar, pfinishedweight varchar, pdrawingweight varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, pcreateddate timestamp, ppatttenonplate varchar, pboxweight varchar, pmetalgrade varchar, prequiredhardness varchar, pitemforirn2 varchar, pmaterialtype varchar, pgalvanizeweight varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE itemmaster SET "DesignName" = pdesignname,
        "Type" = ptype,
        "MetalType" = pmetaltype,
        "Op_Stock" = pop_stock,
        "MinimumLevel" = pminimumlevel,
        "MaxLevel" = pmaxlevel,
        "MeasurementUnitName" = pmeasurementunitname,
        "CastWeight" = pcastweight,
        "FinishedWeight" = pfinishedweight,
        "DrawingWeight" = pdrawingweight,
        "IsActive" = pisactive,
        "UserID" = puserid,
        "FinalYear" = pfinalyear,
        "Status" = pstatus,
        "CreatedDate" = pcreateddate,
        "PatttenOnPlate" = ppatttenonplate,
        "BoxWeight" = pboxweight,
        "MetalGrade" = pmetalgrade,
        "RequiredHardness" = prequiredhardness,
        "ItemForIRN2" = pitemforirn2,
        "MaterialType" = pmaterialtype,
        "GalvanizeWeight" = pgalvanizeweight
    WHERE "Item_Id" = pitem_id;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_ItemMaster_GetAll(pitem_id int, pisactive varchar)
RETURNS SETOF itemmaster LANGUAGE sql AS $$
    SELECT * FROM itemmaster WHERE (pitem_id = 0 OR "Item_Id" = pitem_id)
        AND (coalesce(pisactive, '') = '' OR "IsActive" = pisactive) ORDER BY "Item_Id";
$$;

CREATE FUNCTION Sp_MachinMaster_AddNew(pmachintypeid int, pmachinname varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO machinmaster ("MachinTypeId", "MachinName")
    VALUES (pmachintypeid, pmachinname)
    RETURNING "Id" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_MachinMaster_Edit(pid int, pmachintypeid int, pmachinname varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE machinmaster SET "MachinTypeId" = pmachintypeid,
        "MachinName" = pmachinname
    WHERE "Id" = pid;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_MachinMaster_GetAll(pid int)
RETURNS SETOF machinmaster LANGUAGE sql AS $$
    SELECT * FROM machinmaster WHERE (pid = 0 OR "Id" = pid) ORDER BY "Id";
$$;

CREATE FUNCTION Sp_MachinTypeMaster_AddNew(pmachinetype varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO machintypemaster ("MachineType")
    VALUES (pmachinetype)
    RETURNING "Id" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_MachinTypeMaster_Edit(pid int, pmachinetype varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE machintypemaster SET "MachineType" = pmachinetype
    WHERE "Id" = pid;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_MachinTypeMaster_GetAll(pid int)
RETURNS SETOF machintypemaster LANGUAGE sql AS $$
    SELECT * FROM machintypemaster WHERE (pid = 0 OR "Id" = pid) ORDER BY "Id";
$$;

CREATE FUNCTION Sp_MaterailPurchaseInward_AddNew(pdate timestamp, pvendorname varchar, punitname varchar, pitem varchar, pqty varchar, prate varchar, pamount varchar, premarks varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO materailpurchaseinward ("Date", "VendorName", "UnitName", "Item", "Qty", "Rate", "Amount", "Remarks", "IsActive", "UserID", "FinalYear", "Status")
    VALUES (pdate, pvendorname, punitname, pitem, pqty, prate, pamount, premarks, pisactive, puserid, pfinalyear, pstatus)
    RETURNING "MaterialPurchaseInword_ID" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_MaterailPurchaseInward_Edit(pmaterialpurchaseinword_id int, pdate timestamp, pvendorname varchar, punitname varchar, pitem varchar, pqty varchar, prate varchar, pamount varchar, premarks varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE materailpurchaseinward SET "Date" = pdate,
        "VendorName" = pvendorname,
        "UnitName" = punitname,
        "Item" = pitem,
        "Qty" = pqty,
        "Rate" = prate,
        "Amount" = pamount,
        "Remarks" = premarks,
        "IsActive" = pisactive,
        "UserID" = puserid,
        "FinalYear" = pfinalyear,
        "Status" = pstatus
    WHERE "MaterialPurchaseInword_ID" = pmaterialpurchaseinword_id;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_MaterailPurchaseInward_GetAll(pmaterialpurchaseinword_id int)
RETURNS SETOF materailpurchaseinward LANGUAGE sql AS $$
    SELECT * FROM materailpurchaseinward WHERE (pmaterialpurchaseinword_id = 0 OR "MaterialPurchaseInword_ID" = pmaterialpurchaseinword_id) ORDER BY "MaterialPurchaseInword_ID";
$$;

CREATE FUNCTION Sp_FuranceLogSheet_AddNew(punitname varchar, pdate timestamp, pdayshiftoperator varchar, pshift varchar, pstartmeterreading varchar, pstopmeterreading varchar, ptotalunits varchar, ptotalmelting varchar, punitperkg varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, INOUT pfuranceid int, pnetproduction varchar, pfloormetal varchar, prejection varchar, priserweight varchar, pslagweight varchar, pshiftmasterid int, pbunchweight numeric, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO furancelogsheet ("UnitName", "Date", "DayShiftOperator", "Shift", "StartMeterReading", "StopMeterReading", "TotalUnits", "TotalMelting", "UnitPerKg", "IsActive", "UserID", "FinalYear", "Status", "NetProduction", "FloorMetal", "Rejection", "Riserweight", "SlagWeight", "ShiftMasterid", "BunchWeight")
    VALUES (punitname, pdate, pdayshiftoperator, pshift, pstartmeterreading, pstopmeterreading, ptotalunits, ptotalmelting, punitperkg, pisactive, puserid, pfinalyear, pstatus, pnetproduction, pfloormetal, prejection, priserweight, pslagweight, pshiftmasterid, pbunchweight)
    RETURNING "FuranceId" INTO "ReturnValue";
    pfuranceid := "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_FuranceLogSheetIRN1_AddNew(pfuranceid int, pheatno varchar, pcuno varchar, pmetalgrade varchar, plininghtno varchar, pstartno varchar, pstoptime varchar, pvoltageinpanel varchar, pkwinpanel varchar, pce varchar, pcarbon varchar, psilicon varchar, paddedsilicon varchar, ppouredboxno varchar, pdrgno varchar, ptappingtemp varchar, pother1 varchar, pother2 varchar, pother3 varchar, pother4 varchar, pstartdate varchar, penddate varchar, ptotaltime varchar, ptotalminit varchar, paddedcarbon numeric, paddedferrosilicon numeric, pbunchweight numeric, paddedcrcscrap numeric, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO furancelogsheetirn1 ("FuranceId", "HeatNo", "CuNo", "MetalGrade", "LiningHtNo", "StartNo", "StopTime", "VoltageInPanel", "KWInPanel", "CE", "Carbon", "Silicon", "AddedSilicon", "PouredBoxNo", "DrgNo", "TappingTemp", "Other1", "Other2", "Other3", "Other4", "startdate", "enddate", "totaltime", "totalminit", "AddedCarbon", "AddedFerroSilicon", "BunchWeight", "AddedCrcScrap")
    VALUES (pfuranceid, pheatno, pcuno, pmetalgrade, plininghtno, pstartno, pstoptime, pvoltageinpanel, pkwinpanel, pce, pcarbon, psilicon, paddedsilicon, ppouredboxno, pdrgno, ptappingtemp, pother1, pother2, pother3, pother4, pstartdate, penddate, ptotaltime, ptotalminit, paddedcarbon, paddedferrosilicon, pbunchweight, paddedcrcscrap)
    RETURNING "IRN1ID" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_ItemIRN2_AddNew(pfuranceid int, pitemid int, pitemvalue varchar, pheatno varchar, pcuno varchar, premarks varchar, pcrcscarp varchar, priser varchar, pfloormetal varchar, pturning varchar, prejectionscarp varchar, pcarburiser varchar, pferrosilicon varchar, pfesimagnesium varchar, pinnoculant varchar, pmsscrap varchar, pcooper varchar, pfemanganase varchar, pothermetal varchar, pchargeinkg varchar, pother1 varchar, pother2 varchar, pother3 varchar, pother4 varchar, pbunchweight int, pcarbon varchar, pnikal varchar, pboron varchar, pbismuthmetal varchar, psorelmetal varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO irn2 ("FuranceId", "ItemId", "ItemValue", "HeatNo", "CUNo", "Remarks", "CRCScarp", "Riser", "FloorMetal", "Turning", "RejectionScarp", "Carburiser", "FERROSILICON", "FeSiMagnesium", "Innoculant", "MsScrap", "Cooper", "FeManganase", "OtherMetal", "ChargeInKG", "Other1", "Other2", "Other3", "Other4", "Bunchweight", "Carbon", "Nikal", "Boron", "BismuthMetal", "SorelMetal")
    VALUES (pfuranceid, pitemid, pitemvalue, pheatno, pcuno, premarks, pcrcscarp, priser, pfloormetal, pturning, prejectionscarp, pcarburiser, pferrosilicon, pfesimagnesium, pinnoculant, pmsscrap, pcooper, pfemanganase, pothermetal, pchargeinkg, pother1, pother2, pother3, pother4, pbunchweight, pcarbon, pnikal, pboron, pbismuthmetal, psorelmetal)
    RETURNING "ItemIRN2_ID" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_Irnone_Edit(pirn1id int, pheatno varchar, pcuno varchar, pmetalgrade varchar, plininghtno varchar, pstartno varchar, pstoptime varchar, pvoltageinpanel varchar, pkwinpanel varchar, pce varchar, pcarbon varchar, psilicon varchar, paddedsilicon varchar, ppouredboxno varchar, pdrgno varchar, ptappingtemp varchar, pother1 varchar, pother2 varchar, pother3 varchar, pother4 varchar, pstartdate varchar, penddate varchar, ptotaltime varchar, ptotalminit varchar, paddedcarbon numeric, paddedferrosilicon numeric, pbunchweight numeric, paddedcrcscrap numeric, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE furancelogsheetirn1 SET "HeatNo" = pheatno,
        "CuNo" = pcuno,
        "MetalGrade" = pmetalgrade,
        "LiningHtNo" = plininghtno,
        "StartNo" = pstartno,
        "StopTime" = pstoptime,
        "VoltageInPanel" = pvoltageinpanel,
        "KWInPanel" = pkwinpanel,
        "CE" = pce,
        "Carbon" = pcarbon,
        "Silicon" = psilicon,
        "AddedSilicon" = paddedsilicon,
        "PouredBoxNo" = ppouredboxno,
        "DrgNo" = pdrgno,
        "TappingTemp" = ptappingtemp,
        "Other1" = pother1,
        "Other2" = pother2,
        "Other3" = pother3,
        "Other4" = pother4,
        "startdate" = pstartdate,
        "enddate" = penddate,
        "totaltime" = ptotaltime,
        "totalminit" = ptotalminit,
        "AddedCarbon" = paddedcarbon,
        "AddedFerroSilicon" = paddedferrosilicon,
        "BunchWeight" = pbunchweight,
        "AddedCrcScrap" = paddedcrcscrap
    WHERE "IRN1ID" = pirn1id;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_ItemIRN2_Edit(pitemirn2_id int, pitemid int, pitemvalue varchar, pheatno varchar, pcuno varchar, premarks varchar, pcrcscarp varchar, priser varchar, pfloormetal varchar, pturning varchar, prejectionscarp varchar, pcarburiser varchar, pferrosilicon varchar, pfesimagnesium varchar, pinnoculant varchar, pmsscrap varchar, pcooper varchar, pfemanganase varchar, pothermetal varchar, pchargeinkg varchar, pother1 varchar, pother2 varchar, pother3 varchar, pother4 varchar, pbunchweight int, pcarbon varchar, pnikal varchar, pboron varchar, pbismuthmetal varchar, psorelmetal varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE irn2 SET "ItemId" = pitemid,
        "ItemValue" = pitemvalue,
        "HeatNo" = pheatno,
        "CUNo" = pcuno,
        "Remarks" = premarks,
        "CRCScarp" = pcrcscarp,
        "Riser" = priser,
        "FloorMetal" = pfloormetal,
        "Turning" = pturning,
        "RejectionScarp" = prejectionscarp,
        "Carburiser" = pcarburiser,
        "FERROSILICON" = pferrosilicon,
        "FeSiMagnesium" = pfesimagnesium,
        "Innoculant" = pinnoculant,
        "MsScrap" = pmsscrap,
        "Cooper" = pcooper,
        "FeManganase" = pfemanganase,
        "OtherMetal" = pothermetal,
        "ChargeInKG" = pchargeinkg,
        "Other1" = pother1,
        "Other2" = pother2,
        "Other3" = pother3,
        "Other4" = pother4,
        "Bunchweight" = pbunchweight,
        "Carbon" = pcarbon,
        "Nikal" = pnikal,
        "Boron" = pboron,
        "BismuthMetal" = pbismuthmetal,
        "SorelMetal" = psorelmetal
    WHERE "ItemIRN2_ID" = pitemirn2_id;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_FuranceLogSheet_Edit(pfuranceid int, punitname varchar, pdate timestamp, pdayshiftoperator varchar, pshift varchar, pstartmeterreading varchar, pstopmeterreading varchar, ptotalunits varchar, ptotalmelting varchar, punitperkg varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, pnetproduction varchar, pfloormetal varchar, prejection varchar, priserweight varchar, pslagweight varchar, pshiftmasterid int, pbunchweight numeric, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE furancelogsheet SET "UnitName" = punitname,
        "Date" = pdate,
        "DayShiftOperator" = pdayshiftoperator,
        "Shift" = pshift,
        "StartMeterReading" = pstartmeterreading,
        "StopMeterReading" = pstopmeterreading,
        "TotalUnits" = ptotalunits,
        "TotalMelting" = ptotalmelting,
        "UnitPerKg" = punitperkg,
        "IsActive" = pisactive,
        "UserID" = puserid,
        "FinalYear" = pfinalyear,
        "Status" = pstatus,
        "NetProduction" = pnetproduction,
        "FloorMetal" = pfloormetal,
        "Rejection" = prejection,
        "Riserweight" = priserweight,
        "SlagWeight" = pslagweight,
        "ShiftMasterid" = pshiftmasterid,
        "BunchWeight" = pbunchweight
    WHERE "FuranceId" = pfuranceid;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_FuranceLogSheet_GetAll(pfuranceid int)
RETURNS SETOF furancelogsheet LANGUAGE sql AS $$
    SELECT * FROM furancelogsheet WHERE (pfuranceid = 0 OR "FuranceId" = pfuranceid) ORDER BY "FuranceId";
$$;

CREATE FUNCTION Sp_ItemIRN2_GetAll(pitemirn2_id int, pfuranceid int)
RETURNS SETOF irn2 LANGUAGE sql AS $$
    SELECT * FROM irn2 WHERE (pitemirn2_id = 0 OR "ItemIRN2_ID" = pitemirn2_id)
        AND (pfuranceid = 0 OR "FuranceId" = pfuranceid) ORDER BY "ItemIRN2_ID";
$$;

CREATE FUNCTION Sp_FuranceLogSheetIRN1_GetAll(pirn1id int, pfuranceid int)
RETURNS SETOF furancelogsheetirn1 LANGUAGE sql AS $$
    SELECT * FROM furancelogsheetirn1 WHERE (pirn1id = 0 OR "IRN1ID" = pirn1id)
        AND (pfuranceid = 0 OR "FuranceId" = pfuranceid) ORDER BY "IRN1ID";
$$;

CREATE FUNCTION Sp_OtherMeatlIssue_AddNew(pdate timestamp, pnameofprocess varchar, punitname varchar, pitem varchar, pqty varchar, premarks varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO othermetalissue ("date", "NameOfProcess", "UnitName", "Item", "Qty", "Remarks", "IsActive", "UserID", "FinalYear", "Status")
    VALUES (pdate, pnameofprocess, punitname, pitem, pqty, premarks, pisactive, puserid, pfinalyear, pstatus)
    RETURNING "MetalIssueId" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_OtherMeatlIssue_Edit(pmetalissueid int, pdate timestamp, pnameofprocess varchar, punitname varchar, pitem varchar, pqty varchar, premarks varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE othermetalissue SET "date" = pdate,
        "NameOfProcess" = pnameofprocess,
        "UnitName" = punitname,
        "Item" = pitem,
        "Qty" = pqty,
        "Remarks" = premarks,
        "IsActive" = pisactive,
        "UserID" = puserid,
        "FinalYear" = pfinalyear,
        "Status" = pstatus
    WHERE "MetalIssueId" = pmetalissueid;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_OtherMeatlIssue_GetAll(pmetalissueid int)
RETURNS SETOF othermetalissue LANGUAGE sql AS $$
    SELECT * FROM othermetalissue WHERE (pmetalissueid = 0 OR "MetalIssueId" = pmetalissueid) ORDER BY "MetalIssueId";
$$;

CREATE FUNCTION Sp_Rejectionreason_AddNew(preasonname varchar, pisactive varchar, pstatus varchar, pfinalyear varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO rejectionreason ("ReasonName", "IsActive", "Status", "FinalYear")
    VALUES (preasonname, pisactive, pstatus, pfinalyear)
    RETURNING "RejectionReasionId" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_Rejectionreason_Edit(prejectionreasionid int, preasonname varchar, pisactive varchar, pstatus varchar, pfinalyear varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE rejectionreason SET "ReasonName" = preasonname,
        "IsActive" = pisactive,
        "Status" = pstatus,
        "FinalYear" = pfinalyear
    WHERE "RejectionReasionId" = prejectionreasionid;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_Rejectionreason_GetAll(prejectionreasionid int)
RETURNS SETOF rejectionreason LANGUAGE sql AS $$
    SELECT * FROM rejectionreason WHERE (prejectionreasionid = 0 OR "RejectionReasionId" = prejectionreasionid) ORDER BY "RejectionReasionId";
$$;

CREATE FUNCTION Sp_RejectionEntry_AddNew(pdate timestamp, punitname varchar, pprocessname varchar, pitemname varchar, prejectqty varchar, preason varchar, premarks varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, pmainid int, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO rejectionentry ("Date", "UnitName", "ProcessName", "ItemName", "RejectQty", "Reason", "Remarks", "IsActive", "UserID", "FinalYear", "Status", "MainId")
    VALUES (pdate, punitname, pprocessname, pitemname, prejectqty, preason, premarks, pisactive, puserid, pfinalyear, pstatus, pmainid)
    RETURNING "Rejection_Id" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_RejectionEntry_Edit(prejection_id int, pdate timestamp, punitname varchar, pprocessname varchar, pitemname varchar, prejectqty varchar, preason varchar, premarks varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, pmainid int, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE rejectionentry SET "Date" = pdate,
        "UnitName" = punitname,
        "ProcessName" = pprocessname,
        "ItemName" = pitemname,
        "RejectQty" = prejectqty,
        "Reason" = preason,
        "Remarks" = premarks,
        "IsActive" = pisactive,
        "UserID" = puserid,
        "FinalYear" = pfinalyear,
        "Status" = pstatus,
        "MainId" = pmainid
    WHERE "Rejection_Id" = prejection_id;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_RejectionEntry_GetAll(prejection_id int)
RETURNS SETOF rejectionentry LANGUAGE sql AS $$
    SELECT * FROM rejectionentry WHERE (prejection_id = 0 OR "Rejection_Id" = prejection_id) ORDER BY "Rejection_Id";
$$;

CREATE FUNCTION Sp_RejectionEntryget_GetAll(prejection_id int)
RETURNS SETOF rejectionentry LANGUAGE sql AS $$
    SELECT * FROM rejectionentry WHERE (prejection_id = 0 OR "Rejection_Id" = prejection_id) ORDER BY "Rejection_Id";
$$;

CREATE FUNCTION Sp_RejectionEntryMainid_GetAll(pmainid int)
RETURNS SETOF rejectionentry LANGUAGE sql AS $$
    SELECT * FROM rejectionentry WHERE (pmainid = 0 OR "MainId" = pmainid) ORDER BY "Rejection_Id";
$$;

CREATE FUNCTION Sp_ProductionUnitMaster_AddNew(punitname varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO productionunitmaster ("UnitName", "IsActive", "UserID", "FinalYear", "Status")
    VALUES (punitname, pisactive, puserid, pfinalyear, pstatus)
    RETURNING "ProductionId" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_ProductionUnitMaster_Edit(pproductionid int, punitname varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE productionunitmaster SET "UnitName" = punitname,
        "IsActive" = pisactive,
        "UserID" = puserid,
        "FinalYear" = pfinalyear,
        "Status" = pstatus
    WHERE "ProductionId" = pproductionid;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_ProductionUnitMaster_GetAll(pproductionid int)
RETURNS SETOF productionunitmaster LANGUAGE sql AS $$
    SELECT * FROM productionunitmaster WHERE (pproductionid = 0 OR "ProductionId" = pproductionid) ORDER BY "ProductionId";
$$;

CREATE FUNCTION Sp_Galvanizshop_AddNew(pdocno varchar, pmetaltype int, pdate timestamp, pfurancestarttime varchar, pfurancemelttime varchar, pstoptime varchar, ptempwhenstartrts varchar, ptempwhenmelt varchar, ptempwhenstops varchar, penergymtroread varchar, penergymtrmeltread varchar, pcread varchar, INOUT pgalvanizid int, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO galvaniz ("DocNo", "MetalType", "Date", "furancestarttime", "furancemelttime", "stoptime", "tempwhenstartrts", "tempwhenmelt", "tempwhenstops", "energymtroread", "energymtrmeltread", "cread")
    VALUES (pdocno, pmetaltype, pdate, pfurancestarttime, pfurancemelttime, pstoptime, ptempwhenstartrts, ptempwhenmelt, ptempwhenstops, penergymtroread, penergymtrmeltread, pcread)
    RETURNING "GalvanizId" INTO "ReturnValue";
    pgalvanizid := "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_Galvanizshop_Edit(pgalvanizid int, pdocno varchar, pmetaltype int, pdate timestamp, pfurancestarttime varchar, pfurancemelttime varchar, pstoptime varchar, ptempwhenstartrts varchar, ptempwhenmelt varchar, ptempwhenstops varchar, penergymtroread varchar, penergymtrmeltread varchar, pcread varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE galvaniz SET "DocNo" = pdocno,
        "MetalType" = pmetaltype,
        "Date" = pdate,
        "furancestarttime" = pfurancestarttime,
        "furancemelttime" = pfurancemelttime,
        "stoptime" = pstoptime,
        "tempwhenstartrts" = ptempwhenstartrts,
        "tempwhenmelt" = ptempwhenmelt,
        "tempwhenstops" = ptempwhenstops,
        "energymtroread" = penergymtroread,
        "energymtrmeltread" = penergymtrmeltread,
        "cread" = pcread
    WHERE "GalvanizId" = pgalvanizid;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_Galvaniz_Getall(pgalvanizid int)
RETURNS SETOF galvaniz LANGUAGE sql AS $$
    SELECT * FROM galvaniz WHERE (pgalvanizid = 0 OR "GalvanizId" = pgalvanizid) ORDER BY "GalvanizId";
$$;

CREATE FUNCTION Sp_Galvanizproduction_AddNew(pdrawingno int, pqty varchar, pmcweight varchar, pglweight varchar, pcoatingthickness varchar, pgalvanizid int, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO production ("DrawingNo", "Qty", "mcweight", "glweight", "coatingthickness", "GalvanizId")
    VALUES (pdrawingno, pqty, pmcweight, pglweight, pcoatingthickness, pgalvanizid)
    RETURNING "GalvanizproductId" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_Galvanizproduction_Edit(pgalvanizproductid int, pdrawingno int, pqty varchar, pmcweight varchar, pglweight varchar, pcoatingthickness varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE production SET "DrawingNo" = pdrawingno,
        "Qty" = pqty,
        "mcweight" = pmcweight,
        "glweight" = pglweight,
        "coatingthickness" = pcoatingthickness
    WHERE "GalvanizproductId" = pgalvanizproductid;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_Galvanizproduction_Getall(pgalvanizproductid int, pgalvanizid int)
RETURNS SETOF production LANGUAGE sql AS $$
    SELECT * FROM production WHERE (pgalvanizproductid = 0 OR "GalvanizproductId" = pgalvanizproductid)
        AND (pgalvanizid = 0 OR "GalvanizId" = pgalvanizid) ORDER BY "GalvanizproductId";
$$;

CREATE FUNCTION Sp_Galvanizbreckdown_AddNew(pgalvanizid int, pstarttime varchar, pstoptime varchar, preason varchar, ppartchange varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO breckdown ("GalvanizId", "Starttime", "StopTime", "Reason", "partchange")
    VALUES (pgalvanizid, pstarttime, pstoptime, preason, ppartchange)
    RETURNING "GalvanizbreakkId" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_Galvanizbreckdown_edit(pgalvanizbreakkid int, pstarttime varchar, pstoptime varchar, preason varchar, ppartchange varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE breckdown SET "Starttime" = pstarttime,
        "StopTime" = pstoptime,
        "Reason" = preason,
        "partchange" = ppartchange
    WHERE "GalvanizbreakkId" = pgalvanizbreakkid;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_Galvanizbreckdown_Getall(pgalvanizbreakkid int, pgalvanizid int)
RETURNS SETOF breckdown LANGUAGE sql AS $$
    SELECT * FROM breckdown WHERE (pgalvanizbreakkid = 0 OR "GalvanizbreakkId" = pgalvanizbreakkid)
        AND (pgalvanizid = 0 OR "GalvanizId" = pgalvanizid) ORDER BY "GalvanizbreakkId";
$$;

CREATE FUNCTION Sp_Galvanizshopmateriyalstock_AddNew(pgalvanizid int, pitemname varchar, preceived varchar, pissue varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO materiyalstock ("GalvanizId", "Itemname", "received", "issue")
    VALUES (pgalvanizid, pitemname, preceived, pissue)
    RETURNING "GalvanizMaterialId" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_Galvanizshopmateriyalstock_edit(pgalvanizmaterialid int, pitemname varchar, preceived varchar, pissue varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE materiyalstock SET "Itemname" = pitemname,
        "received" = preceived,
        "issue" = pissue
    WHERE "GalvanizMaterialId" = pgalvanizmaterialid;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_Galvanizshopmateriyalstock_Getall(pgalvanizmaterialid int, pgalvanizid int)
RETURNS SETOF materiyalstock LANGUAGE sql AS $$
    SELECT * FROM materiyalstock WHERE (pgalvanizmaterialid = 0 OR "GalvanizMaterialId" = pgalvanizmaterialid)
        AND (pgalvanizid = 0 OR "GalvanizId" = pgalvanizid) ORDER BY "GalvanizMaterialId";
$$;

CREATE FUNCTION Sp_GradeMaster_AddNew(pgrade_name varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO grademaster ("Grade_Name", "IsActive", "UserID", "FinalYear", "Status")
    VALUES (pgrade_name, pisactive, puserid, pfinalyear, pstatus)
    RETURNING "Grade_ID" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_GradeMaster_Edit(pgrade_id int, pgrade_name varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE grademaster SET "Grade_Name" = pgrade_name,
        "IsActive" = pisactive,
        "UserID" = puserid,
        "FinalYear" = pfinalyear,
        "Status" = pstatus
    WHERE "Grade_ID" = pgrade_id;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_GradeMaster_GetAll(pgrade_id int)
RETURNS SETOF grademaster LANGUAGE sql AS $$
    SELECT * FROM grademaster WHERE (pgrade_id = 0 OR "Grade_ID" = pgrade_id) ORDER BY "Grade_ID";
$$;

CREATE FUNCTION Sp_HardnessRecord_AddNew(pdocno varchar, pmetaltype int, pdate timestamp, ptypeoftretmentht varchar, ptypeoftretmentcast varchar, pmateriyalgrade varchar, pdrawingno int, plotqty varchar, premarks varchar, INOUT phrid int, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO hardnessrecord ("DocNo", "MetalType", "Date", "TypeofTretmentHt", "TypeofTretmentCast", "MateriyalGrade", "DrawingNo", "LotQty", "Remarks")
    VALUES (pdocno, pmetaltype, pdate, ptypeoftretmentht, ptypeoftretmentcast, pmateriyalgrade, pdrawingno, plotqty, premarks)
    RETURNING "HrId" INTO "ReturnValue";
    phrid := "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_HardnessLotQty_AddNew(pperlotqty varchar, phardnesobtain varchar, phrid int, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO hardnesslotqty ("PerLotQty", "HardnesObtain", "HrId")
    VALUES (pperlotqty, phardnesobtain, phrid)
    RETURNING "HlId" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_HardnessLotQty_Edit(phlid int, pperlotqty varchar, phardnesobtain varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE hardnesslotqty SET "PerLotQty" = pperlotqty,
        "HardnesObtain" = phardnesobtain
    WHERE "HlId" = phlid;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_HardnessRecord_Getall(phrid int)
RETURNS SETOF hardnessrecord LANGUAGE sql AS $$
    SELECT * FROM hardnessrecord WHERE (phrid = 0 OR "HrId" = phrid) ORDER BY "HrId";
$$;

CREATE FUNCTION Sp_HardnessLotQty_Getall(phlid int, phrid int)
RETURNS SETOF hardnesslotqty LANGUAGE sql AS $$
    SELECT * FROM hardnesslotqty WHERE (phlid = 0 OR "HlId" = phlid)
        AND (phrid = 0 OR "HrId" = phrid) ORDER BY "HlId";
$$;

CREATE FUNCTION Sp_HardnessRecord_Edit(phrid int, pdocno varchar, pmetaltype int, pdate timestamp, ptypeoftretmentht varchar, ptypeoftretmentcast varchar, pmateriyalgrade varchar, pdrawingno int, plotqty varchar, premarks varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE hardnessrecord SET "DocNo" = pdocno,
        "MetalType" = pmetaltype,
        "Date" = pdate,
        "TypeofTretmentHt" = ptypeoftretmentht,
        "TypeofTretmentCast" = ptypeoftretmentcast,
        "MateriyalGrade" = pmateriyalgrade,
        "DrawingNo" = pdrawingno,
        "LotQty" = plotqty,
        "Remarks" = premarks
    WHERE "HrId" = phrid;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_HeatTreatment_AddNew(pdocno varchar, pmetaltype int, pdate timestamp, pdrawingno varchar, pnoofpcs varchar, pwtg varchar, ptypeofcycle varchar, ptempsetting varchar, psokinghour varchar, psokingminutes varchar, pstartcycle varchar, pfinishcycle varchar, ptotalhours varchar, pquenchingtypeof varchar, premarks varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO heattreatment ("DocNo", "Metaltype", "Date", "DrawingNo", "Noofpcs", "wtg", "Typeofcycle", "Tempsetting", "Sokinghour", "SokingMinutes", "Startcycle", "Finishcycle", "TotalHours", "Quenchingtypeof", "Remarks")
    VALUES (pdocno, pmetaltype, pdate, pdrawingno, pnoofpcs, pwtg, ptypeofcycle, ptempsetting, psokinghour, psokingminutes, pstartcycle, pfinishcycle, ptotalhours, pquenchingtypeof, premarks)
    RETURNING "HeatId" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_HeatTreatment_Edit(pheatid int, pdocno varchar, pmetaltype int, pdate timestamp, pdrawingno varchar, pnoofpcs varchar, pwtg varchar, ptypeofcycle varchar, ptempsetting varchar, psokinghour varchar, psokingminutes varchar, pstartcycle varchar, pfinishcycle varchar, ptotalhours varchar, pquenchingtypeof varchar, premarks varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE heattreatment SET "DocNo" = pdocno,
        "Metaltype" = pmetaltype,
        "Date" = pdate,
        "DrawingNo" = pdrawingno,
        "Noofpcs" = pnoofpcs,
        "wtg" = pwtg,
        "Typeofcycle" = ptypeofcycle,
        "Tempsetting" = ptempsetting,
        "Sokinghour" = psokinghour,
        "SokingMinutes" = psokingminutes,
        "Startcycle" = pstartcycle,
        "Finishcycle" = pfinishcycle,
        "TotalHours" = ptotalhours,
        "Quenchingtypeof" = pquenchingtypeof,
        "Remarks" = premarks
    WHERE "HeatId" = pheatid;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_HeatTreatment_GetAll(pheatid int)
RETURNS SETOF heattreatment LANGUAGE sql AS $$
    SELECT * FROM heattreatment WHERE (pheatid = 0 OR "HeatId" = pheatid) ORDER BY "HeatId";
$$;

CREATE FUNCTION Sp_DrawingItemMaster_AddNew(pitemid int, pmachinmasterid int, pstageprocessid int, pmachinetime varchar, pclampinttime varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO drawingitemmaster ("ItemId", "MachinMasterId", "StageProcessId", "MachineTime", "ClampintTime")
    VALUES (pitemid, pmachinmasterid, pstageprocessid, pmachinetime, pclampinttime)
    RETURNING "Id" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_DrawingItemMaster_Edit(pid int, pitemid int, pmachinmasterid int, pstageprocessid int, pmachinetime varchar, pclampinttime varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE drawingitemmaster SET "ItemId" = pitemid,
        "MachinMasterId" = pmachinmasterid,
        "StageProcessId" = pstageprocessid,
        "MachineTime" = pmachinetime,
        "ClampintTime" = pclampinttime
    WHERE "Id" = pid;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_DrawingItemMaster_GetAll(pid int)
RETURNS SETOF drawingitemmaster LANGUAGE sql AS $$
    SELECT * FROM drawingitemmaster WHERE (pid = 0 OR "Id" = pid) ORDER BY "Id";
$$;

CREATE FUNCTION Sp_EmployeeMaster_AddNew(pname varchar, paddress varchar, pdesignation varchar, pmobileno varchar, pemailid varchar, ppassword varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, pusername varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO employeemaster ("Name", "Address", "Designation", "MobileNo", "EmailId", "Password", "IsActive", "UserID", "FinalYear", "Status", "UserName")
    VALUES (pname, paddress, pdesignation, pmobileno, pemailid, ppassword, pisactive, puserid, pfinalyear, pstatus, pusername)
    RETURNING "EmployeeId" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_EmployeeMaster_Edit(pemployeeid int, pname varchar, paddress varchar, pdesignation varchar, pmobileno varchar, pemailid varchar, ppassword varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, pusername varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE employeemaster SET "Name" = pname,
        "Address" = paddress,
        "Designation" = pdesignation,
        "MobileNo" = pmobileno,
        "EmailId" = pemailid,
        "Password" = ppassword,
        "IsActive" = pisactive,
        "UserID" = puserid,
        "FinalYear" = pfinalyear,
        "Status" = pstatus,
        "UserName" = pusername
    WHERE "EmployeeId" = pemployeeid;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_EmployeeMaster_GetAll(pemployeeid int)
RETURNS SETOF employeemaster LANGUAGE sql AS $$
    SELECT * FROM employeemaster WHERE (pemployeeid = 0 OR "EmployeeId" = pemployeeid) ORDER BY "EmployeeId";
$$;

CREATE FUNCTION Sp_FettlingProduction_AddNew(pdate timestamp, punitid varchar, INOUT pfettlingproductionid int, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO fettlingproduction ("Date", "UnitId")
    VALUES (pdate, punitid)
    RETURNING "Id" INTO "ReturnValue";
    pfettlingproductionid := "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_FettlingProduction_Edit(pid int, pdate timestamp, punitid varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE fettlingproduction SET "Date" = pdate,
        "UnitId" = punitid
    WHERE "Id" = pid;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_FettlingProductionone_AddNew(pfettlingproductionid int, pvendorid varchar, pitemid varchar, pquantity int, pactualweight numeric, pstdweight numeric, pponumber varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO fettlingproductionone ("FettlingProductionId", "VendorId", "itemId", "Quantity", "ActualWeight", "StdWeight", "PoNumber")
    VALUES (pfettlingproductionid, pvendorid, pitemid, pquantity, pactualweight, pstdweight, pponumber)
    RETURNING "Id" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_FettlingProductionone_Edit(pid int, pvendorid varchar, pitemid varchar, pquantity int, pactualweight numeric, pstdweight numeric, pponumber varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE fettlingproductionone SET "VendorId" = pvendorid,
        "itemId" = pitemid,
        "Quantity" = pquantity,
        "ActualWeight" = pactualweight,
        "StdWeight" = pstdweight,
        "PoNumber" = pponumber
    WHERE "Id" = pid;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_FettlingProduction_GetAll(pid int)
RETURNS SETOF fettlingproduction LANGUAGE sql AS $$
    SELECT * FROM fettlingproduction WHERE (pid = 0 OR "Id" = pid) ORDER BY "Id";
$$;

CREATE FUNCTION Sp_FettlingProductionone_GetAll(pid int, pfettlingproductionid int)
RETURNS SETOF fettlingproductionone LANGUAGE sql AS $$
    SELECT * FROM fettlingproductionone WHERE (pid = 0 OR "Id" = pid)
        AND (pfettlingproductionid = 0 OR "FettlingProductionId" = pfettlingproductionid) ORDER BY "Id";
$$;

CREATE FUNCTION Sp_DailyFoundayProduction_AddNew(pdate timestamp, pdocno varchar, punitid int, pmetalid int, pmeltingoperatorone int, pmeltingoperatortwo int, pdieoperatorone int, pdieoperatortwo int, pdieoperatorthree int, popreading varchar, pclreading varchar, pfcstarttime varchar, pfcfinishtime varchar, ppoweraverage varchar, pdrossweight varchar, pinwardriserweight varchar, pinwardturningweight varchar, pinwardrejectionweight varchar, INOUT pfpid int, pdieoperatorfour varchar, pdieoperatorfive varchar, pdieoperatorsix varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO dailyfoundryproduction ("Date", "DocNo", "Unitid", "MetalId", "Meltingoperatorone", "Meltingoperatortwo", "Dieoperatorone", "Dieoperatortwo", "Dieoperatorthree", "Opreading", "Clreading", "FcStarttime", "FcFinishtime", "PowerAverage", "DrossWeight", "InwardRiserWeight", "InwardTurningWeight", "InwardRejectionWeight", "Dieoperatorfour", "Dieoperatorfive", "Dieoperatorsix")
    VALUES (pdate, pdocno, punitid, pmetalid, pmeltingoperatorone, pmeltingoperatortwo, pdieoperatorone, pdieoperatortwo, pdieoperatorthree, popreading, pclreading, pfcstarttime, pfcfinishtime, ppoweraverage, pdrossweight, pinwardriserweight, pinwardturningweight, pinwardrejectionweight, pdieoperatorfour, pdieoperatorfive, pdieoperatorsix)
    RETURNING "FpId" INTO "ReturnValue";
    pfpid := "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_DailyFoundayProduction_Edit(pfpid int, pdate timestamp, pdocno varchar, punitid int, pmetalid int, pmeltingoperatorone int, pmeltingoperatortwo int, pdieoperatorone int, pdieoperatortwo int, pdieoperatorthree int, popreading varchar, pclreading varchar, pfcstarttime varchar, pfcfinishtime varchar, ppoweraverage varchar, pdrossweight varchar, pinwardriserweight varchar, pinwardturningweight varchar, pinwardrejectionweight varchar, pdieoperatorfour varchar, pdieoperatorfive varchar, pdieoperatorsix varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE dailyfoundryproduction SET "Date" = pdate,
        "DocNo" = pdocno,
        "Unitid" = punitid,
        "MetalId" = pmetalid,
        "Meltingoperatorone" = pmeltingoperatorone,
        "Meltingoperatortwo" = pmeltingoperatortwo,
        "Dieoperatorone" = pdieoperatorone,
        "Dieoperatortwo" = pdieoperatortwo,
        "Dieoperatorthree" = pdieoperatorthree,
        "Opreading" = popreading,
        "Clreading" = pclreading,
        "FcStarttime" = pfcstarttime,
        "FcFinishtime" = pfcfinishtime,
        "PowerAverage" = ppoweraverage,
        "DrossWeight" = pdrossweight,
        "InwardRiserWeight" = pinwardriserweight,
        "InwardTurningWeight" = pinwardturningweight,
        "InwardRejectionWeight" = pinwardrejectionweight,
        "Dieoperatorfour" = pdieoperatorfour,
        "Dieoperatorfive" = pdieoperatorfive,
        "Dieoperatorsix" = pdieoperatorsix
    WHERE "FpId" = pfpid;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_DailyFoundayProduction_Getall(pfpid int)
RETURNS SETOF dailyfoundryproduction LANGUAGE sql AS $$
    SELECT * FROM dailyfoundryproduction WHERE (pfpid = 0 OR "FpId" = pfpid) ORDER BY "FpId";
$$;

CREATE FUNCTION Sp_DailyFoundayProductionOne_AddNew(pfpid int, pheatno varchar, palloyingotweight varchar, palloyingotpcs varchar, prejectionweight varchar, preasonforrejection varchar, priserweight varchar, pturningweight varchar, ppouringendtime varchar, pmetaltemp varchar, patbrenorfive varchar, pasrtennoofpc varchar, pmagnesium varchar, pn2degassingtime varchar, pgr530 varchar, pcoveralflux varchar, prejectionno varchar, pmetalgradid int, patb varchar, patbqty varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO dailyfoundryproductionone ("FpId", "HeatNo", "AlloyIngotWeight", "AlloyIngotPcs", "RejectionWeight", "ReasonForRejection", "RiserWeight", "TurningWeight", "PouringEndTime", "MetalTemp", "AtbrenorFive", "AsrtenNoofPc", "Magnesium", "N2DeGassingTime", "Gr530", "CoverAlFlux", "RejectionNo", "MetalgradId", "Atb", "Atbqty")
    VALUES (pfpid, pheatno, palloyingotweight, palloyingotpcs, prejectionweight, preasonforrejection, priserweight, pturningweight, ppouringendtime, pmetaltemp, patbrenorfive, pasrtennoofpc, pmagnesium, pn2degassingtime, pgr530, pcoveralflux, prejectionno, pmetalgradid, patb, patbqty)
    RETURNING "FqId1" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_DailyFoundayProductionone_Edit(pfqid1 int, pheatno varchar, palloyingotweight varchar, palloyingotpcs varchar, prejectionweight varchar, preasonforrejection varchar, priserweight varchar, pturningweight varchar, ppouringendtime varchar, pmetaltemp varchar, patbrenorfive varchar, pasrtennoofpc varchar, pmagnesium varchar, pn2degassingtime varchar, pgr530 varchar, pcoveralflux varchar, prejectionno varchar, pmetalgradid int, patb varchar, patbqty varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE dailyfoundryproductionone SET "HeatNo" = pheatno,
        "AlloyIngotWeight" = palloyingotweight,
        "AlloyIngotPcs" = palloyingotpcs,
        "RejectionWeight" = prejectionweight,
        "ReasonForRejection" = preasonforrejection,
        "RiserWeight" = priserweight,
        "TurningWeight" = pturningweight,
        "PouringEndTime" = ppouringendtime,
        "MetalTemp" = pmetaltemp,
        "AtbrenorFive" = patbrenorfive,
        "AsrtenNoofPc" = pasrtennoofpc,
        "Magnesium" = pmagnesium,
        "N2DeGassingTime" = pn2degassingtime,
        "Gr530" = pgr530,
        "CoverAlFlux" = pcoveralflux,
        "RejectionNo" = prejectionno,
        "MetalgradId" = pmetalgradid,
        "Atb" = patb,
        "Atbqty" = patbqty
    WHERE "FqId1" = pfqid1;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_DailyFoundayProductionone_Getall(pfqid1 int, pfpid int)
RETURNS SETOF dailyfoundryproductionone LANGUAGE sql AS $$
    SELECT * FROM dailyfoundryproductionone WHERE (pfqid1 = 0 OR "FqId1" = pfqid1)
        AND (pfpid = 0 OR "FpId" = pfpid) ORDER BY "FqId1";
$$;

CREATE FUNCTION Sp_DailyFoundayProductiontwo_AddNew(pfpid int, pheatno varchar, pinsertcorner varchar, pitemno int, pnoofpcs varchar, pweightinkg varchar, prejectionpcs varchar, pno varchar, preason varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO dailyfoundryproductiontwo ("FpId", "HeatNo", "InsertCorner", "ItemNo", "NoofPcs", "WeightInKg", "RejectionPcs", "No", "Reason")
    VALUES (pfpid, pheatno, pinsertcorner, pitemno, pnoofpcs, pweightinkg, prejectionpcs, pno, preason)
    RETURNING "FqId2" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_DailyFoundayProductiontwo_Edit(pfqid2 int, pheatno varchar, pinsertcorner varchar, pitemno int, pnoofpcs varchar, pweightinkg varchar, prejectionpcs varchar, pno varchar, preason varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE dailyfoundryproductiontwo SET "HeatNo" = pheatno,
        "InsertCorner" = pinsertcorner,
        "ItemNo" = pitemno,
        "NoofPcs" = pnoofpcs,
        "WeightInKg" = pweightinkg,
        "RejectionPcs" = prejectionpcs,
        "No" = pno,
        "Reason" = preason
    WHERE "FqId2" = pfqid2;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_DailyFoundayProductiontwo_Getall(pfqid2 int, pfpid int)
RETURNS SETOF dailyfoundryproductiontwo LANGUAGE sql AS $$
    SELECT * FROM dailyfoundryproductiontwo WHERE (pfqid2 = 0 OR "FqId2" = pfqid2)
        AND (pfpid = 0 OR "FpId" = pfpid) ORDER BY "FqId2";
$$;

CREATE FUNCTION Sp_DailyFoundayProductionthree_AddNew(pfpid int, pheatno varchar, pdgasstarttime varchar, pdgasendtime varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO dailyfoundryproductionthree ("FpId", "HeatNo", "DgasStartTime", "DgasEndTime")
    VALUES (pfpid, pheatno, pdgasstarttime, pdgasendtime)
    RETURNING "Id" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_DailyFoundayProductionthree_Edit(pid int, pheatno varchar, pdgasstarttime varchar, pdgasendtime varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE dailyfoundryproductionthree SET "HeatNo" = pheatno,
        "DgasStartTime" = pdgasstarttime,
        "DgasEndTime" = pdgasendtime
    WHERE "Id" = pid;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_DailyFoundayProductionthree_Getall(pid int, pfpid int)
RETURNS SETOF dailyfoundryproductionthree LANGUAGE sql AS $$
    SELECT * FROM dailyfoundryproductionthree WHERE (pid = 0 OR "Id" = pid)
        AND (pfpid = 0 OR "FpId" = pfpid) ORDER BY "Id";
$$;

CREATE FUNCTION Sp_CASTINGHARDNES_AddNew(pdate varchar, punit varchar, pprocessname varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, INOUT pcasting_id int, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO castinghardnes ("Date", "Unit", "ProcessName", "IsActive", "UserID", "FinalYear", "Status")
    VALUES (pdate, punit, pprocessname, pisactive, puserid, pfinalyear, pstatus)
    RETURNING "Casting_Id" INTO "ReturnValue";
    pcasting_id := "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_CASTINGHARDNESITEM_AddNew(pcasting_id int, pitem varchar, pproductiondate varchar, ptotalproductionpcs varchar, prequiredhardness varchar, pavgcheckpoint varchar, pheatno varchar, psample1 varchar, psample2 varchar, psample3 varchar, psample4 varchar, psample5 varchar, psample6 varchar, premarks varchar DEFAULT NULL, pother1 varchar DEFAULT NULL, pother2 varchar DEFAULT NULL, pother3 varchar DEFAULT NULL, pother4 varchar DEFAULT NULL, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO castinghardnesitems ("Casting_Id", "Item", "ProductionDate", "TotalProductionpcs", "RequiredHardness", "AvgCheckPoint", "HeatNo", "Sample1", "Sample2", "Sample3", "Sample4", "Sample5", "Sample6", "Remarks", "Other1", "Other2", "Other3", "Other4")
    VALUES (pcasting_id, pitem, pproductiondate, ptotalproductionpcs, prequiredhardness, pavgcheckpoint, pheatno, psample1, psample2, psample3, psample4, psample5, psample6, premarks, pother1, pother2, pother3, pother4)
    RETURNING "CastingHardnessItem_ID" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_CASTINGHARDNES_Edit(pcasting_id int, pdate varchar, punit varchar, pprocessname varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE castinghardnes SET "Date" = pdate,
        "Unit" = punit,
        "ProcessName" = pprocessname,
        "IsActive" = pisactive,
        "UserID" = puserid,
        "FinalYear" = pfinalyear,
        "Status" = pstatus
    WHERE "Casting_Id" = pcasting_id;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_CASTINGHARDNESITEM_edit(pcastinghardnessitem_id int, pitem varchar, pproductiondate varchar, ptotalproductionpcs varchar, prequiredhardness varchar, pavgcheckpoint varchar, pheatno varchar, psample1 varchar, psample2 varchar, psample3 varchar, psample4 varchar, psample5 varchar, psample6 varchar, premarks varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE castinghardnesitems SET "Item" = pitem,
        "ProductionDate" = pproductiondate,
        "TotalProductionpcs" = ptotalproductionpcs,
        "RequiredHardness" = prequiredhardness,
        "AvgCheckPoint" = pavgcheckpoint,
        "HeatNo" = pheatno,
        "Sample1" = psample1,
        "Sample2" = psample2,
        "Sample3" = psample3,
        "Sample4" = psample4,
        "Sample5" = psample5,
        "Sample6" = psample6,
        "Remarks" = premarks
    WHERE "CastingHardnessItem_ID" = pcastinghardnessitem_id;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_CASTINGHARDNES_GetAll(pcasting_id int)
RETURNS SETOF castinghardnes LANGUAGE sql AS $$
    SELECT * FROM castinghardnes WHERE (pcasting_id = 0 OR "Casting_Id" = pcasting_id) ORDER BY "Casting_Id";
$$;

CREATE FUNCTION Sp_CASTINGHARDNESITEM_GetAll(pcastinghardnessitem_id int, pcasting_id int)
RETURNS SETOF castinghardnesitems LANGUAGE sql AS $$
    SELECT * FROM castinghardnesitems WHERE (pcastinghardnessitem_id = 0 OR "CastingHardnessItem_ID" = pcastinghardnessitem_id)
        AND (pcasting_id = 0 OR "Casting_Id" = pcasting_id) ORDER BY "CastingHardnessItem_ID";
$$;

CREATE FUNCTION Sp_CncMachine_AddNew(pdocno varchar, pmetaltype varchar, pdate timestamp, pdayshift int, pnightshift int, INOUT pcmpid int, pmachinmasterid int, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO cncmachinproduction ("DocNo", "MetalType", "Date", "dayShift", "NightShift", "MachinMasterId")
    VALUES (pdocno, pmetaltype, pdate, pdayshift, pnightshift, pmachinmasterid)
    RETURNING "CncId" INTO "ReturnValue";
    pcmpid := "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_CncMachineone_AddNew(ptimefromto varchar, pdrawingno int, poperatorname varchar, pjobtitle int, pcycletimemachin varchar, pcycletimeclamp varchar, ptotaltime varchar, ptargetquantity varchar, ptargetactual varchar, premarks varchar, prequireddimensions varchar, prequireddimensionstwo varchar, prequireddimensionsthree varchar, pactualdimensions varchar, preadingopening varchar, preadingclosing varchar, ptotalreading varchar, pcncid int, ptimefromend varchar, pcycletotaltime varchar, prequireddimensionsfour varchar, prequireddimensionsfive varchar, pactualdimensionstwo varchar, pactualdimensionsthree varchar, pactualdimensionsfour varchar, pactualdimensionsfive varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO cncmachinproductionone ("TimeFromTo", "DrawingNo", "OperatorName", "JobTitle", "CycleTimeMachin", "CycleTimeClamp", "TotalTime", "TargetQuantity", "TargetActual", "Remarks", "RequiredDimensions", "RequiredDimensionstwo", "RequiredDimensionsthree", "ActualDimensions", "ReadingOpening", "ReadingClosing", "TotalReading", "CncId", "TimeFromEnd", "CycleTotalTime", "RequiredDimensionsfour", "RequiredDimensionsfive", "ActualDimensionstwo", "ActualDimensionsthree", "ActualDimensionsfour", "ActualDimensionsfive")
    VALUES (ptimefromto, pdrawingno, poperatorname, pjobtitle, pcycletimemachin, pcycletimeclamp, ptotaltime, ptargetquantity, ptargetactual, premarks, prequireddimensions, prequireddimensionstwo, prequireddimensionsthree, pactualdimensions, preadingopening, preadingclosing, ptotalreading, pcncid, ptimefromend, pcycletotaltime, prequireddimensionsfour, prequireddimensionsfive, pactualdimensionstwo, pactualdimensionsthree, pactualdimensionsfour, pactualdimensionsfive)
    RETURNING "CncId1" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_CncMachinetwo_AddNew(ptooltype varchar, pinsertcorner varchar, pinsert varchar, pmake varchar, preason varchar, pcncid int, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO cncmachinproductiontwo ("ToolType", "InsertCorner", "Insert", "Make", "Reason", "CncId")
    VALUES (ptooltype, pinsertcorner, pinsert, pmake, preason, pcncid)
    RETURNING "CncId2" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_Sp_CncMachine_Getall(pcncid int)
RETURNS SETOF cncmachinproduction LANGUAGE sql AS $$
    SELECT * FROM cncmachinproduction WHERE (pcncid = 0 OR "CncId" = pcncid) ORDER BY "CncId";
$$;

CREATE FUNCTION Sp_CncMachineone_Getall(pcncid1 int, pcncid int)
RETURNS SETOF cncmachinproductionone LANGUAGE sql AS $$
    SELECT * FROM cncmachinproductionone WHERE (pcncid1 = 0 OR "CncId1" = pcncid1)
        AND (pcncid = 0 OR "CncId" = pcncid) ORDER BY "CncId1";
$$;

CREATE FUNCTION Sp_CncMachinetwo_Getall(pcncid2 int, pcncid int)
RETURNS SETOF cncmachinproductiontwo LANGUAGE sql AS $$
    SELECT * FROM cncmachinproductiontwo WHERE (pcncid2 = 0 OR "CncId2" = pcncid2)
        AND (pcncid = 0 OR "CncId" = pcncid) ORDER BY "CncId2";
$$;

CREATE FUNCTION Sp_CncMachine_Edit(pcncid int, pdocno varchar, pmetaltype varchar, pdate timestamp, pdayshift int, pnightshift int, pmachinmasterid int, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE cncmachinproduction SET "DocNo" = pdocno,
        "MetalType" = pmetaltype,
        "Date" = pdate,
        "dayShift" = pdayshift,
        "NightShift" = pnightshift,
        "MachinMasterId" = pmachinmasterid
    WHERE "CncId" = pcncid;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_CncMachineone_Edit(pcncid1 int, ptimefromto varchar, pdrawingno int, poperatorname varchar, pjobtitle int, pcycletimemachin varchar, pcycletimeclamp varchar, ptotaltime varchar, ptargetquantity varchar, ptargetactual varchar, premarks varchar, prequireddimensions varchar, prequireddimensionstwo varchar, prequireddimensionsthree varchar, pactualdimensions varchar, preadingopening varchar, preadingclosing varchar, ptotalreading varchar, ptimefromend varchar, pcycletotaltime varchar, prequireddimensionsfour varchar, prequireddimensionsfive varchar, pactualdimensionstwo varchar, pactualdimensionsthree varchar, pactualdimensionsfour varchar, pactualdimensionsfive varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE cncmachinproductionone SET "TimeFromTo" = ptimefromto,
        "DrawingNo" = pdrawingno,
        "OperatorName" = poperatorname,
        "JobTitle" = pjobtitle,
        "CycleTimeMachin" = pcycletimemachin,
        "CycleTimeClamp" = pcycletimeclamp,
        "TotalTime" = ptotaltime,
        "TargetQuantity" = ptargetquantity,
        "TargetActual" = ptargetactual,
        "Remarks" = premarks,
        "RequiredDimensions" = prequireddimensions,
        "RequiredDimensionstwo" = prequireddimensionstwo,
        "RequiredDimensionsthree" = prequireddimensionsthree,
        "ActualDimensions" = pactualdimensions,
        "ReadingOpening" = preadingopening,
        "ReadingClosing" = preadingclosing,
        "TotalReading" = ptotalreading,
        "TimeFromEnd" = ptimefromend,
        "CycleTotalTime" = pcycletotaltime,
        "RequiredDimensionsfour" = prequireddimensionsfour,
        "RequiredDimensionsfive" = prequireddimensionsfive,
        "ActualDimensionstwo" = pactualdimensionstwo,
        "ActualDimensionsthree" = pactualdimensionsthree,
        "ActualDimensionsfour" = pactualdimensionsfour,
        "ActualDimensionsfive" = pactualdimensionsfive
    WHERE "CncId1" = pcncid1;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_CncMachinetwo_Edit(pcncid2 int, ptooltype varchar, pinsertcorner varchar, pinsert varchar, pmake varchar, preason varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE cncmachinproductiontwo SET "ToolType" = ptooltype,
        "InsertCorner" = pinsertcorner,
        "Insert" = pinsert,
        "Make" = pmake,
        "Reason" = preason
    WHERE "CncId2" = pcncid2;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_VendorMaster_AddNew(pnameofvendor varchar, paddress varchar, pmobile varchar, pemailid varchar, pwebsite varchar, pnameofcontactperson varchar, pdesignation varchar, pcontpersonemailid varchar, pcontpersonmobile varchar, pjobwork varchar, pitemname varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, ppin varchar, pgstno varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO vendormaster ("NameOfVendor", "Address", "Mobile", "EmailId", "Website", "NameOfContactPerson", "Designation", "ContPersonEmailID", "ContPersonMobile", "JobWork", "ItemName", "IsActive", "UserId", "FinalYear", "Status", "Pin", "GSTNo")
    VALUES (pnameofvendor, paddress, pmobile, pemailid, pwebsite, pnameofcontactperson, pdesignation, pcontpersonemailid, pcontpersonmobile, pjobwork, pitemname, pisactive, puserid, pfinalyear, pstatus, ppin, pgstno)
    RETURNING "Vendor_Id" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_VendorMaster_Edit(pvendor_id int, pnameofvendor varchar, paddress varchar, pmobile varchar, pemailid varchar, pwebsite varchar, pnameofcontactperson varchar, pdesignation varchar, pcontpersonemailid varchar, pcontpersonmobile varchar, pjobwork varchar, pitemname varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, ppin varchar, pgstno varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE vendormaster SET "NameOfVendor" = pnameofvendor,
        "Address" = paddress,
        "Mobile" = pmobile,
        "EmailId" = pemailid,
        "Website" = pwebsite,
        "NameOfContactPerson" = pnameofcontactperson,
        "Designation" = pdesignation,
        "ContPersonEmailID" = pcontpersonemailid,
        "ContPersonMobile" = pcontpersonmobile,
        "JobWork" = pjobwork,
        "ItemName" = pitemname,
        "IsActive" = pisactive,
        "UserId" = puserid,
        "FinalYear" = pfinalyear,
        "Status" = pstatus,
        "Pin" = ppin,
        "GSTNo" = pgstno
    WHERE "Vendor_Id" = pvendor_id;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_VendrMaster_GetAll(pvendor_id int)
RETURNS SETOF vendormaster LANGUAGE sql AS $$
    SELECT * FROM vendormaster WHERE (pvendor_id = 0 OR "Vendor_Id" = pvendor_id) ORDER BY "Vendor_Id";
$$;

CREATE FUNCTION Sp_VendorItemDetailMaster_AddNew(pitem varchar, pmobileno varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO vendormasteritem ("Item", "MobileNo")
    VALUES (pitem, pmobileno)
    RETURNING "VendorItemDetail_ID" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_VendorItemDetailMaster_GetAll(pvendoritemdetail_id int)
RETURNS SETOF vendormasteritem LANGUAGE sql AS $$
    SELECT * FROM vendormasteritem WHERE (pvendoritemdetail_id = 0 OR "VendorItemDetail_ID" = pvendoritemdetail_id) ORDER BY "VendorItemDetail_ID";
$$;

CREATE FUNCTION Sp_CustomerMaster_AddNew(pname varchar, pmobileno varchar, pemailid varchar, paddress varchar, pcity varchar, pstate varchar, pcountry varchar, ppin varchar, pwebsite varchar, pnameofcontactperson varchar, pdesignation varchar, pcontpersonemailid varchar, pcontpersonmobile varchar, pusername varchar, ppassword varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, pgstno varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO customermaster ("Name", "MobileNo", "EmailId", "Address", "City", "State", "Country", "Pin", "Website", "NameOfContactPerson", "Designation", "ContPersonEmailId", "ContPersonMobile", "UserName", "Password", "IsActive", "UserID", "FinalYear", "Status", "GSTNo")
    VALUES (pname, pmobileno, pemailid, paddress, pcity, pstate, pcountry, ppin, pwebsite, pnameofcontactperson, pdesignation, pcontpersonemailid, pcontpersonmobile, pusername, ppassword, pisactive, puserid, pfinalyear, pstatus, pgstno)
    RETURNING "CustomerId" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_CustomerMaster_Edit(pcustomerid int, pname varchar, pmobileno varchar, pemailid varchar, paddress varchar, pcity varchar, pstate varchar, pcountry varchar, ppin varchar, pwebsite varchar, pnameofcontactperson varchar, pdesignation varchar, pcontpersonemailid varchar, pcontpersonmobile varchar, pusername varchar, ppassword varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, pgstno varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE customermaster SET "Name" = pname,
        "MobileNo" = pmobileno,
        "EmailId" = pemailid,
        "Address" = paddress,
        "City" = pcity,
        "State" = pstate,
        "Country" = pcountry,
        "Pin" = ppin,
        "Website" = pwebsite,
        "NameOfContactPerson" = pnameofcontactperson,
        "Designation" = pdesignation,
        "ContPersonEmailId" = pcontpersonemailid,
        "ContPersonMobile" = pcontpersonmobile,
        "UserName" = pusername,
        "Password" = ppassword,
        "IsActive" = pisactive,
        "UserID" = puserid,
        "FinalYear" = pfinalyear,
        "Status" = pstatus,
        "GSTNo" = pgstno
    WHERE "CustomerId" = pcustomerid;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_CustomerMaster_GetAll(pcustomerid int)
RETURNS SETOF customermaster LANGUAGE sql AS $$
    SELECT * FROM customermaster WHERE (pcustomerid = 0 OR "CustomerId" = pcustomerid) ORDER BY "CustomerId";
$$;

CREATE FUNCTION Sp_ItemDetailMaster_AddNew(pitem varchar, pusername varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO itemdetail ("Item", "UserName")
    VALUES (pitem, pusername)
    RETURNING "ItemDetail_ID" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_ItemDetailMaster_GetAll(pitemdetail_id int)
RETURNS SETOF itemdetail LANGUAGE sql AS $$
    SELECT * FROM itemdetail WHERE (pitemdetail_id = 0 OR "ItemDetail_ID" = pitemdetail_id) ORDER BY "ItemDetail_ID";
$$;

CREATE FUNCTION Sp_ShiftMaster_AddNew(pshiftname varchar, pshifthours varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO shiftmaster ("ShiftName", "ShiftHours", "IsActive", "UserID", "FinalYear", "Status")
    VALUES (pshiftname, pshifthours, pisactive, puserid, pfinalyear, pstatus)
    RETURNING "Shift_ID" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_ShiftMaster_Edit(pshift_id int, pshiftname varchar, pshifthours varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE shiftmaster SET "ShiftName" = pshiftname,
        "ShiftHours" = pshifthours,
        "IsActive" = pisactive,
        "UserID" = puserid,
        "FinalYear" = pfinalyear,
        "Status" = pstatus
    WHERE "Shift_ID" = pshift_id;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_ShiftMaster_GetAll(pshift_id int)
RETURNS SETOF shiftmaster LANGUAGE sql AS $$
    SELECT * FROM shiftmaster WHERE (pshift_id = 0 OR "Shift_ID" = pshift_id) ORDER BY "Shift_ID";
$$;

CREATE FUNCTION Sp_ShortMachineProduction_AddNew(pdate timestamp, punitid varchar, INOUT pfshortmachineproductionid int, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO shortmachineproduction ("Date", "UnitId")
    VALUES (pdate, punitid)
    RETURNING "Id" INTO "ReturnValue";
    pfshortmachineproductionid := "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_ShortMachineProduction_Edit(pid int, pdate timestamp, punitid varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE shortmachineproduction SET "Date" = pdate,
        "UnitId" = punitid
    WHERE "Id" = pid;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_ShortMachineProductionone_AddNew(pshortmachineproductionid int, pvendorid varchar, pmachineno varchar, pitemid varchar, pquantity numeric, pactualweight numeric, pstdweight numeric, pponumber varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO shortmachineproductionone ("ShortMachineProductionId", "VendorId", "MachineNo", "itemId", "Quantity", "ActualWeight", "StdWeight", "PoNumber")
    VALUES (pshortmachineproductionid, pvendorid, pmachineno, pitemid, pquantity, pactualweight, pstdweight, pponumber)
    RETURNING "Id" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_ShortMachineProductionone_Edit(pid int, pvendorid varchar, pmachineno varchar, pitemid varchar, pquantity numeric, pactualweight numeric, pstdweight numeric, pponumber varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE shortmachineproductionone SET "VendorId" = pvendorid,
        "MachineNo" = pmachineno,
        "itemId" = pitemid,
        "Quantity" = pquantity,
        "ActualWeight" = pactualweight,
        "StdWeight" = pstdweight,
        "PoNumber" = pponumber
    WHERE "Id" = pid;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_ShortMachineProduction_GetAll(pid int)
RETURNS SETOF shortmachineproduction LANGUAGE sql AS $$
    SELECT * FROM shortmachineproduction WHERE (pid = 0 OR "Id" = pid) ORDER BY "Id";
$$;

CREATE FUNCTION Sp_ShortMachineProductionone_GetAll(pid int, pshortmachineproductionid int)
RETURNS SETOF shortmachineproductionone LANGUAGE sql AS $$
    SELECT * FROM shortmachineproductionone WHERE (pid = 0 OR "Id" = pid)
        AND (pshortmachineproductionid = 0 OR "ShortMachineProductionId" = pshortmachineproductionid) ORDER BY "Id";
$$;

CREATE FUNCTION Sp_StageProcessMaster_AddNew(pnameofprocess varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO stageprocessmaster ("NameOfProcess", "IsActive", "UserID", "FinalYear", "Status")
    VALUES (pnameofprocess, pisactive, puserid, pfinalyear, pstatus)
    RETURNING "StageProcess_ID" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_StageProcessMaster_Edit(pstageprocess_id int, pnameofprocess varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE stageprocessmaster SET "NameOfProcess" = pnameofprocess,
        "IsActive" = pisactive,
        "UserID" = puserid,
        "FinalYear" = pfinalyear,
        "Status" = pstatus
    WHERE "StageProcess_ID" = pstageprocess_id;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_StageProcessMaster_GetAll(pstageprocess_id int)
RETURNS SETOF stageprocessmaster LANGUAGE sql AS $$
    SELECT * FROM stageprocessmaster WHERE (pstageprocess_id = 0 OR "StageProcess_ID" = pstageprocess_id) ORDER BY "StageProcess_ID";
$$;

CREATE FUNCTION Sp_TypeMaster_AddNew(ptypename varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO typemaster ("TypeName", "IsActive", "UserID", "FinalYear", "Status")
    VALUES (ptypename, pisactive, puserid, pfinalyear, pstatus)
    RETURNING "Type_ID" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_TypeMaster_Edit(ptype_id int, ptypename varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE typemaster SET "TypeName" = ptypename,
        "IsActive" = pisactive,
        "UserID" = puserid,
        "FinalYear" = pfinalyear,
        "Status" = pstatus
    WHERE "Type_ID" = ptype_id;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_TypeMaster_GetAll(ptype_id int, pisactive varchar)
RETURNS SETOF typemaster LANGUAGE sql AS $$
    SELECT * FROM typemaster WHERE (ptype_id = 0 OR "Type_ID" = ptype_id)
        AND (coalesce(pisactive, '') = '' OR "IsActive" = pisactive) ORDER BY "Type_ID";
$$;

CREATE FUNCTION Sp_userright_AddNew(pemployid int, pitemtypemaster varchar, pmetalmaster varchar, pmetalgrademaster varchar, pshiftmaster varchar, pproductionunitmaster varchar, pstageprocessmaster varchar, prejectionreasonmaster varchar, pitemmaster varchar, pcustomermaster varchar, pemployeemaster varchar, pvendormaster varchar, pchangepassword varchar, pheattreatment varchar, pdailyfoundryproduction varchar, pmeltingplanning varchar, pmaterialpurchaseinward varchar, porderirnforproductionplaning varchar, pothermetalissue varchar, pfurancelogsheet varchar, pcastinghardness varchar, prejectionentry varchar, pdisposalentry varchar, pdespatchentry varchar, pirnforproductionplaning varchar, pirneightcastinghardness varchar, pirnonefurnacelogsheet varchar, pirntwofurnacelogsheet varchar, pirnsixpageone varchar, pirnsixpagetwo varchar, pirnninerejectionentry varchar, pdailyproductionsummary varchar, pmaterialissue varchar, pirnsevendailyitemsummary varchar, pcastingmonth varchar, pdespatchreport varchar, pmonthstocktotalunit varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO userright ("EmployId", "ItemTypeMaster", "MetalMaster", "MetalGradeMaster", "ShiftMaster", "ProductionUnitMaster", "StageProcessMaster", "RejectionReasonMaster", "ItemMaster", "CustomerMaster", "EmployeeMaster", "VendorMaster", "ChangePassword", "HeatTreatment", "DailyFoundryProduction", "MeltingPlanning", "MaterialPurchaseInward", "OrderIRNForProductionPlaning", "OtherMetalIssue", "FuranceLogSheet", "CastingHardness", "RejectionEntry", "DisposalEntry", "DespatchEntry", "IRNforProductionPlaning", "IRNeightCastingHardness", "IRNoneFurnaceLogSheet", "IRNtwoFurnaceLogSheet", "IRNsixPageone", "IRNsixPagetwo", "IRNnineRejectionEntry", "DailyProductionSummary", "materialIssue", "IrnsevenDailyItemSummary", "CastingMonth", "DespatchReport", "MonthStocktotalUnit")
    VALUES (pemployid, pitemtypemaster, pmetalmaster, pmetalgrademaster, pshiftmaster, pproductionunitmaster, pstageprocessmaster, prejectionreasonmaster, pitemmaster, pcustomermaster, pemployeemaster, pvendormaster, pchangepassword, pheattreatment, pdailyfoundryproduction, pmeltingplanning, pmaterialpurchaseinward, porderirnforproductionplaning, pothermetalissue, pfurancelogsheet, pcastinghardness, prejectionentry, pdisposalentry, pdespatchentry, pirnforproductionplaning, pirneightcastinghardness, pirnonefurnacelogsheet, pirntwofurnacelogsheet, pirnsixpageone, pirnsixpagetwo, pirnninerejectionentry, pdailyproductionsummary, pmaterialissue, pirnsevendailyitemsummary, pcastingmonth, pdespatchreport, pmonthstocktotalunit)
    RETURNING "Id" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_userright_EditNew(pid int, pemployid int, pitemtypemaster varchar, pmetalmaster varchar, pmetalgrademaster varchar, pshiftmaster varchar, pproductionunitmaster varchar, pstageprocessmaster varchar, prejectionreasonmaster varchar, pitemmaster varchar, pcustomermaster varchar, pemployeemaster varchar, pvendormaster varchar, pchangepassword varchar, pheattreatment varchar, pdailyfoundryproduction varchar, pmeltingplanning varchar, pmaterialpurchaseinward varchar, porderirnforproductionplaning varchar, pothermetalissue varchar, pfurancelogsheet varchar, pcastinghardness varchar, prejectionentry varchar, pdisposalentry varchar, pdespatchentry varchar, pirnforproductionplaning varchar, pirneightcastinghardness varchar, pirnonefurnacelogsheet varchar, pirntwofurnacelogsheet varchar, pirnsixpageone varchar, pirnsixpagetwo varchar, pirnninerejectionentry varchar, pdailyproductionsummary varchar, pmaterialissue varchar, pirnsevendailyitemsummary varchar, pcastingmonth varchar, pdespatchreport varchar, pmonthstocktotalunit varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE userright SET "EmployId" = pemployid,
        "ItemTypeMaster" = pitemtypemaster,
        "MetalMaster" = pmetalmaster,
        "MetalGradeMaster" = pmetalgrademaster,
        "ShiftMaster" = pshiftmaster,
        "ProductionUnitMaster" = pproductionunitmaster,
        "StageProcessMaster" = pstageprocessmaster,
        "RejectionReasonMaster" = prejectionreasonmaster,
        "ItemMaster" = pitemmaster,
        "CustomerMaster" = pcustomermaster,
        "EmployeeMaster" = pemployeemaster,
        "VendorMaster" = pvendormaster,
        "ChangePassword" = pchangepassword,
        "HeatTreatment" = pheattreatment,
        "DailyFoundryProduction" = pdailyfoundryproduction,
        "MeltingPlanning" = pmeltingplanning,
        "MaterialPurchaseInward" = pmaterialpurchaseinward,
        "OrderIRNForProductionPlaning" = porderirnforproductionplaning,
        "OtherMetalIssue" = pothermetalissue,
        "FuranceLogSheet" = pfurancelogsheet,
        "CastingHardness" = pcastinghardness,
        "RejectionEntry" = prejectionentry,
        "DisposalEntry" = pdisposalentry,
        "DespatchEntry" = pdespatchentry,
        "IRNforProductionPlaning" = pirnforproductionplaning,
        "IRNeightCastingHardness" = pirneightcastinghardness,
        "IRNoneFurnaceLogSheet" = pirnonefurnacelogsheet,
        "IRNtwoFurnaceLogSheet" = pirntwofurnacelogsheet,
        "IRNsixPageone" = pirnsixpageone,
        "IRNsixPagetwo" = pirnsixpagetwo,
        "IRNnineRejectionEntry" = pirnninerejectionentry,
        "DailyProductionSummary" = pdailyproductionsummary,
        "materialIssue" = pmaterialissue,
        "IrnsevenDailyItemSummary" = pirnsevendailyitemsummary,
        "CastingMonth" = pcastingmonth,
        "DespatchReport" = pdespatchreport,
        "MonthStocktotalUnit" = pmonthstocktotalunit
    WHERE "Id" = pid;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_Userright_GetAll(pemployid int)
RETURNS SETOF userright LANGUAGE sql AS $$
    SELECT * FROM userright WHERE (pemployid = 0 OR "EmployId" = pemployid) ORDER BY "Id";
$$;

CREATE FUNCTION Sp_Userright_GetAlluser(pid int)
RETURNS SETOF userright LANGUAGE sql AS $$
    SELECT * FROM userright WHERE (pid = 0 OR "Id" = pid) ORDER BY "Id";
$$;

CREATE FUNCTION Sp_Anodiszing_AddNew(pmetaltype int, pdate timestamp, paluwire varchar, ptitaniumbolts varchar, pdmwater varchar, psulphuricacid varchar, pnitricacid varchar, pcausticsoda varchar, pstarttimeofchillingplant varchar, pstartenergyreading varchar, pcloseenergyreading varchar, INOUT panodiszingid int, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO anodiszing ("Metaltype", "Date", "Aluwire", "Titaniumbolts", "Dmwater", "SulphuricAcid", "Nitricacid", "CausticSoda", "Starttimeofchillingplant", "StartEnergyreading", "CloseEnergyreading")
    VALUES (pmetaltype, pdate, paluwire, ptitaniumbolts, pdmwater, psulphuricacid, pnitricacid, pcausticsoda, pstarttimeofchillingplant, pstartenergyreading, pcloseenergyreading)
    RETURNING "Anodiszingid" INTO "ReturnValue";
    panodiszingid := "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_Anodiszingone_AddNew(panodiszingid int, pstarttime varchar, pfinishtime varchar, ptemp varchar, pqty varchar, pweightperpices varchar, pthicknessmicron varchar, pokpices varchar, prework varchar, premark varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO anodiszingone ("Anodiszingid", "StartTime", "FinishTime", "Temp", "Qty", "WeightPerPices", "ThicknessMicron", "OkPices", "Rework", "Remark")
    VALUES (panodiszingid, pstarttime, pfinishtime, ptemp, pqty, pweightperpices, pthicknessmicron, pokpices, prework, premark)
    RETURNING "Anodiszingidone" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_Anodiszingone_Edit(panodiszingidone int, pstarttime varchar, pfinishtime varchar, ptemp varchar, pqty varchar, pweightperpices varchar, pthicknessmicron varchar, pokpices varchar, prework varchar, premark varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE anodiszingone SET "StartTime" = pstarttime,
        "FinishTime" = pfinishtime,
        "Temp" = ptemp,
        "Qty" = pqty,
        "WeightPerPices" = pweightperpices,
        "ThicknessMicron" = pthicknessmicron,
        "OkPices" = pokpices,
        "Rework" = prework,
        "Remark" = premark
    WHERE "Anodiszingidone" = panodiszingidone;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_Anodiszing_Edit(panodiszingid int, pmetaltype int, pdate timestamp, paluwire varchar, ptitaniumbolts varchar, pdmwater varchar, psulphuricacid varchar, pnitricacid varchar, pcausticsoda varchar, pstarttimeofchillingplant varchar, pstartenergyreading varchar, pcloseenergyreading varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE anodiszing SET "Metaltype" = pmetaltype,
        "Date" = pdate,
        "Aluwire" = paluwire,
        "Titaniumbolts" = ptitaniumbolts,
        "Dmwater" = pdmwater,
        "SulphuricAcid" = psulphuricacid,
        "Nitricacid" = pnitricacid,
        "CausticSoda" = pcausticsoda,
        "Starttimeofchillingplant" = pstarttimeofchillingplant,
        "StartEnergyreading" = pstartenergyreading,
        "CloseEnergyreading" = pcloseenergyreading
    WHERE "Anodiszingid" = panodiszingid;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_Anodiszing_Getall(panodiszingid int)
RETURNS SETOF anodiszing LANGUAGE sql AS $$
    SELECT * FROM anodiszing WHERE (panodiszingid = 0 OR "Anodiszingid" = panodiszingid) ORDER BY "Anodiszingid";
$$;

CREATE FUNCTION Sp_Anodiszingone_Getall(panodiszingidone int, panodiszingid int)
RETURNS SETOF anodiszingone LANGUAGE sql AS $$
    SELECT * FROM anodiszingone WHERE (panodiszingidone = 0 OR "Anodiszingidone" = panodiszingidone)
        AND (panodiszingid = 0 OR "Anodiszingid" = panodiszingid) ORDER BY "Anodiszingidone";
$$;

CREATE FUNCTION Sp_DailyMaltingPlanning_AddNew(pdocno varchar, pdate timestamp, punitid int, pmetaltypeid int, pplanningdate timestamp, pmeltingopid int, pgrindingopid int, ppunchingopid int, premarks varchar, pfurnse varchar, pallowmetergrade varchar, pallowmetergradeqty varchar, pingot varchar, pingotqty varchar, priser varchar, priserqty varchar, pturning varchar, prejection varchar, panyothermetal varchar, panyothermetalqty varchar, INOUT pfid int, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO meltingplanng ("DocNo", "Date", "Unitid", "Metaltypeid", "Planningdate", "Meltingopid", "Grindingopid", "Punchingopid", "Remarks", "Furnse", "Allowmetergrade", "Allowmetergradeqty", "Ingot", "Ingotqty", "Riser", "Riserqty", "Turning", "Rejection", "Anyothermetal", "Anyothermetalqty")
    VALUES (pdocno, pdate, punitid, pmetaltypeid, pplanningdate, pmeltingopid, pgrindingopid, ppunchingopid, premarks, pfurnse, pallowmetergrade, pallowmetergradeqty, pingot, pingotqty, priser, priserqty, pturning, prejection, panyothermetal, panyothermetalqty)
    RETURNING "Id" INTO "ReturnValue";
    pfid := "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_DailyMaltingPlanning_GetAll(pid int)
RETURNS SETOF meltingplanng LANGUAGE sql AS $$
    SELECT * FROM meltingplanng WHERE (pid = 0 OR "Id" = pid) ORDER BY "Id";
$$;

CREATE FUNCTION Sp_DailyMaltingPlanning_Edit(pid int, pdocno varchar, pdate timestamp, punitid int, pmetaltypeid int, pplanningdate timestamp, pmeltingopid int, pgrindingopid int, ppunchingopid int, premarks varchar, pfurnse varchar, pallowmetergrade varchar, pallowmetergradeqty varchar, pingot varchar, pingotqty varchar, priser varchar, priserqty varchar, pturning varchar, prejection varchar, panyothermetal varchar, panyothermetalqty varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE meltingplanng SET "DocNo" = pdocno,
        "Date" = pdate,
        "Unitid" = punitid,
        "Metaltypeid" = pmetaltypeid,
        "Planningdate" = pplanningdate,
        "Meltingopid" = pmeltingopid,
        "Grindingopid" = pgrindingopid,
        "Punchingopid" = ppunchingopid,
        "Remarks" = premarks,
        "Furnse" = pfurnse,
        "Allowmetergrade" = pallowmetergrade,
        "Allowmetergradeqty" = pallowmetergradeqty,
        "Ingot" = pingot,
        "Ingotqty" = pingotqty,
        "Riser" = priser,
        "Riserqty" = priserqty,
        "Turning" = pturning,
        "Rejection" = prejection,
        "Anyothermetal" = panyothermetal,
        "Anyothermetalqty" = panyothermetalqty
    WHERE "Id" = pid;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_DailyMaltingPlanningone_AddNew(pdrawingno varchar, pdieoperatorname int, pplanqty int, pprodqty int, pmaltingplanid int, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO meltingplanningone ("DrawingNo", "DieoperatorName", "Planqty", "Prodqty", "MaltingplanId")
    VALUES (pdrawingno, pdieoperatorname, pplanqty, pprodqty, pmaltingplanid)
    RETURNING "Maltingplanning1" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_DailyMaltingPlanningone_GetAll(pmaltingplanning1 int, pmaltingplanid int)
RETURNS SETOF meltingplanningone LANGUAGE sql AS $$
    SELECT * FROM meltingplanningone WHERE (pmaltingplanning1 = 0 OR "Maltingplanning1" = pmaltingplanning1)
        AND (pmaltingplanid = 0 OR "MaltingplanId" = pmaltingplanid) ORDER BY "Maltingplanning1";
$$;

CREATE FUNCTION Sp_DailyMaltingPlanningone_Edit(maltingplanning1 int, drawingno varchar, dieoperatorname int, planqty int, prodqty int, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE meltingplanningone SET "DrawingNo" = drawingno,
        "DieoperatorName" = dieoperatorname,
        "Planqty" = planqty,
        "Prodqty" = prodqty
    WHERE "Maltingplanning1" = maltingplanning1;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_DespatchEntry_AddNew(punitname varchar, pdate timestamp, pitemname varchar, pqty varchar, pvendorname varchar, premarks varchar, pcreateddate timestamp, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO despatchentry ("UnitName", "date", "itemName", "qty", "VendorName", "Remarks", "CreatedDate", "IsActive", "UserID", "FinalYear", "Status")
    VALUES (punitname, pdate, pitemname, pqty, pvendorname, premarks, pcreateddate, pisactive, puserid, pfinalyear, pstatus)
    RETURNING "DespatchId" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_DespatchEntry_Edit(pdespatchid int, punitname varchar, pdate timestamp, pitemname varchar, pqty varchar, pvendorname varchar, premarks varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE despatchentry SET "UnitName" = punitname,
        "date" = pdate,
        "itemName" = pitemname,
        "qty" = pqty,
        "VendorName" = pvendorname,
        "Remarks" = premarks,
        "IsActive" = pisactive,
        "UserID" = puserid,
        "FinalYear" = pfinalyear,
        "Status" = pstatus
    WHERE "DespatchId" = pdespatchid;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_DespatchEntry_GetAll(pdespatchid int)
RETURNS SETOF despatchentry LANGUAGE sql AS $$
    SELECT * FROM despatchentry WHERE (pdespatchid = 0 OR "DespatchId" = pdespatchid) ORDER BY "DespatchId";
$$;

CREATE FUNCTION Sp_DisposalEntry_AddNew(punitname varchar, pdate timestamp, pitem varchar, pqty varchar, pweight varchar, premarks varchar, pcreateddate timestamp, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO disposalentry ("UnitName", "date", "item", "Qty", "Weight", "Remarks", "CreatedDate", "IsActive", "UserID", "FinalYear", "Status")
    VALUES (punitname, pdate, pitem, pqty, pweight, premarks, pcreateddate, pisactive, puserid, pfinalyear, pstatus)
    RETURNING "DisposalId" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_DisposalEntry_Edit(pdisposalid int, punitname varchar, pdate timestamp, pitem varchar, pqty varchar, pweight varchar, premarks varchar, pisactive varchar, puserid varchar, pfinalyear varchar, pstatus varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE disposalentry SET "UnitName" = punitname,
        "date" = pdate,
        "item" = pitem,
        "Qty" = pqty,
        "Weight" = pweight,
        "Remarks" = premarks,
        "IsActive" = pisactive,
        "UserID" = puserid,
        "FinalYear" = pfinalyear,
        "Status" = pstatus
    WHERE "DisposalId" = pdisposalid;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_DisposalEntry_GetAll(pdisposalid int)
RETURNS SETOF disposalentry LANGUAGE sql AS $$
    SELECT * FROM disposalentry WHERE (pdisposalid = 0 OR "DisposalId" = pdisposalid) ORDER BY "DisposalId";
$$;
