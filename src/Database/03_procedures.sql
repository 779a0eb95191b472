-- Procedures that do more than add, edit or list one table.
INSERT INTO adminlogin ("UserName", "Password") VALUES ('admin', 'admin');

CREATE FUNCTION Sp_Admin_Login(pusername varchar, ppassword varchar, INOUT padmin_id int, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    SELECT "Admin_Id" INTO padmin_id FROM adminlogin WHERE "UserName" = pusername AND "Password" = ppassword;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -2 END;
END;
$$;

CREATE FUNCTION Sp_AdminLoginChange_Edit(padmin_id int, ppassword varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE adminlogin SET "Password" = ppassword WHERE "Admin_Id" = padmin_id;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

CREATE FUNCTION Sp_Employee_Login(pusername varchar, ppassword varchar, INOUT pemployeeid int, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    SELECT "EmployeeId" INTO pemployeeid FROM employeemaster WHERE "UserName" = pusername AND "Password" = ppassword;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -2 END;
END;
$$;

CREATE FUNCTION Sp_EmployeeLoginChange_Edit(pemployeeid int, ppassword varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE employeemaster SET "Password" = ppassword WHERE "EmployeeId" = pemployeeid;
    "ReturnValue" := CASE WHEN FOUND THEN 0 ELSE -3 END;
END;
$$;

-- The customers with one mobile number, then the item details of those customers' user names.
CREATE FUNCTION spItemWise_GetAll(pmobileno varchar, OUT customers refcursor, OUT items refcursor)
LANGUAGE plpgsql AS $$
BEGIN
    OPEN customers FOR SELECT * FROM customermaster WHERE "MobileNo" = pmobileno ORDER BY "CustomerId";
    OPEN items FOR SELECT * FROM itemdetail WHERE "UserName" IN
        (SELECT "UserName" FROM customermaster WHERE "MobileNo" = pmobileno) ORDER BY "ItemDetail_ID";
END;
$$;

-- A furnace log sheet's IRN2 rows are IRN2 rows without an item.
CREATE FUNCTION Sp_FuranceLogSheetIRN2_AddNew(pfuranceid int, pheatno varchar, pcuno varchar, pcrcscarp varchar,
    priser varchar, pfloormetal varchar, pturning varchar, prejectionscarp varchar, pcarburiser varchar,
    pfesilicon varchar, pfesimagnesium varchar, pinnoculant varchar, pmsscrap varchar, pcooper varchar,
    pfemanganase varchar, pothermetal varchar, pchargeinkg varchar, pnikal varchar, pboron varchar,
    pbismuthmetal varchar, psorelmetal varchar, OUT "ReturnValue" int)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO irn2 ("FuranceId", "ItemId", "HeatNo", "CUNo", "CRCScarp", "Riser", "FloorMetal", "Turning",
        "RejectionScarp", "Carburiser", "FERROSILICON", "FeSiMagnesium", "Innoculant", "MsScrap", "Cooper",
        "FeManganase", "OtherMetal", "ChargeInKG", "Nikal", "Boron", "BismuthMetal", "SorelMetal")
    VALUES (pfuranceid, 0, pheatno, pcuno, pcrcscarp, priser, pfloormetal, pturning, prejectionscarp, pcarburiser,
        pfesilicon, pfesimagnesium, pinnoculant, pmsscrap, pcooper, pfemanganase, pothermetal, pchargeinkg, pnikal,
        pboron, pbismuthmetal, psorelmetal)
    RETURNING "ItemIRN2_ID" INTO "ReturnValue";
END;
$$;

CREATE FUNCTION Sp_RejectionEntrysingle_GetAll(prejection_id int)
RETURNS SETOF rejectionentry LANGUAGE sql AS $$
    SELECT * FROM rejectionentry WHERE "Rejection_Id" = prejection_id;
$$;
