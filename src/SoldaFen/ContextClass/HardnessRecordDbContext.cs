/*
 * Wraps the hardness-record stored procedures in an Entity Framework context whose connection
 * string comes from application configuration. Each write method builds SqlParameters, opens a
 * transaction, runs one procedure and reads its integer return value. A negative value rolls back
 * and is turned into text by GetErrorDescription; any other value commits. Callers get that
 * integer back, plus a ref string that is either empty or holds an error description.
 * Hardness_AddNew also hands back the new HrId, which the lot-quantity methods take to attach rows
 * to a record, and the two read methods turn query procedure results into lists.
 */
using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;


namespace SoldaFen.ContextClass
{

    public class HardnessRecordDbContext : DbContext
    {
        public HardnessRecordDbContext() : base()
        {
            // Passing null turns off Entity Framework's database initializer, so the context never
            // checks for or creates the schema; the tables and procedures must already exist.
            Database.SetInitializer<HardnessRecordDbContext>(null);
            // Replaces the connection string on every construction; if the named entry is absent
            // from configuration the indexer yields null and this line throws a
            // NullReferenceException.
            this.Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }

        /// <summary>
        /// Entity set for HardnessRecord; the methods below reach the database through raw SQL
        /// rather than through this set.
        /// </summary>
        public DbSet<HardnessRecord> User { get; set; }
        // Write database related functions
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Makes SaveChanges insert, update and delete HardnessRecord entities through stored
            // procedures instead of generated SQL statements.
            modelBuilder.Entity<HardnessRecord>().MapToStoredProcedures();

        }

        /// <summary>
        /// Looks up the text for a return code by calling spErrors_GetErrorDesc, which writes into
        /// a 200-character output parameter that is copied back to ErrorDesc once the command
        /// finishes.
        /// </summary>
        public void GetErrorDescription(int ErrorNo, ref string ErrorDesc)
        {
            SqlParameter p1 = new SqlParameter("pErrorNo", ErrorNo);
            SqlParameter p2 = new SqlParameter("pErrorDesc", SqlDbType.VarChar, 200);
            p2.Direction = ParameterDirection.Output;
            p2.Value = "";
            this.Database.ExecuteSqlCommand("spErrors_GetErrorDesc @pErrorNo, @pErrorDesc out", p1, p2);

            ErrorDesc = Convert.ToString(p2.Value);
        }

