/*
 * Wraps the heat-treatment stored procedures in an Entity Framework context that takes its
 * connection string from application configuration. HeatTreatment_AddNew and HeatTreatment_EditNew
 * pass their fields, mostly as strings, to one procedure inside a transaction and read its integer
 * return value. They commit when it is zero or more, and otherwise roll back and fetch a message
 * through GetErrorDescription. Exceptions roll back and come back as -1 with the exception text in
 * errorDesc, while HeatTreatment_GetAll runs a read procedure and returns its rows as a list.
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
    public class HeatTreatmentDbContext : DbContext
    {
        public HeatTreatmentDbContext() : base()
        {
            // Disables the database initializer, so the schema and procedures are expected to
            // exist already.
            Database.SetInitializer<HeatTreatmentDbContext>(null);
            // Throws a NullReferenceException if the named connection string is missing from
            // configuration.
            this.Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }

        public DbSet<HeatTreatment> User { get; set; }
        // Write database related functions
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // SaveChanges for HeatTreatment entities goes through stored procedures rather than
            // generated SQL.
            modelBuilder.Entity<HeatTreatment>().MapToStoredProcedures();

        }

        /// <summary>
        /// Turns a negative return code into text through spErrors_GetErrorDesc and its
        /// 200-character output parameter.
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


        /// <summary>
        /// Inserts one heat-treatment record and returns the procedure's return code; no new key is
        /// handed back, so a caller needing it must read it another way.
        /// </summary>
        public virtual int HeatTreatment_AddNew(string DocNo, int Metaltype, DateTime Date, string DrawingNo, string Noofpcs, string wtg, string Typeofcycle, string Tempsetting, string Sokinghour, string SokingMinutes, string Startcycle, string Finishcycle, string TotalHours, string Quenchingtypeof, string Remarks, ref string errorDesc)
        {
            errorDesc = "";
            var p1 = new SqlParameter("@ReturnValue", SqlDbType.Int);
            p1.Direction = ParameterDirection.Output;

            SqlParameter p2 = new SqlParameter("pDocNo", DocNo);
            SqlParameter p3 = new SqlParameter("pMetaltype", Metaltype);
            SqlParameter p4 = new SqlParameter("pDate", Date);
            SqlParameter p5 = new SqlParameter("pDrawingNo", DrawingNo);
            SqlParameter p6 = new SqlParameter("pNoofpcs", Noofpcs);
            SqlParameter p7 = new SqlParameter("pwtg", wtg);
            SqlParameter p8 = new SqlParameter("pTypeofcycle", Typeofcycle);
            SqlParameter p9 = new SqlParameter("pTempsetting", Tempsetting);
            SqlParameter p10 = new SqlParameter("pSokinghour", Sokinghour);
            SqlParameter p11 = new SqlParameter("pSokingMinutes", SokingMinutes);
            SqlParameter p12 = new SqlParameter("pStartcycle", Startcycle);
            SqlParameter p13 = new SqlParameter("pFinishcycle", Finishcycle);
            SqlParameter p14 = new SqlParameter("pTotalHours", TotalHours);
            SqlParameter p15 = new SqlParameter("pQuenchingtypeof", Quenchingtypeof);
            SqlParameter p21 = new SqlParameter("pRemarks", Remarks);

            using (var DbContextTransaction = this.Database.BeginTransaction())
            {
                int pDocType = 0;
                try
                {

                    // Sixteen parameters, the return-value slot first, in the procedure's
                    // positional order; adding a field means changing the list, the command text
                    // and the procedure together.
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_HeatTreatment_AddNew @pDocNo,@pMetaltype,@pDate,@pDrawingNo,@pNoofpcs,@pwtg,@pTypeofcycle,@pTempsetting,@pSokinghour,@pSokingMinutes,@pStartcycle,@pFinishcycle,@pTotalHours,@pQuenchingtypeof,@pRemarks", p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13, p14, p15, p21);

                    pDocType = Convert.ToInt32(p1.Value);

                    // Example: a return of 0 commits and returns 0 with errorDesc empty; a return
                    // of -2 rolls back and errorDesc receives the text for -2.
                    if (pDocType < 0)
                    {
                        DbContextTransaction.Rollback();
                        GetErrorDescription(pDocType, ref errorDesc);
                    }
                    else
                    {
                        DbContextTransaction.Commit();
                        // Executes after Commit, so its work is not covered by the procedure's
                        // transaction.
                        this.SaveChanges();
                    }
                }
                catch (Exception ex)
                {
                    // The connection check skips a rollback on a transaction already committed or
                    // rolled back, as when GetErrorDescription or SaveChanges throws.
                    if (DbContextTransaction.UnderlyingTransaction.Connection != null) DbContextTransaction.Rollback();
                    pDocType = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return pDocType;
            }

        }

        /// <summary>
        /// Updates record HeatId with every field; the HeatId parameter comes first, then the same
        /// fields as HeatTreatment_AddNew, with the same return-code handling.
        /// </summary>
        public virtual int HeatTreatment_EditNew(int HeatId, string DocNo, int Metaltype, DateTime Date, string DrawingNo, string Noofpcs, string wtg, string Typeofcycle, string Tempsetting, string Sokinghour, string SokingMinutes, string Startcycle, string Finishcycle, string TotalHours, string Quenchingtypeof, string Remarks, ref string errorDesc)
        {
            errorDesc = "";
            var p1 = new SqlParameter("@ReturnValue", SqlDbType.Int);
            p1.Direction = ParameterDirection.Output;

            SqlParameter p2 = new SqlParameter("pHeatId", HeatId);
            SqlParameter p3 = new SqlParameter("pDocNo", DocNo);
            SqlParameter p4 = new SqlParameter("pMetaltype", Metaltype);
            SqlParameter p5 = new SqlParameter("pDate", Date);
            SqlParameter p6 = new SqlParameter("pDrawingNo", DrawingNo);
            SqlParameter p7 = new SqlParameter("pNoofpcs", Noofpcs);
            SqlParameter p8 = new SqlParameter("pwtg", wtg);
            SqlParameter p9 = new SqlParameter("pTypeofcycle", Typeofcycle);
            SqlParameter p10 = new SqlParameter("pTempsetting", Tempsetting);
            SqlParameter p11 = new SqlParameter("pSokinghour", Sokinghour);
            SqlParameter p12 = new SqlParameter("pSokingMinutes", SokingMinutes);
            SqlParameter p13 = new SqlParameter("pStartcycle", Startcycle);
            SqlParameter p14 = new SqlParameter("pFinishcycle", Finishcycle);
            SqlParameter p15 = new SqlParameter("pTotalHours", TotalHours);
            SqlParameter p16 = new SqlParameter("pQuenchingtypeof", Quenchingtypeof);
            SqlParameter p17 = new SqlParameter("pRemarks", Remarks);

            using (var DbContextTransaction = this.Database.BeginTransaction())
            {
                int pDocType = 0;
                try
                {

                    // Positional arguments: this order has to match Sp_HeatTreatment_Edit's
                    // parameter list exactly.
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_HeatTreatment_Edit @pHeatId,@pDocNo,@pMetaltype,@pDate,@pDrawingNo,@pNoofpcs,@pwtg,@pTypeofcycle,@pTempsetting,@pSokinghour,@pSokingMinutes,@pStartcycle,@pFinishcycle,@pTotalHours,@pQuenchingtypeof,@pRemarks", p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13, p14, p15, p16, p17);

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
                // Any exception yields -1, so the caller sees the same result shape as a procedure
                // failure.
                return pDocType;
            }

        }

        /// <summary>
        /// Materializes the rows by matching column names to HeatTreatment properties; the results
        /// are not tracked by the context, and ToList runs the query before returning.
        /// </summary>
        public virtual List<HeatTreatment> HeatTreatment_GetAll(int HeatId)
        {
            SqlParameter p1 = new SqlParameter("pHeatId", HeatId);
            return this.Database.SqlQuery<HeatTreatment>("Sp_HeatTreatment_GetAll @pHeatId", p1).ToList();

        }

    }
}
