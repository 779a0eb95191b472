-- Error numbers the procedures return, read back by spErrors_GetErrorDesc.
CREATE TABLE errors (
    "ErrorNo" int PRIMARY KEY,
    "ErrorDesc" varchar(200) NOT NULL
);

INSERT INTO errors VALUES
    (-2, 'Invalid user name or password'),
    (-3, 'Record not found');

CREATE FUNCTION spErrors_GetErrorDesc(perrorno int, INOUT perrordesc varchar)
LANGUAGE plpgsql AS $$
BEGIN
    SELECT "ErrorDesc" INTO perrordesc FROM errors WHERE "ErrorNo" = perrorno;
END;
$$;