        public virtual int Hardness_AddNew(string DocNo, int MetalType, DateTime Date, string TypeofTretmentHt, string TypeofTretmentCast, string MateriyalGrade, int DrawingNo, string LotQty, string Remarks, ref int HrId, ref string errorDesc)
        {
            errorDesc = "";
            // The 'Exec @ReturnValue = ...' form assigns the procedure's RETURN value to this
            // parameter, which is why it is declared as an output parameter.
            var p1 = new SqlParameter("@ReturnValue", SqlDbType.Int);
            p1.Direction = ParameterDirection.Output;

            SqlParameter p2 = new SqlParameter("pDocNo", DocNo);
            SqlParameter p3 = new SqlParameter("pMetalType", MetalType);
            SqlParameter p4 = new SqlParameter("pDate", Date);
            SqlParameter p5 = new SqlParameter("pTypeofTretmentHt", TypeofTretmentHt);
            SqlParameter p6 = new SqlParameter("pTypeofTretmentCast", TypeofTretmentCast);
            SqlParameter p7 = new SqlParameter("pMateriyalGrade", MateriyalGrade);
            SqlParameter p8 = new SqlParameter("pDrawingNo", DrawingNo);
            SqlParameter p9 = new SqlParameter("pLotQty", LotQty);
            SqlParameter p10 = new SqlParameter("pRemarks", Remarks);


            SqlParameter p11 = new SqlParameter("pHrId", SqlDbType.Int);
            p11.Direction = ParameterDirection.Output;


            using (var DbContextTransaction = this.Database.BeginTransaction())
            {
                int pDocType = 0;
                try
                {

                    // Arguments are passed by position, so the order in this command text must
                    // match the procedure's parameter list.
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_HardnessRecord_AddNew @pDocNo,@pMetalType,@pDate,@pTypeofTretmentHt,@pTypeofTretmentCast,@pMateriyalGrade,@pDrawingNo,@pLotQty,@pRemarks,@pHrId OUT", p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11);

                    pDocType = Convert.ToInt32(p1.Value);
                    // Read even when the return code is negative; if the procedure leaves pHrId
                    // NULL, Convert.ToInt32 throws InvalidCastException and the catch turns that
                    // into -1.
                    HrId = Convert.ToInt32(p11.Value);

                    // Example: a return of 7 commits and the method returns 7; a return of -3
                    // rolls back, fetches the text for -3 and returns -3.
                    if (pDocType < 0)
                    {
                        DbContextTransaction.Rollback();
                        GetErrorDescription(pDocType, ref errorDesc);
                    }
                    else
                    {
                        DbContextTransaction.Commit();
                        // Runs after Commit, so anything it saves is outside the transaction that
                        // wrapped the procedure.
                        this.SaveChanges();
                    }
                }
                catch (Exception ex)
                {
                    // SqlTransaction.Connection becomes null once the transaction is committed or
                    // rolled back, so this check avoids a second rollback when the exception came
                    // from GetErrorDescription or SaveChanges after the branch above had already
                    // finished.
                    if (DbContextTransaction.UnderlyingTransaction.Connection != null) DbContextTransaction.Rollback();
                    // Any exception comes back as -1 with its message, the same shape as a
                    // procedure failure.
                    pDocType = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return pDocType;
            }

        }


        /// <summary>
        /// Adds one lot-quantity row for the record HrId, such as the key Hardness_AddNew returned;
        /// the return code and errorDesc follow the same rules as there.
        /// </summary>
        public virtual int HardnessLotQty_AddNew(string PerLotQty, string HardnesObtain, int HrId, ref string errorDesc)
        {
            errorDesc = "";
            var p1 = new SqlParameter("@ReturnValue", SqlDbType.Int);
            p1.Direction = ParameterDirection.Output;


            SqlParameter p4 = new SqlParameter("pPerLotQty", PerLotQty);
            SqlParameter p5 = new SqlParameter("pHardnesObtain", HardnesObtain);
            SqlParameter p6 = new SqlParameter("pHrId", HrId);


            using (var DbContextTransaction = this.Database.BeginTransaction())
            {
                int pDocType = 0;
                try
                {

                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_HardnessLotQty_AddNew  @pPerLotQty,@pHardnesObtain,@pHrId", p1, p4, p5, p6);

                    pDocType = Convert.ToInt32(p1.Value);

                    if (pDocType < 0)
                    {
                        DbContextTransaction.Rollback();
                        GetErrorDescription(pDocType, ref errorDesc);
                    }
                    else
                    {
                        DbContextTransaction.Commit();
                        this.SaveChanges();
                    }
                }
                catch (Exception ex)
                {
                    if (DbContextTransaction.UnderlyingTransaction.Connection != null) DbContextTransaction.Rollback();
                    pDocType = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return pDocType;
            }

        }

        /// <summary>
        /// Updates lot-quantity row HlId with the same transaction and return-code handling: a
        /// negative code rolls back and is looked up, and an exception yields -1.
        /// </summary>
        public virtual int HardnessLotQty_Edit(int HlId, string PerLotQty, string HardnesObtain, ref string errorDesc)
        {
            errorDesc = "";
            var p1 = new SqlParameter("@ReturnValue", SqlDbType.Int);
            p1.Direction = ParameterDirection.Output;

            SqlParameter p2 = new SqlParameter("pHlId", HlId);
            SqlParameter p3 = new SqlParameter("pPerLotQty", PerLotQty);
            SqlParameter p5 = new SqlParameter("pHardnesObtain", HardnesObtain);


            using (var DbContextTransaction = this.Database.BeginTransaction())
            {
                int pDocType = 0;
                try
                {

                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_HardnessLotQty_Edit @pHlId,@pPerLotQty,@pHardnesObtain", p1, p2, p3, p5);

                    pDocType = Convert.ToInt32(p1.Value);

                    if (pDocType < 0)
                    {
                        DbContextTransaction.Rollback();
                        GetErrorDescription(pDocType, ref errorDesc);
                    }
                    else
                    {
                        DbContextTransaction.Commit();
                        this.SaveChanges();
                    }
                }
                catch (Exception ex)
                {
                    if (DbContextTransaction.UnderlyingTransaction.Connection != null) DbContextTransaction.Rollback();
                    pDocType = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return pDocType;
            }

        }


        /// <summary>
        /// Maps each result row to a HardnessRecord by matching column names to property names;
        /// rows from Database.SqlQuery are not tracked by the context, and ToList runs the query
        /// before returning.
        /// </summary>
        public virtual List<HardnessRecord> HardnessRecord_GetAll(int HrId)
        {
            SqlParameter p1 = new SqlParameter("pHrId", HrId);
            return this.Database.SqlQuery<HardnessRecord>("Sp_HardnessRecord_Getall @pHrId", p1).ToList();

        }

        /// <summary>
        /// Both keys go to Sp_HardnessLotQty_Getall unchanged, so which rows come back is decided
        /// by the procedure.
        /// </summary>
        public virtual List<HardnessLotQty> HardnessLotQty_GetAll(int HlId, int HrId)
        {
            SqlParameter p1 = new SqlParameter("pHlId", HlId);
            SqlParameter p2 = new SqlParameter("pHrId", HrId);
            return this.Database.SqlQuery<HardnessLotQty>("Sp_HardnessLotQty_Getall @pHlId,@pHrId", p1, p2).ToList();

        }

        /// <summary>
        /// Sends every field of record HrId to Sp_HardnessRecord_Edit; unlike Hardness_AddNew it
        /// returns no key, only the return code and errorDesc.
        /// </summary>
        public virtual int Hardness_EditNew(int HrId, string DocNo, int MetalType, DateTime Date, string TypeofTretmentHt, string TypeofTretmentCast, string MateriyalGrade, int DrawingNo, string LotQty, string Remarks, ref string errorDesc)
        {
            errorDesc = "";
            var p1 = new SqlParameter("@ReturnValue", SqlDbType.Int);
            p1.Direction = ParameterDirection.Output;

            SqlParameter p2 = new SqlParameter("pHrId", HrId);
            SqlParameter p3 = new SqlParameter("pDocNo", DocNo);
            SqlParameter p4 = new SqlParameter("pMetalType", MetalType);

            SqlParameter p5 = new SqlParameter("pDate", Date);
            SqlParameter p6 = new SqlParameter("pTypeofTretmentHt", TypeofTretmentHt);
            SqlParameter p7 = new SqlParameter("pTypeofTretmentCast", TypeofTretmentCast);
            SqlParameter p8 = new SqlParameter("pMateriyalGrade", MateriyalGrade);
            SqlParameter p9 = new SqlParameter("pDrawingNo", DrawingNo);
            SqlParameter p10 = new SqlParameter("pLotQty", LotQty);
            SqlParameter p11 = new SqlParameter("pRemarks", Remarks);

            using (var DbContextTransaction = this.Database.BeginTransaction())
            {
                int pDocType = 0;
                try
                {

                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_HardnessRecord_Edit @pHrId,@pDocNo,@pMetalType,@pDate,@pTypeofTretmentHt,@pTypeofTretmentCast,@pMateriyalGrade,@pDrawingNo,@pLotQty,@pRemarks", p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11);
                    pDocType = Convert.ToInt32(p1.Value);

                    if (pDocType < 0)
                    {
                        DbContextTransaction.Rollback();
                        GetErrorDescription(pDocType, ref errorDesc);
                    }
                    else
                    {
                        DbContextTransaction.Commit();
                        this.SaveChanges();
                    }
                }
                catch (Exception ex)
                {
                    if (DbContextTransaction.UnderlyingTransaction.Connection != null) DbContextTransaction.Rollback();
                    pDocType = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                // Returning inside the using block disposes the transaction after the result is
                // chosen, by which point it has been committed or rolled back.
                return pDocType;
            }

        }
    }

}
