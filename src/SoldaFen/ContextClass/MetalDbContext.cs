/*
 * Gives callers a data layer for the metal table in which every write and read goes through a
 * stored procedure instead of through tracked entities. The add and edit methods open an explicit
 * transaction and run a procedure whose integer RETURN value is captured. A value of zero or more
 * commits. A negative value rolls back and is turned into text through GetErrorDescription. The
 * listing method maps procedure rows straight into MetalMaster objects.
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
    public class MetalDbContext : DbContext
    {
        public MetalDbContext()
        {            
            // Passing null turns off database initialization, so Entity Framework never creates,
            // checks or migrates the schema; the tables and procedures must already exist.
            Database.SetInitializer<MetalDbContext>(null);
            // If the named entry is absent from the configuration file, the indexer yields null
            // and construction fails with a NullReferenceException.
            this.Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }
        public DbSet<MetalMaster> User { get; set; }

        protected override void OnModelCreating(System.Data.Entity.DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<MetalMaster>().MapToStoredProcedures();
        }

        public void GetErrorDescription(int ErrorNo, ref string ErrorDesc)
        {
            SqlParameter parErrorNo = new SqlParameter("pErrorNo", ErrorNo);
            // The initial empty value gives the parameter something to send; the 200-character
            // size bounds the text the procedure can write back.
            SqlParameter parErrorDesc = new SqlParameter("pErrorDesc", SqlDbType.VarChar, 200)
            {
                Direction = ParameterDirection.Output,
                Value = ""
            };

            Database.ExecuteSqlCommand("spErrors_GetErrorDesc @pErrorNo, @pErrorDesc out", parErrorNo, parErrorDesc);
            // A NULL description arrives as DBNull, which Convert.ToString turns into an empty
            // string.
            ErrorDesc = Convert.ToString(parErrorDesc.Value);

            return;
        }

        public virtual int MetalMaster_AddNew(string Metal_Name, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            int returnValue = 0;
            errorDesc = "";
            // This receives the procedure's RETURN value through the Exec @ReturnValue = form; its
            // sign decides between commit and rollback.
            SqlParameter returnVal = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            returnVal.Direction = System.Data.ParameterDirection.Output;

            SqlParameter parMetal_Name = new SqlParameter("pMetal_Name", Metal_Name);
            SqlParameter parIsActive = new SqlParameter("pIsActive", IsActive);
            SqlParameter parUserID = new SqlParameter("pUserID", UserID);
            SqlParameter parFinalYear = new SqlParameter("pFinalYear", FinalYear);
            SqlParameter parStatus = new SqlParameter("pStatus", Status);

            using (var context = Database.BeginTransaction())
            {
                try
                {
                    // The procedure takes its arguments by position, so the order in this text
                    // must match the procedure's parameter list; the @-names only bind the
                    // SqlParameter values.
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_MetalTypeMaster_AddNew @pMetal_Name,@pIsActive,@pUserID,@pFinalYear,@pStatus",
                        returnVal, parMetal_Name, parIsActive, parUserID, parFinalYear, parStatus);

                    returnValue = Convert.ToInt32(returnVal.Value);
                    // Example: a return of -2 rolls back and asks spErrors_GetErrorDesc for code
                    // -2, and the method returns -2. A return of 7 commits and returns 7.
                    if (returnValue < 0)
                    {
                        context.Rollback();
                        GetErrorDescription(returnValue, ref errorDesc);
                    }
                    else
                    {
                        context.Commit();
                        this.SaveChanges();
                    }
                }
                catch (Exception ex)
                {
                    // SqlTransaction.Connection is null once the transaction has committed or
                    // rolled back. This skips a second rollback when the failure came after
                    // either, for example in SaveChanges or in the error lookup.
                    if (context.UnderlyingTransaction.Connection != null) context.Rollback();
                    // Any exception yields -1 with the exception text, so a -1 can come from the
                    // procedure or from an exception.
                    returnValue = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return returnValue;
            }
        }


        public virtual int MetalMaster_Edit(int Metal_ID, string Metal_Name, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            int returnValue = 0;
            errorDesc = "";
            SqlParameter returnVal = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            returnVal.Direction = System.Data.ParameterDirection.Output;

            SqlParameter parMetal_ID = new SqlParameter("pMetal_ID", Metal_ID);
            SqlParameter parMetal_Name = new SqlParameter("pMetal_Name", Metal_Name);
            SqlParameter parIsActive = new SqlParameter("pIsActive", IsActive);
            SqlParameter parUserID = new SqlParameter("pUserID", UserID);
            SqlParameter parFinalYear = new SqlParameter("pFinalYear", FinalYear);
            SqlParameter parStatus = new SqlParameter("pStatus", Status);

            using (var context = Database.BeginTransaction())
            {
                try
                {
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_MetalTypeMaster_Edit @pMetal_ID,@pMetal_Name,@pIsActive,@pUserID,@pFinalYear,@pStatus",
                        returnVal, parMetal_ID, parMetal_Name, parIsActive, parUserID, parFinalYear, parStatus);

                    returnValue = Convert.ToInt32(returnVal.Value);

                    if (returnValue < 0)
                    {
                        context.Rollback();
                        GetErrorDescription(returnValue, ref errorDesc);
                    }
                    else
                    {
                        context.Commit();
                        this.SaveChanges();
                    }
                }
                catch (Exception ex)
                {
                    if (context.UnderlyingTransaction.Connection != null) context.Rollback();
                    returnValue = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return returnValue;
            }
        }

        public virtual List<MetalMaster> MetalMaster_GetAll(int Metal_ID)
        {
            SqlParameter parMetal_ID = new SqlParameter("pMetal_ID", Metal_ID);

            // ToList runs the query at once. Rows map to MetalMaster by column name and, coming
            // from Database.SqlQuery, are not tracked by this context.
            var RetunValue = Database.SqlQuery<MetalMaster>("Sp_MetalTypeMaster_GetAll @pMetal_ID", parMetal_ID).ToList();
            return RetunValue;
        }


    }
}
